/*
 * Event arguments that carry a data source object, kept in the EventArgs<object> base Item, which
 * DataSource reads and writes.
 */
using System;
using IxdaTor.Util;
namespace IxdaTor.WinForms {
  public class DataSourceEventArgs : EventArgs<object> {
    public DataSourceEventArgs() {
    }
    public DataSourceEventArgs(object dataSource)
        : base(dataSource) {
    }
    public object DataSource {
      get { return base.Item; }
      set { base.Item = value; }
    }
  }
}
