/*
 * DirectQueryGrid displays a raw XPO SelectedData result. ResultSet[0] describes the columns, with
 * the name in Values[0] and a type name in Values[2]. ResultSet[1] holds the rows. Assigning Data
 * calls AcquireContents, and OnSetDataSource builds a DataTable from both result sets. That table
 * is bound, and then columns are best-fitted, with each width capped at 70% of the grid's width.
 */
using DevExpress.Xpo.DB;
using System;
using System.Data;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class DirectQueryGrid : GridEx
    {
        private SelectedData _Data;

        public SelectedData Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Assigning null only clears the field. It does not refresh what is shown.
                _Data = value;
                if (value != null)
                {
                    AcquireContents();
                }
            }
        }

        public DirectQueryGrid()
        {
            Load += Me_Load;
        }

        public override void BestFitColumns(bool force)
        {
            MainGridView.BestFitColumns(force);
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in Columns)
            {
                // Example: in a grid 1000 pixels wide, a column fitted to 900 is cut to 700.
                if (column.Width > Width * 0.7)
                {
                    column.Width = (int)(Width * 0.7);
                }
            }
        }

        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            BestFitColumns(true);
            base.OnDataSourceSet(sender, e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // Without Data, neither the event's DataSource is set nor the base handler called.
            if (Data != null)
            {
                DataTable t = new DataTable();

                Columns.Clear();
                foreach (SelectStatementResultRow r in Data.ResultSet[0].Rows)
                {
                    t.Columns.Add(r.Values[0].ToString());
                    // A type name such as Int32 resolves to System.Int32. Names that do not
                    // resolve leave the column as DataTable's default string type.
                    Type ourType = Type.GetType("System." + r.Values[2].ToString());
                    if (ourType != null)
                        t.Columns[t.Columns.Count - 1].DataType = ourType;
                }

                // Any exception while filling rows is swallowed. Rows added before it stay, and
                // the table is still bound.
                try
                {
                    foreach (SelectStatementResultRow r in Data.ResultSet[1].Rows)
                    {
                        DataRow row = t.NewRow();
                        // Values are copied by position, so each row's values must follow the
                        // order of the column descriptors.
                        for (var _relativeIndex = 0; _relativeIndex < r.Values.Length; _relativeIndex++)
                        {
                            if (r.Values[_relativeIndex] == null)
                            {
                                row[_relativeIndex] = DBNull.Value;
                            }
                            else if (r.Values[_relativeIndex] is string)
                            {
                                // Line breaks in strings become the ⏎ character, so each cell
                                // shows on a single line.
                                row[_relativeIndex] = r.Values[_relativeIndex].ToString().ReplaceMultiple(new[] { Environment.NewLine, "\r", "\n" }, '⏎'.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            }
                            else
                                row[_relativeIndex] = r.Values[_relativeIndex];
                        }
                        t.Rows.Add(row);
                    }
                }
                catch { }

                e.DataSource = t;

                base.OnSetDataSource(sender, e);
            }
        }

        private void Me_Load(object sender, System.EventArgs e)
        {
            MainView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // Best fit samples at most 100 rows. Automatic fitting is turned off because
            // OnDataSourceSet fits explicitly.
            MainGridView.BestFitMaxRowCount = 100;
            AutoBestFitColumns = false;
        }
    }
}
