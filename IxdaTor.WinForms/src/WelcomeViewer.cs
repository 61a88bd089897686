/*
 * Lays out WelcomeItem cards in a one-row table, one equal-percentage column each, above an HTML
 * label docked at the bottom. Items are found from the child controls, not stored separately.
 * OnResize picks font sizes and side padding from the per-item width, hides icons when the table
 * is short, and top-pads every card to center the tallest content. Item clicks report the item's
 * column index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxdaTor.Util;
using Control = System.Windows.Forms.Control;

namespace IxdaTor.WinForms
{
public partial class WelcomeViewer : System.Windows.Forms.UserControl
{
public WelcomeViewer() : base()
{
InitializeComponent();
}
public IEnumerable<WelcomeItem> Items
{
get
{
return this.GetAllControls<WelcomeItem>();
}
}
public WelcomeItem AddItem(System.Drawing.Image icon, string title, string subtitle)
{
WelcomeItem item = new WelcomeItem(icon, title, subtitle);
AddItem(item);
return item;
}
public void AddItem(WelcomeItem item)
{
if (item == null) throw new ArgumentNullException("item");
// The first item reuses the designer's single column; each later item adds one.
if (Items.Any()) {
tableLayoutPanelMain.ColumnCount += 1;
tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
}
tableLayoutPanelMain.Controls.Add(item, tableLayoutPanelMain.ColumnCount - 1, 0);
item.Dock = System.Windows.Forms.DockStyle.Fill;
// Count includes the new item, so only the first card lacks the left divider.
item.LeftBorder = Items.Count() > 1;
item.Click += Item_Click;
item.VisibleChanged += Item_VisibleChanged;
foreach (System.Windows.Forms.ColumnStyle i in tableLayoutPanelMain.ColumnStyles) {
i.SizeType = System.Windows.Forms.SizeType.Percent;
// Integer division: with 3 columns, each gets 33%.
i.Width = 100 / tableLayoutPanelMain.ColumnCount;
}
}
protected override void OnResize(EventArgs e)
{
base.OnResize(e);
// align
float newItemFontSize, newItemTextFontSize;
int newItemWidth = 0;
// Side padding is 5% of the width, e.g. 32 px at width 640.
labelControlBottom.Padding = labelControlBottom.Padding.SetLeft((int)(this.Width * 0.05)).SetRight((int)(this.Width * 0.05));
foreach (WelcomeItem item in Items) {
// Example: width 640 with 3 items gives 213, so the fonts become 12 and 10 and the margin 30.
newItemWidth = this.Width / Items.Count();
if (newItemWidth >= 200) {
newItemTextFontSize = 10;
newItemFontSize = 12;
} else if (newItemWidth >= 150) {
newItemTextFontSize = 9;
newItemFontSize = 11;
} else {
newItemTextFontSize = 8;
newItemFontSize = 10;
}
if (item.labelControlTitle.Font.Size != newItemFontSize)
item.labelControlTitle.Font = new System.Drawing.Font(item.labelControlTitle.Font.FontFamily, newItemFontSize);
if (item.labelControlText.Font.Size != newItemTextFontSize)
item.labelControlText.Font = new System.Drawing.Font(item.labelControlTitle.Font.FontFamily, newItemTextFontSize);
// Icons are shown only when the table is taller than 350 px.
item.IconVisible = tableLayoutPanelMain.Height > 350;
}
if (Items.Any())
labelControlBottom.Font = Items.First().labelControlText.Font;
int newMargin;
// Uses the width from the last loop pass; with no items it stays 0, giving margin 10.
if (newItemWidth >= 200)
newMargin = 30;
else if (newItemWidth >= 150)
newMargin = 20;
else
newMargin = 10;
foreach (WelcomeItem item in Items)
item.Padding = new System.Windows.Forms.Padding(newMargin, 0, newMargin, 0);
int itemHeight = Items.Any() ? Items.Max(o => o.ContentsHeight) : 0;
// Example: table height 470 and tallest content 114 give (470−114)/2 = 178; a negative result is
// clamped to 0.
int itemTopPadding = Math.Max((tableLayoutPanelMain.Height - itemHeight) / 2, 0);
foreach (WelcomeItem item in Items)
item.Padding = item.Padding.SetTop(itemTopPadding);
// 재배치
this.PerformLayout();
}
public string BottomLabelHTML
{
get { return labelControlBottom.Text; }
set { labelControlBottom.Text = value; }
}
public System.Drawing.Image BottomLabelIcon
{
get { return labelControlBottom.Appearance.Image; }
set { labelControlBottom.Appearance.Image = value; }
}

public bool BottomLabelVisible
{
get
{
return labelControlBottom.Visible;
}
set
{
labelControlBottom.Visible = value;
}
}

public event EventHandler<HyperlinkClickEventArgs> BottomLabelHyperlinkClick;

public event EventHandler<IndexEventArgs> ItemClicked;

private void Item_Click(object sender, EventArgs e)
{
// The index sent is the table column of the clicked card.
if (ItemClicked != null)
ItemClicked(this, new IndexEventArgs(tableLayoutPanelMain.GetColumn((System.Windows.Forms.Control)sender)));
}
private void Item_VisibleChanged(object sender, EventArgs e)
{
// Invoke needs a window handle, so before one exists the layout runs directly.
if (!this.IsHandleCreated) {
OnResize(EventArgs.Empty);
return;
}
this.Invoke(new Action(() => OnResize(EventArgs.Empty)));
}
private void LabelControlBottom_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
{
this.BottomLabelHyperlinkClick?.Invoke(this, e);
}
}
}
