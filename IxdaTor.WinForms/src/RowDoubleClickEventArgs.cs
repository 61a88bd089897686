/*
 * Event arguments for a double-clicked row's object, held in the EventArgs<object> base Item and
 * exposed read-only as DoubleClickedObject.
 */
using IxdaTor.Util;
namespace IxdaTor.WinForms {
  public class RowDoubleClickEventArgs : EventArgs<object> {
    public RowDoubleClickEventArgs(object doubleClickedObject) : base(doubleClickedObject) { }
    public object DoubleClickedObject { get { return base.Item; } }
  }
}
