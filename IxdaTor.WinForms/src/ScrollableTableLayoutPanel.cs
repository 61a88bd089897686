namespace IxdaTor.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using IxdaTor.Util;

    public class ScrollableTableLayoutPanel : XtraScrollableControl
    {
        #region Fields

        /// <summary>
        /// The inner panel that holds the controls
        /// </summary>
        private readonly TableLayoutPanel Table;

        /// <summary>
        /// Number of suspend operations in progress
        /// </summary>
        private int UpdateCount;

        #endregion Fields

        #region Constructors

        public ScrollableTableLayoutPanel()
        {
            // Initialize properties
            Table = new TableLayoutPanel
            {
                Dock = DockStyle.Top
            };

            // Attach event handlers
            Table.MouseClick += Table_MouseClick;

            // Initialize controls
            Controls.Add(Table);

            Paint += Me_Paint;
            VisibleChanged += Me_VisibleChanged;

            // Initialize properties
            BackgroundColor = SkinHelper.ControlColor;
            TabStop = false;
        }

        #endregion Constructors

        #region Properties

        #region Protected

        /// <summary>
        /// Gets the default row height
        /// </summary>
        protected int DefaultRowHeight { get; } = SkinHelper.StandardTextEdit.Height + SkinHelper.StandardTextEdit.Margin.Vertical;

        #endregion Protected

        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs after this control has been shown.
        /// </summary>
        protected event EventHandler ShownIdle;

        #endregion Events

        #region Properties

        #region Public

        /// <summary>
        /// The backcolor of inner panel
        /// </summary>
        public Color BackgroundColor { get { return Table.BackColor; } set { Table.BackColor = value; } }

        #endregion Public

        #region Protected

        /// <summary>
        /// Number of columns in the inner panel
        /// </summary>
        protected int ColumnCount { get { return Table.ColumnCount; } set { Table.ColumnCount = value; } }

        /// <summary>
        /// Gets the focused control
        /// </summary>
        protected Control FocusedControl => (from o in this.GetAllControls()
                                             where o.Focused
                                             select o).SingleOrDefault();

        /// <summary>
        /// Gets controls hosted by this control
        /// </summary>
        protected TableLayoutControlCollection InnerControls => Table.Controls;

        /// <summary>
        /// Gets or sets the text to show while the control is loading
        /// </summary>
        protected string LoadingMessage { get; set; }

        /// <summary>
        /// Number of rows in the inner panel
        /// </summary>
        protected int RowCount { get { return Table.RowCount; } set { Table.RowCount = value; } }

        /// <summary>
        /// Gets whether control is shown.
        /// </summary>
        protected bool Shown { get; private set; }

        #endregion Protected

        #endregion Properties

        #region Methods

        #region Protected

        /// <summary>
        /// Adds the specified control to the inner panel.
        /// </summary>
        protected Control AddControl(Control control)
        {
            // A single cell, placed in the first free cell.
            return AddControl(control, 1, 1);
        }

        /// <summary>
        /// Adds the specified control to the inner panel, with the given row and column span.
        /// </summary>
        /// <param name="control">The control to add.</param>
        /// <param name="rowSpan">The row span.</param>
        /// <param name="columnSpan">The column span.</param>
        protected Control AddControl(Control control, int rowSpan, int columnSpan)
        {
            if (control == null)
                throw new ArgumentNullException("control");

            // Get the first empty cell
            var emptyCell = GetFirstEmptyCell();

            // Fill makes the control take on the cell's size, so the row and column styles control
            // its layout.
            control.Dock = DockStyle.Fill;

            // With horizontal autosize the label grows only in width, so its height keeps
            // following the fixed row height.
            if (control is LabelControl)
                (control as LabelControl).AutoSizeMode = LabelAutoSizeMode.Horizontal;

            // Add the control to the inner panel
            Table.Controls.Add(control, emptyCell.Value.X, emptyCell.Value.Y);

            // Apply the row and column spans
            Table.SetRowSpan(control, rowSpan);
            // A span that runs past the last row or column leads GetFirstEmptyCell to index
            // outside its grid on a later add.
            Table.SetColumnSpan(control, columnSpan);

            // Return the control
            return control;
        }

        /// <summary>
        /// Appends a row to the inner panel.
        /// </summary>
        protected int AppendRow()
        {
            // RowCount and RowStyles are changed together so each row has one absolute-height
            // style. RemoveRow undoes both.
            Table.RowCount++;
            // The returned value is the index of the new row style.
            return Table.RowStyles.Add(new RowStyle(SizeType.Absolute, DefaultRowHeight));
        }

        /// <summary>
        /// Sets this control's height to match the height of the inner panel.
        /// </summary>
        protected void AutoSizeHeight()
        {
            AutoSizeHeight(0);
        }

        /// <summary>
        /// Sets this control's height to match the height of the inner panel.
        /// </summary>
        /// <param name="delta">An amount to add to or subtract from the calculated height.</param>
        protected void AutoSizeHeight(int delta)
        {
            // Only row count times the default height is used, so rows styled taller than
            // DefaultRowHeight are not counted. For example, 3 rows of 24 with delta -2 gives 70.
            Table.Height = Table.RowCount * DefaultRowHeight + delta;
        }

        /// <summary>
        /// Begins a suspended operation.
        /// </summary>
        protected void BeginUpdate()
        {
            // Nested calls share a counter, so only the outermost BeginUpdate suspends layout and
            // only the matching EndUpdate resumes it.
            UpdateCount++;
            if (UpdateCount == 1)
                Table.SuspendLayout();
        }

        /// <summary>
        /// Releases the unmanaged resources used by this control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Table is a child control, so base disposal may already dispose it. Calling Dispose
            // on it again has no further effect.
            base.Dispose(disposing);
            if (disposing)
                Table.Dispose();
        }

        /// <summary>
        /// Ends a suspended operation.
        /// </summary>
        protected void EndUpdate()
        {
            // The counter is decremented before the check, so an extra EndUpdate leaves it at -1
            // when the exception is thrown.
            UpdateCount--;
            if (UpdateCount == 0)
                Table.ResumeLayout();
            else if (UpdateCount < 0)
                throw new Exception("BeginUpdate()/EndUpdate() mismatch");
        }

        /// <summary>
        /// Gets the column number of the specified control.
        /// </summary>
        protected int GetColumn(Control control) => Table.GetColumn(control);

        /// <summary>
        /// Gets the control in the specified row and column.
        /// </summary>
        protected T GetControlFromPosition<T>(int column, int row) where T : Control => (T)Table.GetControlFromPosition(column, row);

        /// <summary>
        /// Gets the row number of the specified control.
        /// </summary>
        protected int GetRow(Control control) => Table.GetRow(control);

        /// <summary>
        /// Initializes the table with percent-wide columns.
        /// </summary>
        /// <param name="columnWidthPercentages">The column width percentages.</param>
        protected void InitializeColumns(IEnumerable<float> columnWidthPercentages)
        {
            if (columnWidthPercentages == null)
                throw new ArgumentNullException("columnWidthPercentages");

            // The sequence is enumerated twice, so it must give the same items both times.
            // Existing column styles are not cleared, so calling this twice adds more styles.
            Table.ColumnCount = columnWidthPercentages.Count();

            foreach (var width in columnWidthPercentages)
                Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
        }

        /// <summary>
        /// Removes the last row from the inner panel.
        /// </summary>
        protected void RemoveRow()
        {
            // Throws when there are no row styles. Controls in the removed row stay in
            // Table.Controls.
            Table.RowStyles.RemoveAt(Table.RowStyles.Count - 1);
            Table.RowCount--;
        }

        /// <summary>
        /// Iterates through the controls in this control and sets tab indexes to increase by row, then by column.
        /// </summary>
        protected void SetTabIndexes()
        {
            // Orders by row and then by column, so tab order runs left to right through each row.
            var sortedQuery = from c in Table.GetControls()
                              orderby Table.GetRow(c), Table.GetColumn(c)
                              select c;
            int i = 0;
            foreach (var c in sortedQuery)
            {
                c.TabIndex = i;
                i++;
            }
        }

        #endregion Protected

        #region Private

        /// <summary>
        /// Marks every cell covered by a control and its spans, then scans rows top to bottom and
        /// columns left to right. For a 2x2 grid with one control spanning row 0, the result is
        /// (0,1). The result is null when every cell is taken.
        /// </summary>
        private Point? GetFirstEmptyCell()
        {
            // Build grid of all cells
            bool[][] grid = new bool[Table.RowCount][];
            for (int i = 0; i < Table.RowCount; i++)
                grid[i] = new bool[Table.ColumnCount];

            // Fill cells occupied by controls
            foreach (Control control in Table.Controls)
            {
                int startRow = Table.GetRow(control);
                int startColumn = Table.GetColumn(control);

                for (int r = 0; r < Table.GetRowSpan(control); r++)
                    for (int c = 0; c < Table.GetColumnSpan(control); c++)
                        grid[startRow + r][startColumn + c] = true;
            }

            // Find first open cell
            for (int y = 0; y < Table.RowCount; y++)
            {
                // The Value access in AddControl throws when this returns null, so a free cell, or
                // a row added with AppendRow, must exist before adding a control.
                for (int x = 0; x < Table.ColumnCount; x++)
                {
                    if (!grid[y][x])
                        return new Point(x, y);
                }
            }

            return null;
        }

        private void Me_Paint(object sender, PaintEventArgs e)
        {
            // Paint the background
            e.Graphics.FillRectangle(DrawingCache.GetSolidBrush(BackgroundColor), e.ClipRectangle);

            // The loading message is drawn only until ShownIdle has run, because the handler
            // clears it afterwards.
            if (!LoadingMessage.IsEmptyOrNull())
            {
                // Get the size of the string
                var size = e.Graphics.MeasureString(LoadingMessage, Font);

                // Draw the loading message in the middle of the control
                e.Graphics.DrawString(LoadingMessage, Font, Brushes.Black, (Width - size.Width) / 2, (Height - size.Height) / 2);
            }
        }

        private void Me_VisibleChanged(object sender, EventArgs e)
        {
            // Handles only the first time the control becomes visible on a form with a created
            // handle. Shown never resets, so ShownIdle runs at most once.
            if (IsHandleCreated && Visible && !Shown && FindForm() != null)
            {
                Shown = true;
                // Deferred through the message queue, so the form finishes showing and repaints
                // with the loading message before ShownIdle work begins.
                BeginInvoke(new Action(() =>
                {
                    // Redraw the parent form
                    FindForm().Refresh();
                    ShownIdle?.Invoke(this, EventArgs.Empty);
                    LoadingMessage = null;
                    Invalidate();
                }));
            }
        }

        private void Table_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking an empty area of the table moves focus to this control.
            Focus();
        }

        #endregion Private

        #endregion Methods
    }
}
