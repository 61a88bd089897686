/*
 * A dual-list picker control: fields sit in an ascending-sorted source list, and the user moves
 * them into an ordered destination list whose items, read top to bottom, form the Value.
 * Subclasses must override Fill, which the constructor calls at runtime and which is expected to
 * feed the source list, for example through AddSourceValue. MoveToDestination and MoveToSource are
 * the only paths that move an item between the lists; each refreshes the button states and raises
 * ValueChanged. Right-clicking a destination item opens a popup whose toggles set or clear the
 * Chart and ExtendedWidth flags on that item's ReportFieldSettings. Keyboard shortcuts trigger the
 * same buttons.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class FieldSelector : UserControl, IValuable, IValuable<ReportFieldSettings[]>
    {
        /// <summary>
        /// Builds one image collection keyed by bitmap name and gives it to both lists, so an item
        /// keeps its ImageIndex when moved from one list to the other.
        /// </summary>
        public FieldSelector()
        {
            InitializeComponent();
            this.Images = new DevExpress.Utils.ImageCollection();
            this.Images.Images.Add(Bitmap16x16.SwitchOn1bpp, nameof(Bitmap16x16.SwitchOn1bpp));
            this.Images.Images.Add(Bitmap16x16.Clock1bpp, nameof(Bitmap16x16.Clock1bpp));
            this.Images.Images.Add(Bitmap16x16.Comments1bpp, nameof(Bitmap16x16.Comments1bpp));
            this.Images.Images.Add(Bitmap16x16.Hashtag1bpp, nameof(Bitmap16x16.Hashtag1bpp));
            this.Images.Images.Add(Bitmap16x16.Percentage1bpp, nameof(Bitmap16x16.Percentage1bpp));
            this.Images.Images.Add(Bitmap16x16.Time1bpp, nameof(Bitmap16x16.Time1bpp));
            this.listBoxControlDestination.ImageList = this.Images;
            this.listBoxControlSource.ImageList = this.Images;
            // Fill is only called when Util.Runtime.IsRunning() returns true, so the throwing base
            // Fill is skipped otherwise. Because it is a virtual call from the constructor, an
            // override runs before any derived constructor body.
            if (Util.Runtime.IsRunning())
                this.Fill();
            this.listBoxControlDestination.SelectedIndex = 0;
            this.listBoxControlSource.SelectedIndex = 0;
        }
        /// <summary>
        /// Shared by both lists and disposed in Dispose together with the designer components.
        /// </summary>
        private readonly DevExpress.Utils.ImageCollection Images;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Mask of popup toggles the host allows; BeforePopup combines it with the flags each field
        /// permits.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportFieldFlags AvailableContextMenuItems { get; set; }

        public ReportFieldSettings[] Value
        {
            get => (ReportFieldSettings[])this.GetValue();
            set => this.SetValue(value);
        }

        private ReportFieldSettings SelectedDestinationReportFieldSettings =>
            (ReportFieldSettings)this.listBoxControlDestination.SelectedValue;

        private ReportFieldSettings SelectedSourceReportFieldSettings =>
            (ReportFieldSettings)this.listBoxControlSource.SelectedValue;

        /// <summary>
        /// Throws on null. Picks the icon from Field.ValueType: bool gets the switch, ReportEvent
        /// and DateTime share the clock, int gets the hashtag, TimeSpan the time icon, Util.Rate
        /// the percentage, and any other type falls back to the comments icon. Because the source
        /// list sorts ascending, the new item's position comes from the sort and not from the call
        /// order.
        /// </summary>
        public void AddSourceValue(ReportFieldSettings reportFieldSettings)
        {
            if (reportFieldSettings == null)
                throw new ArgumentNullException(nameof(reportFieldSettings));
            int getIndex(string name) => this.Images.Images.IndexOf(this.Images.Images[name]);
            int imageIndex;
            if (reportFieldSettings.Field.ValueType == typeof(bool))
                imageIndex = getIndex(nameof(Bitmap16x16.SwitchOn1bpp));
            else if (reportFieldSettings.Field.ValueType == typeof(ReportEvent) || reportFieldSettings.Field.ValueType == typeof(DateTime))
                imageIndex = getIndex(nameof(Bitmap16x16.Clock1bpp));
            else if (reportFieldSettings.Field.ValueType == typeof(int))
                imageIndex = getIndex(nameof(Bitmap16x16.Hashtag1bpp));
            else if (reportFieldSettings.Field.ValueType == typeof(TimeSpan))
                imageIndex = getIndex(nameof(Bitmap16x16.Time1bpp));
            else if(reportFieldSettings.Field.ValueType == typeof(Util.Rate))
                imageIndex = getIndex(nameof(Bitmap16x16.Percentage1bpp));
            else
                imageIndex = getIndex(nameof(Bitmap16x16.Comments1bpp));
            this.listBoxControlSource.Items.Add(reportFieldSettings, imageIndex);
            this.RefreshEnableds();
        }

        /// <summary>
        /// Projects destination items in on-screen order into a new array; an empty destination
        /// yields an empty array.
        /// </summary>
        public object GetValue() =>
            this.listBoxControlDestination.Items.Cast<DevExpress.XtraEditors.Controls.ImageListBoxItem>().Select(o => o.Value).Cast<ReportFieldSettings>().ToArray();

        /// <summary>
        /// Always takes item 0 until none remain, since each MoveToSource shrinks the list; the
        /// update bracket keeps redrawing to one pass, although ValueChanged still fires once per
        /// moved item.
        /// </summary>
        public void RemoveAll()
        {
            this.BeginUpdate();
            while (this.listBoxControlDestination.ItemCount > 0)
                this.MoveToSource((ReportFieldSettings)this.listBoxControlDestination.Items[0].Value);
            this.listBoxControlSource.SelectedIndex = 0;
            this.EndUpdate();
        }

        /// <summary>
        /// Null is ignored, and the destination is not cleared first. Each incoming entry is
        /// matched to a source item by Field; the incoming Flags are copied onto that source
        /// object, which is then moved. Entries whose Field is not in the source list are skipped.
        /// </summary>
        public void SetValue(object value)
        {
            if (value == null)
                return;
            var newValues = (ReportFieldSettings[])value;
            for (var i = 0; i < newValues.Length; i++)
            {
                var newValueItem = newValues[i];
                var item = (ReportFieldSettings)this.listBoxControlSource.Items.Cast<DevExpress.XtraEditors.Controls.ImageListBoxItem>()
                    .SingleOrDefault(o => ((ReportFieldSettings)o.Value).Field == newValueItem.Field)?.Value;
                if (item != null)
                {
                    item.Flags = newValueItem.Flags;
                    this.MoveToDestination(item);
                    // Selecting the last item makes the next MoveToDestination insert after it, so
                    // the array order is kept. Example: with an empty destination, A goes in at
                    // index 0 (SelectedIndex -1 plus 1), is selected, and B then goes in at index
                    // 1.
                    this.listBoxControlDestination.SelectedIndex = this.listBoxControlDestination.ItemCount - 1;
                }
            }
            this.listBoxControlDestination.SelectedIndex = 0;
        }

        /// <summary>
        /// The shared image collection is disposed only in the same branch as the components
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                this.Images.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subclasses must override this, because the constructor calls it at runtime and the base
        /// version throws.
        /// </summary>
        protected virtual void Fill()
        {
            throw new ChildrenMustImplementException();
        }

        protected void OnValueChanged(object sender, EventArgs e)
        {
            this.ValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// A plain Left or Right arrow moves focus between the lists but matches no shortcut below,
        /// so it still reaches base.ProcessCmdKey. Ctrl-based combinations and Delete (only while
        /// the destination has focus) click the matching button and report the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool Result = true;
            if (keyData == Keys.Left)
                this.listBoxControlSource.Focus();
            else if (keyData == Keys.Right)
                this.listBoxControlDestination.Focus();
            if (keyData == (Keys.Control | Keys.Left))
                this.buttonExRemove.PerformClickEx();
            else if (keyData == (Keys.Shift | Keys.Control | Keys.Left))
                this.buttonExRemoveAll.PerformClickEx();
            else if (keyData == (Keys.Control | Keys.Right))
                this.buttonExAdd.PerformClickEx();
            else if (keyData == (Keys.Control | Keys.Shift | Keys.Right))
                this.buttonExAddAll.PerformClickEx();
            else if (keyData == (Keys.Control | Keys.Up))
                this.buttonExMoveUp.PerformClickEx();
            else if (keyData == (Keys.Control | Keys.Down))
                this.buttonExMoveDown.PerformClickEx();
            else if (keyData == Keys.Delete && this.listBoxControlDestination.Focused)
                this.buttonExRemove.PerformClickEx();
            else
                Result = base.ProcessCmdKey(ref msg, keyData);
            return Result;
        }

        /// <summary>
        /// Selecting the moved item in the destination makes the next add land directly after it.
        /// </summary>
        private void AddSelectedItem()
        {
            if (this.SelectedSourceReportFieldSettings != null)
            {
                var reportFieldSettings = this.SelectedSourceReportFieldSettings;
                this.MoveToDestination(reportFieldSettings);
                this.listBoxControlDestination.SelectedItem = reportFieldSettings;
            }
        }

        /// <summary>
        /// Maps the toggle to its flag and sets or clears that bit on the selected destination
        /// item. Example: Flags = Chart | ExtendedWidth with ExtendedWidth switched off gives Chart
        /// only. RefreshEnableds then keeps ExtendedWidth enabled only while Chart is checked. No
        /// ValueChanged is raised here.
        /// </summary>
        private void BarToggleSwitchItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var dictionary = new Dictionary<BarToggleSwitchItem, ReportFieldFlags>()
            {
                { this.barToggleSwitchItemChart, ReportFieldFlags.Chart },
                { this.barToggleSwitchItemExtendedWidth, ReportFieldFlags.ExtendedWidth },
            };
            ReportFieldFlags flag = dictionary[(BarToggleSwitchItem)e.Item];
            bool isChecked = ((BarToggleSwitchItem)e.Item).Checked;
            var reportFieldSettings = (ReportFieldSettings)((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.listBoxControlDestination.SelectedItem).Value;
            if (isChecked)
                reportFieldSettings.Flags |= flag;
            else
                reportFieldSettings.Flags &= ~flag;
            this.RefreshEnableds();
        }

        /// <summary>
        /// Must be paired with EndUpdate, which releases the same three holds.
        /// </summary>
        private void BeginUpdate()
        {
            this.listBoxControlSource.BeginUpdate();
            this.listBoxControlDestination.BeginUpdate();
            this.SuspendDrawing();
        }

        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            this.AddSelectedItem();
        }

        /// <summary>
        /// The source values are copied to an array first, because MoveToDestination removes items
        /// from the collection being enumerated. Selecting each moved item keeps them in source
        /// order. Afterwards the item that was first in the source list is reselected.
        /// </summary>
        private void ButtonExAddAll_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.Controls.ImageListBoxItem lastSelectedItem = this.listBoxControlSource.ItemCount > 0 ? this.listBoxControlSource.Items[0] : null;
            this.BeginUpdate();
            foreach (var item in this.listBoxControlSource.Items.Cast<DevExpress.XtraEditors.Controls.ImageListBoxItem>().Select(o => o.Value).ToArray())
            {
                this.MoveToDestination((ReportFieldSettings)item);
                this.listBoxControlDestination.SelectedItem = item;
            }
            this.listBoxControlDestination.SelectedItem = lastSelectedItem;
            this.EndUpdate();
        }

        /// <summary>
        /// Removes the selected item and reinserts it one slot up or down. Example: an item at
        /// index 2 moved up is reinserted at index 1. RefreshEnableds disables Up at index 0 and
        /// Down at the last index, so the buttons cannot target a slot outside the list.
        /// </summary>
        private void ButtonExMove_Click(object sender, EventArgs e)
        {
            ReportFieldSettings reportFieldSettings = this.SelectedDestinationReportFieldSettings;
            int oldIndex = this.listBoxControlDestination.Items.IndexOf(reportFieldSettings);
            DevExpress.XtraEditors.Controls.ImageListBoxItem listBoxItem = this.listBoxControlDestination.Items[oldIndex];
            this.listBoxControlDestination.Items.Remove(listBoxItem);
            this.listBoxControlDestination.Items.Insert(oldIndex + (sender == this.buttonExMoveUp ? -1 : 1), listBoxItem);
            this.listBoxControlDestination.SelectedItem = reportFieldSettings;
        }

        private void ButtonExRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedItem();
        }

        private void ButtonExRemoveAll_Click(object sender, EventArgs e)
        {
            this.RemoveAll();
        }

        private void EndUpdate()
        {
            this.ResumeDrawing();
            this.listBoxControlSource.EndUpdate();
            this.listBoxControlDestination.EndUpdate();
        }

        private void ListBoxControlDestination_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.RemoveSelectedItem();
        }

        /// <summary>
        /// Only right clicks count. The hit test walks the item rectangles, selects the item under
        /// the cursor and opens the popup at that screen point. A click on empty space opens
        /// nothing.
        /// </summary>
        private void ListBoxControlDestination_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            DevExpress.XtraEditors.Controls.ImageListBoxItem listBoxItem = null;
            for (var i = 0; i < this.listBoxControlDestination.ItemCount; i++)
            {
                if (this.listBoxControlDestination.GetItemRectangle(i).Contains(e.Location))
                {
                    listBoxItem = this.listBoxControlDestination.Items[i];
                    break;
                }
            }
            if (listBoxItem != null)
            {
                this.listBoxControlDestination.SelectedItem = listBoxItem;
                this.popupMenuFieldSettings.ShowPopup(this.listBoxControlDestination.PointToScreen(e.Location));
            }
        }

        private void ListBoxControlDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshEnableds();
        }

        private void ListBoxControlSource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.AddSelectedItem();
        }

        /// <summary>
        /// Replaces the designer's placeholder captions and sets the tab order once the control
        /// loads.
        /// </summary>
        private void Me_Load(object sender, EventArgs e)
        {
            this.SetStrings();
            this.SetDefaultTabOrder();
        }

        /// <summary>
        /// Single requires exactly one source item holding this very object. The same
        /// ImageListBoxItem is reinserted just below the destination selection, or at the top when
        /// nothing is selected (index -1 + 1 = 0).
        /// </summary>
        private void MoveToDestination(ReportFieldSettings sourceItem)
        {
            DevExpress.XtraEditors.Controls.ImageListBoxItem listBoxItem = this.listBoxControlSource.Items.Cast<DevExpress.XtraEditors.Controls.ImageListBoxItem>().Single(o => o.Value == sourceItem);
            this.listBoxControlSource.Items.Remove(listBoxItem);
            this.listBoxControlDestination.Items.Insert(this.listBoxControlDestination.SelectedIndex + 1, listBoxItem);
            this.RefreshEnableds();
            this.OnValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The item is appended, but the ascending sort of the source list puts it back in its
        /// sorted position.
        /// </summary>
        private void MoveToSource(ReportFieldSettings destinationItem)
        {
            DevExpress.XtraEditors.Controls.ImageListBoxItem listBoxItem = this.listBoxControlDestination.Items.Cast<DevExpress.XtraEditors.Controls.ImageListBoxItem>().Single(o => o.Value == destinationItem);
            this.listBoxControlDestination.Items.Remove(listBoxItem);
            this.listBoxControlSource.Items.Add(listBoxItem);
            this.RefreshEnableds();
            this.OnValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A toggle is shown only when ProductFeature.SpreadsheetCharts is on and the flag is in
        /// both AvailableContextMenuItems and the flags the field's attribute allows. Its checked
        /// state is loaded from the item's current Flags.
        /// </summary>
        private void PopupMenuFieldSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.Controls.ImageListBoxItem listBoxItem = (DevExpress.XtraEditors.Controls.ImageListBoxItem)this.listBoxControlDestination.SelectedItem;
            ReportFieldSettings reportFieldSettings = (ReportFieldSettings)listBoxItem.Value;
            var availableFlags = ReportFieldSettingsAttribute.GetFlags(reportFieldSettings.Field);
            bool IsVisible(ReportFieldFlags flag) => this.AvailableContextMenuItems.HasFlag(flag) && availableFlags.HasFlag(flag);
            var flags = reportFieldSettings.Flags;
            this.barToggleSwitchItemChart.Visibility = (ProductFeature.SpreadsheetCharts && IsVisible(ReportFieldFlags.Chart)).ToBarItemVisibility();
            this.barToggleSwitchItemExtendedWidth.Visibility = (ProductFeature.SpreadsheetCharts && IsVisible(ReportFieldFlags.ExtendedWidth)).ToBarItemVisibility();
            this.barToggleSwitchItemChart.Checked = flags.HasFlag(ReportFieldFlags.Chart);
            this.barToggleSwitchItemExtendedWidth.Checked = flags.HasFlag(ReportFieldFlags.ExtendedWidth);
            // If no link other than the static caption is visible, the popup is cancelled rather
            // than showing a header alone. Otherwise the header shows the field's text and icon.
            if (this.popupMenuFieldSettings.ItemLinks.Cast<BarItemLink>().Any(
                o => o.GetType() != typeof(BarStaticItemLink) && o.Item.Visibility == BarItemVisibility.Always))
            {
                this.barStaticItemFieldName.Caption = listBoxItem.ToString();
                this.barStaticItemFieldName.Glyph = this.Images.Images[listBoxItem.ImageIndex];
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unchecks every disabled item on close. Because ExtendedWidth is disabled while Chart is
        /// off, it ends unchecked whenever Chart is off.
        /// </summary>
        private void PopupMenuFieldSettings_CloseUp(object sender, EventArgs e)
        {
            foreach (BarItem t in this.popupMenuFieldSettings.ItemLinks.Cast<BarItemLink>().Select(o => o.Item))
            {
                if (!t.Enabled)
                    ((BarToggleSwitchItem)t).Checked = false;
            }
        }

        /// <summary>
        /// Move buttons need a selection, at least two items and room in the move direction.
        /// Example: with three items and index 2 selected, Up is enabled and Down is not. Add and
        /// Remove depend only on whether their source list has items.
        /// </summary>
        private void RefreshEnableds()
        {
            this.buttonExMoveUp.Enabled = this.listBoxControlDestination.SelectedItem != null && this.listBoxControlDestination.ItemCount > 1 &&
                                          this.listBoxControlDestination.Items.IndexOf(this.SelectedDestinationReportFieldSettings) > 0;
            this.buttonExMoveDown.Enabled = this.listBoxControlDestination.SelectedItem != null && this.listBoxControlDestination.ItemCount > 1 &&
                                            this.listBoxControlDestination.Items.IndexOf(this.SelectedDestinationReportFieldSettings) < this.listBoxControlDestination.ItemCount - 1;
            this.buttonExAdd.Enabled = this.listBoxControlSource.ItemCount > 0;
            this.buttonExAddAll.Enabled = this.listBoxControlSource.ItemCount > 0;
            this.buttonExRemove.Enabled = this.listBoxControlDestination.ItemCount > 0;
            this.buttonExRemoveAll.Enabled = this.listBoxControlDestination.ItemCount > 0;
            this.barToggleSwitchItemExtendedWidth.Enabled = this.barToggleSwitchItemChart.Checked;
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise the item goes back to the source and is
        /// selected there.
        /// </summary>
        private void RemoveSelectedItem()
        {
            ReportFieldSettings reportFieldSettings = this.SelectedDestinationReportFieldSettings;
            if (reportFieldSettings == null)
                return;
            this.MoveToSource(reportFieldSettings);
            this.listBoxControlSource.SelectedItem = reportFieldSettings;
        }

        /// <summary>
        /// Passes the Spanish texts as keys to Local.GetString, replacing the "#Source" and
        /// "#Destination" placeholders and setting the button tooltips and toggle captions.
        /// </summary>
        private void SetStrings()
        {
            this.labelControlSource.Text = Local.GetString("Valores disponibles");
            this.labelControlDestination.Text = Local.GetString("Valores a incluir");
            this.buttonExAdd.ToolTip = Local.GetString("Agregar");
            this.buttonExAddAll.ToolTip = Local.GetString("Agregar todos");
            this.buttonExMoveDown.ToolTip = Local.GetString("Bajar");
            this.buttonExMoveUp.ToolTip = Local.GetString("Subir");
            this.buttonExRemove.ToolTip = Local.GetString("Remover");
            this.buttonExRemoveAll.ToolTip = Local.GetString("Remover todos");
            this.barToggleSwitchItemChart.Caption = Local.GetString("Mostrar barra de datos");
            this.barToggleSwitchItemExtendedWidth.Caption = Local.GetString("Extender ancho de columna");
        }
    }
}
