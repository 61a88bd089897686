/*
 * Registers a grid view under the name "GridViewEx", so a DevExpress grid that uses this
 * registrator creates GridViewEx views and GridViewInfoEx layout info. GridViewInfoEx replaces
 * DevExpress's best-width calculation for columns with an estimate based on display format, column
 * type and caption. A zero estimate means "no opinion" and hands the calculation back to
 * DevExpress.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using IxdaTor.Util;
namespace IxdaTor.WinForms {
  public class GridInfoRegistratorEx : GridInfoRegistrator {
    /// <summary>
    /// This name has to match the view's own ViewName so the registry pairs the view with this
    /// registrator.
    /// </summary>
    public override string ViewName { get { return "GridViewEx"; } }
    public override BaseView CreateView(GridControl grid) {
      return new GridViewEx(grid);
    }
    public override BaseViewInfo CreateViewInfo(BaseView view) {
      return new GridViewInfoEx(view as GridViewEx);
    }
  }
  public class GridViewEx : GridView {
    public GridViewEx()
        : this(null) {
    }
    public GridViewEx(GridControl grid)
        : base(grid) {
    }
    protected override string ViewName { get { return "GridViewEx"; } }
  }
  public class GridViewInfoEx : GridViewInfo {
    private static readonly int DefaultColumnMinWidth;
    /// <summary>
    /// The MinWidth of a fresh GridColumn is recorded so a MinWidth that has been changed from the
    /// default can be recognised later.
    /// </summary>
    static GridViewInfoEx() {
      using (GridColumn column = new GridColumn()) {
        DefaultColumnMinWidth = column.MinWidth;
      }
    }
    public GridViewInfoEx(GridView gridView)
        : base(gridView) {
    }
    public static int CustomCalcColumnBestWidth(GridControl grid, GridColumn column) {
      if (column == null) {
        throw new ArgumentNullException("column");
      }
      int result = 0;
      // A GridEx with UseDefaultCalcColumnBestWidth returns 0, which sends CalcColumnBestWidth to
      // the DevExpress calculation. Other grids always take the custom path.
      if ((grid as GridEx)?.UseDefaultCalcColumnBestWidth ?? false) {
        return result;
      }
      FormatType dataType = column.DisplayFormat.FormatType;
      string formatString = column.DisplayFormat.FormatString;
      if (dataType == FormatType.DateTime && !formatString.IsEmptyOrNull()) {
        // For a date with a format, the width is the widest date rendered with that format and
        // font, plus one widest character as padding.
        result = SkinHelper.GetLargestDateWidth(column.DisplayFormat.FormatString, column.AppearanceCell.Font) + SkinHelper.LargestCharWidth;
      } else if (column.ColumnType.Equals(typeof(int))) {
        // Int columns get the truncated average of the widest digit and the widest character,
        // times the 10 characters of int.MaxValue. Widths 7 and 9 give 8 * 10 = 80.
        result = (int)((SkinHelper.LargestNumberWidthF + SkinHelper.LargestCharWidthF) / 2f) * int.MaxValue.ToString(CultureInfo.InvariantCulture).Length;
      } else if (dataType == FormatType.Numeric && formatString != null && formatString.All(o => o == '#')) {
        // A format made only of '#' uses the same average per character: "#####" with an average
        // of 8 gives 40. An empty format also matches, gives 0, and falls back to DevExpress.
        result = (int)((SkinHelper.LargestNumberWidthF + SkinHelper.LargestCharWidthF) / 2f) * formatString.Length;
      } else {
        // With no data source only the caption is measured. With data, a column that has both
        // MinWidth and MaxWidth set gets its MinWidth, and any other column gets 0, which defers
        // to DevExpress.
        if (grid.DataSource == null) {
          result = TextRenderer.MeasureText(column.Caption, grid.Font).Width + SkinHelper.LargestCharWidth;
        } else if (column.MinWidth != 0 && column.MaxWidth != 0) {
          result = column.MinWidth;
        } else {
          result = 0;
        }
      }
      // Only a MinWidth changed from the default raises the result. A column with a default
      // MinWidth can still return 0 and fall back.
      if (column.MinWidth != DefaultColumnMinWidth) {
        result = Math.Max(result, column.MinWidth);
      }
      return result;
    }
    /// <summary>
    /// DevEx default code is realy bad when there are only white spaces.
    /// </summary>
    public override int CalcColumnBestWidth(GridColumn column) {
      // A zero from the custom estimate means none was made, so the base calculation decides.
      int width = CustomCalcColumnBestWidth(GridControl, column);
      if (width == 0) {
        width = base.CalcColumnBestWidth(column);
      }
      return width;
    }
  }
}
