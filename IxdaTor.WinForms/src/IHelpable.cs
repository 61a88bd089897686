using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace IxdaTor.WinForms
{
  /// <summary>
  /// 可提供線上輔助系統連結。
  /// </summary>
  public interface IHelpable
  {
    /// <summary>
    /// 取得本物件對應之線上輔助系統的編號。
    /// </summary>
    string GetHelpId();
  }
}
