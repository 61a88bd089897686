/*
 * Hosts two views in one MDI child window: an editor for the single stored company notice, and a
 * pair of grids listing employees above the messages of the focused one. The selected ribbon page
 * picks the view through ViewMode, and ribbon shortcuts aimed at the hidden view's page are
 * cancelled. LoadContents reads the notice on load and on Discard, and the Save button writes it
 * back. The editor's ContentChanged events and the margin buttons drive NoticeContentsChanged,
 * which enables Save and Discard. Message edits go through the base grid-edit class, with the
 * messages grid as main grid, the employee grid as required grid and MessageEditor as the edit
 * form.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Window with two views that swap in the same client area: the company-wide notice editor and
    /// the employee list with each person's messages. Which view shows follows the selected ribbon
    /// page.
    /// </summary>
    public class Messages : MDIChildGridEdit
    {
        // Members
        private bool SubsequentContentChange;

        /// <summary>
        /// Notice shows the rich edit control; Messages shows the split container with the two
        /// grids.
        /// </summary>
        private enum ViewModeEnum
        {
            Notice,
            Messages
        }

        // Properties
        public override object EditData
        {
            // The edit target is the focused employee, not a message, so edits from this window
            // need an employee row to be focused.
            get { return gridEmployeesEmployees.FocusedEmployee; }
            // The edit target can't be assigned; any write throws, so callers can only read the
            // focused employee.
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The notice editor is returned here whichever of the two views is showing.
        /// </summary>
        protected override Control FirstFocusableControl => richEditExNotice;

        /// <summary>
        /// Write-only flag for unsaved notice edits. The Discard button's enabled state is the only
        /// record of it.
        /// </summary>
        private bool NoticeContentsChanged
        {
            // Worked through: true enables Discard, so RefreshEnableds sets Save to the user's
            // CanEdit right, enabled with it and disabled without it. The final &= true then
            // leaves that result as it is.
            set
            {
                // This must run before RefreshEnableds, which enables Save only while Discard is
                // enabled.
                barButtonItemDiscardChanges.Enabled = value;
                RefreshEnableds();

                // Save stays enabled only when the user holds CanEdit and changes are pending.
                // Passing false disables both buttons.
                barButtonItemSaveNotice.Enabled &= value;
            }
        }

        /// <summary>
        /// The getter reads the view back from the editor's visibility, so hiding the editor
        /// anywhere else also switches the reported mode.
        /// </summary>
        private ViewModeEnum ViewMode
        {
            // Each branch hides the other view before showing its own, so only one control covers
            // the client area after a switch.
            set
            {
                if (value == ViewModeEnum.Notice)
                {
                    splitContainerControlSplitter.Hide();
                    richEditExNotice.ShowAndBringToFront();
                    // Setting Text raises OnTextChanged, which puts back the home page caption.
                    Text = homeRibbonPageNotice.Text;
                }
                else
                {
                    richEditExNotice.Hide();
                    splitContainerControlSplitter.ShowAndBringToFront();
                    // The messages view sets Title instead of Text, then UpdateText rebuilds the
                    // caption from it.
                    Title = ribbonPageHome.Text;

                    UpdateText();
                }
            }

            get
            {
                // Reports Messages whenever the editor is hidden, which includes the time before
                // any view has been set, since the designer creates the editor hidden.
                return richEditExNotice.Visible ? ViewModeEnum.Notice : ViewModeEnum.Messages;
            }
        }

        // Methods
        public Messages()
        {
            // Builds all controls, ribbon items and event hookups. Both views start hidden until a
            // page selection sets ViewMode.
            InitializeComponent();
        }

        public override void RefreshEnableds()
        {
            // The base class updates its own items first. Save is then recomputed here, replacing
            // whatever state it had.
            base.RefreshEnableds();

            // Save needs both CanEdit on notices and pending changes, which the Discard button's
            // enabled state tracks.
            barButtonItemSaveNotice.Enabled = Ws.CurrentUser.NoticePermissions.HasFlag(UserPermissions.CanEdit) && barButtonItemDiscardChanges.Enabled;
        }

        /// <summary>
        /// Messages edited through the base grid-edit logic are DbMessage records.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbMessage);
        }

        /// <summary>
        /// Replaces the designer placeholder captions, the ones starting with '#', with translated
        /// texts from Local.
        /// </summary>
        protected override void Localize()
        {
            // Base call
            base.Localize();

            // Individual texts
            Title = Local.GetString("Avisos y mensajes");

            ribbonPageGroupEdit.Text = Local.GetString("Mensaje personal");

            homeRibbonPageNotice.Text = Local.GetString("Avisos generales");
            // The notice group reuses the page caption, so both read the same in every language.
            ribbonPageGroupNotice.Text = homeRibbonPageNotice.Text;
            barButtonItemBlank.Caption = Local.GetString("Vaciar contenido");
            barButtonItemSaveNotice.Caption = Local.GetString("Guardar");
            barButtonItemDiscardChanges.Caption = Local.GetString("Rechazar cambios");

            ribbonPageGroupNoticePage.Text = Local.GetString("Página");
            barButtonItemMargins.Caption = Local.GetString("Márgenes");
            barButtonItemMarginModerate.Caption = Local.GetString("Moderado");
            barButtonItemMarginNarrow.Caption = Local.GetString("Estrecho");
            barButtonItemMarginDefault.Caption = Local.GetString("Normal");
            barButtonItemMarginWide.Caption = Local.GetString("Ancho");
        }

        /// <summary>
        /// Runs after the base load. It wires the grids into the base edit logic, tags the margin
        /// buttons, docks both views and only then loads the notice. LoadContents must come after
        /// the tags are set, because it finds the down button by its tag.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Base call
            base.OnLoad(e);

            // Position controls
            richEditExNotice.Location = new System.Drawing.Point(Width, Height);
            // Both views are placed at the form's bottom-right corner. The Fill docking below then
            // takes over their bounds.
            splitContainerControlSplitter.Location = new System.Drawing.Point(Width, Height);

            // Inform base class about edit requirements
            FilterGrid = gridEmployeesEmployees;
            // Messages can only be edited while an employee row is focused, and the messages grid
            // is the grid the base class edits.
            RequiredGridForEdit = gridEmployeesEmployees;
            MainGrid = gridMessagesMessages;

            // Ignore unmerging as this adds the home ribbon page again being that we don't want for this form as we define edition ourselves always
            MainRibbonControl.UnMerge += (s, e1) =>
            {
                // Avoid waiting for main ribbon control setting this back being visible
                if (Runtime.IsRunning())
                    ribbonPageHome.Visible = false;
            };

            // Assign tags to buttons as this is safer than assigning them a fixed order or build a collection with them
            barButtonItemMarginNarrow.Tag = 0;
            // These tags are the padding values saved to and read back from the notice: narrow 0,
            // default 20, moderate 40, wide 60. LoadContents needs the stored margin to equal
            // exactly one of them.
            barButtonItemMarginDefault.Tag = 20;
            barButtonItemMarginModerate.Tag = 40;
            barButtonItemMarginWide.Tag = 60;

            // Dock in parent controls
            splitContainerControlSplitter.Dock = DockStyle.Fill;
            // Both views fill the same client area. Which one is seen depends only on the
            // visibility and z-order that ViewMode sets.
            richEditExNotice.Dock = DockStyle.Fill;

            // Implementation
            LoadContents();
        }

        /// <summary>
        /// Runs for each message about to be deleted and can stop the deletion by setting Cancel.
        /// The cast assumes the data item is a DbMessage with an employee.
        /// </summary>
        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            // Base call
            base.OnObjectAboutToBeDeleted(e);

            // Argument checks
            if (e == null)
                throw new ArgumentNullException(nameof(e));

            // Ask first
            DbMessage msg = (DbMessage)e.DataItem;
            // {0} is filled with the full name of the employee that owns the message being
            // deleted.
            string text = Local.GetString("¿Confirma que desea borrar el mensaje seleccionado para el empleado \"{0}\"?");
            // Deletion goes ahead only on an explicit Yes. Any other answer sets Cancel.
            bool isConfirmed = MsgBox.AskNoOrYes(this, text, msg.Employee.FullName);

            // Cancel if not confirmed
            e.Cancel = !isConfirmed;
        }

        /// <summary>
        /// Every caption change resets the home page text, so the messages page keeps its own
        /// label.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // Base call
            base.OnTextChanged(e);

            // Change text of the first page at least (don't also change the caption texts, since otherwise the group would render without anything at all when collapsed)
            ribbonPageHome.Text = Local.GetString("Mensajes personales");
        }

        /// <summary>
        /// Setting Type after the base call replaces whatever the base chose, so message rows open
        /// in MessageEditor.
        /// </summary>
        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            // Base call
            base.OnTypeOfFormUsedForEditingRequired(e);

            // Argument checks
            if (e == null)
                throw new ArgumentNullException(nameof(e));

            // Inform base class about to be used type here
            e.Type = typeof(MessageEditor);
        }

        /// <summary>
        /// Replaces the notice with a fixed empty template and then applies the default margin. The
        /// editor raises content changes for this, and the margin click marks the notice modified
        /// if another margin was selected.
        /// </summary>
        private void BarButtonItemBlank_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Set template text
            richEditExNotice.RtfText = "{\\rtf1\\deff0{\\fonttbl{\\f0 Calibri;}}{\\colortbl ;\\red0\\green0\\blue255 ;}{\\*\\defchp \\fs22}{\\stylesheet {\\ql\\fs22 Normal;}{\\*\\cs1\\fs22 Default Paragraph Font;}{\\*\\cs2\\sbasedon1\\fs22 Line Number;}{\\*\\cs3\\ul\\fs22\\cf1 Hyperlink;}{\\*\\ts4\\tsrowd\\fs22\\ql\\tscellpaddfl3\\tscellpaddl108\\tscellpaddfb3\\tscellpaddfr3\\tscellpaddr108\\tscellpaddft3\\tsvertalt\\cltxlrtb Normal Table;}{\\*\\ts5\\tsrowd\\sbasedon4\\fs22\\ql\\trbrdrt\\brdrs\\brdrw10\\trbrdrl\\brdrs\\brdrw10\\trbrdrb\\brdrs\\brdrw10\\trbrdrr\\brdrs\\brdrw10\\trbrdrh\\brdrs\\brdrw10\\trbrdrv\\brdrs\\brdrw10\\tscellpaddfl3\\tscellpaddl108\\tscellpaddfr3\\tscellpaddr108\\tsvertalt\\cltxlrtb Table Simple 1;}}{\\*\\listoverridetable}\\nouicompat\\splytwnine\\htmautsp\\sectd\\pard\\plain\\ql\\fs56\\par}";

            // Apply the default margin
            barButtonItemMarginDefault.PerformClick();
        }

        /// <summary>
        /// After the reload, the deferred reset in LoadContents turns Save and Discard off again.
        /// </summary>
        private void BarButtonItemDiscardChanges_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads the stored notice over the edits. With no valid connection LoadContents
            // returns early and the edits stay.
            LoadContents();
        }

        /// <summary>
        /// Shared by all four margin buttons. Example: with Normal down, picking Wide reads Tag 60
        /// and sets padding 60, 60, 60, 0, and leaves Wide as the only button down.
        /// </summary>
        private void BarButtonItemMargin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Single iteration mutual exclusive check process
            int countTrues = 0;
            // After this loop exactly the clicked button is down. A count above one means another
            // margin was down as well, so the padding really changes. Re-clicking the current
            // margin never marks the notice modified.
            foreach (BarButtonItem button in new[] { barButtonItemMarginModerate, barButtonItemMarginNarrow, barButtonItemMarginDefault, barButtonItemMarginWide })
            {
                // Count one
                countTrues += button.Down ? 1 : 0;

                // Pop this one always
                button.Down = button.Equals(e.Item);
            }

            // Mark as modified when more than one were set
            if (countTrues > 1)
                NoticeContentsChanged = true;

            // Set final value
            int margin = (int)((BarButtonItem)e.Item).Tag;
            // Bottom padding is always 0, but only Top is saved, and loading applies it to all
            // four sides. Example: Wide saves 60 and loads back as 60 on every side.
            richEditExNotice.Views.SimpleView.Padding = new Padding(margin, margin, margin, 0);
        }

        /// <summary>
        /// Overwrites the single notice record with the editor's RTF and its top padding. Without a
        /// valid connection nothing is written and the pending-changes state is kept.
        /// </summary>
        private void BarButtonItemSaveNotice_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Drop operation if no valid connection is established
            if (!Ws.EnsureValidConnection())
                return;

            // Write new contents again
            DbNotice dbNotice = Ws.Session.GetByKey<DbNotice>(DatabaseFormat.IDSingle);
            dbNotice.RtfText = richEditExNotice.RtfText;
            dbNotice.Margin = richEditExNotice.Views.SimpleView.Padding.Top;
            // The modified state is cleared only after the store call returns, so a failing store
            // leaves Save and Discard enabled.
            dbNotice.Store();

            // Unchanged
            NoticeContentsChanged = false;
        }

        /// <summary>
        /// Passes the focused employee to the messages grid and reloads it, keeping the lower grid
        /// in step with the upper one.
        /// </summary>
        private void GridEmployeesEmployees_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            // Assign being this the master detail relation manually
            gridMessagesMessages.Employee = gridEmployeesEmployees.FocusedEmployee;

            // Reload the grid
            gridMessagesMessages.AcquireContents();
        }

        /// <summary>
        /// Reads the single notice record into the editor, selects the matching margin button and
        /// moves the caret to the start. It then clears the modified state after the queued change
        /// events. It does nothing when no valid connection can be made. It is called from OnLoad
        /// and from Discard.
        /// </summary>
        private void LoadContents()
        {
            // Drop operation if no valid connection is established
            if (!Ws.EnsureValidConnection())
                return;

            // Set contents from db
            DbNotice dbNotice = Ws.Session.GetByKey<DbNotice>(DatabaseFormat.IDSingle);
            // Setting the RTF raises content-change events. They are handled by the deferred reset
            // at the end of this method.
            richEditExNotice.RtfText = dbNotice.RtfText;
            // The Padding(int) constructor puts the stored margin on all four sides.
            richEditExNotice.Views.SimpleView.Padding = new Padding(dbNotice.Margin);

            // Verify onto the corresponding button how to set its right variant
            var marginButtons = new[] { barButtonItemMarginModerate, barButtonItemMarginNarrow, barButtonItemMarginDefault, barButtonItemMarginWide };
            // A margin chosen before a reload is put up, so only the loaded one stays down.
            foreach (var button in marginButtons)
                button.Down = false;
            // Single throws when no margin button's tag equals the loaded top padding, so a stored
            // margin other than 0, 20, 40 or 60 raises an exception here.
            marginButtons.Single(o => ((int)o.Tag).Equals(richEditExNotice.Views.SimpleView.Padding.Top)).Down = true;

            // Set caret position to the start of text
            richEditExNotice.Document.CaretPosition = richEditExNotice.Document.Range.Start;
            // Brings the start of the notice into view after each reload.
            richEditExNotice.ScrollToCaret();

            // Asume next event being queued right after (but actually it wasn't so prevent a mark as modified when it was not because of your interaction)
            this.BeginInvokeEx(() => NoticeContentsChanged = false);
        }

        /// <summary>
        /// After a merge, the home page among the main ribbon's merged pages is made visible again.
        /// The UnMerge handler added in OnLoad hides it.
        /// </summary>
        private void Me_RibbonControlMerge(object sender, RibbonMergeEventArgs e)
        {
            // Reset visibility status to enable visibility itself
            MainRibbonControl.MergedPages.GetPageByName(ribbonPageHome.Name).Visible = true;
        }

        /// <summary>
        /// Setting ViewMode also updates the window caption for the chosen view.
        /// </summary>
        private void Me_RibbonSelectedPageChanged(object sender, EventArgs e)
        {
            // Messages view only while the home page is selected. Any other page, or no selected
            // page, shows the notice.
            ViewMode = MainRibbonControl.SelectedPage?.Name == ribbonPageHome.Name ? ViewModeEnum.Messages : ViewModeEnum.Notice;
        }

        /// <summary>
        /// Acts only when this window is the active MDI child. The item's first link gives its page
        /// group's page name, which is compared with the page of the view that is not showing.
        /// Because &amp;&amp; binds before ||, each ViewMode test pairs with its own page test. A
        /// link outside a page group yields null, and the shortcut then goes ahead.
        /// </summary>
        private void Me_RibbonShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // Skip operation for other currently active mdi children
            if (MdiParent != null && MdiParent.ActiveMdiChild.Equals(this))
                // Cancel notice button clicking when the control is already visible
                if (ViewMode == ViewModeEnum.Notice && (e.Item.Links[0].Links as RibbonPageGroupItemLinkCollection)?.PageGroup.Page.Name == ribbonPageHome.Name
                    // Cancel employee detail button clicking when the control is already visible
                    || ViewMode == ViewModeEnum.Messages && (e.Item.Links[0].Links as RibbonPageGroupItemLinkCollection)?.PageGroup.Page.Name == homeRibbonPageNotice.Name)
                {
                    // Cancels the shortcut when it belongs to the other view's page, so it cannot
                    // act on the hidden view.
                    e.Cancel = true;
                }
        }

        /// <summary>
        /// After the first event, every content change sets NoticeContentsChanged to true. This
        /// enables Discard, and also Save when the user has CanEdit.
        /// </summary>
        private void RichEditExNotice_ContentChanged(object sender, EventArgs e)
        {
            // The first content change after construction is skipped. It comes from the initial
            // load, not from the user.
            if (SubsequentContentChange)
                NoticeContentsChanged = true;

            // This never goes back to false, so only that very first event is ignored. Later loads
            // rely on the deferred reset in LoadContents.
            SubsequentContentChange = true;
        }

        // Designer
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup1;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup2;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup3;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup4;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup5;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup6;
        internal DevExpress.XtraBars.BarButtonGroup BarButtonGroup7;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemBlank;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemDiscardChanges;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemMarginModerate;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemMarginNarrow;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemMarginDefault;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemMargins;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemMarginWide;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemSaveNotice;
        internal DevExpress.XtraBars.PopupMenu popupMenuMargins;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupNotice;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupNoticePage;
        internal DevExpress.XtraEditors.Repository.RepositoryItemFontEdit RepositoryItemFontEdit1;
        /// <summary>
        /// Holds the employee grid in the top panel and the messages grid in the bottom panel. It
        /// is the control the Messages view shows.
        /// </summary>
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlSplitter;
        internal DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit RepositoryItemRichEditFontSizeEdit1;
        internal DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem AddSpacingAfterParagraphItem1;
        internal DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem AddSpacingBeforeParagraphItem1;
        internal DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem CapitalizeEachWordCaseItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem ChangeFontBackColorItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeFontColorItem ChangeFontColorItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeFontNameItem ChangeFontNameItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeFontSizeItem ChangeFontSizeItem1;
        internal DevExpress.XtraRichEdit.UI.ChangePageColorItem ChangePageColorItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem ChangeParagraphBackColorItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem ChangeParagraphLineSpacingItem1;
        internal DevExpress.XtraRichEdit.UI.ChangeTextCaseItem ChangeTextCaseItem1;
        internal DevExpress.XtraRichEdit.UI.ClearFormattingItem ClearFormattingItem1;
        internal DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup ClipboardRibbonPageGroup1;
        internal DevExpress.XtraRichEdit.UI.CopyItem CopyItem1;
        internal DevExpress.XtraRichEdit.UI.CutItem CutItem1;
        internal DevExpress.XtraRichEdit.UI.DecreaseIndentItem DecreaseIndentItem1;
        internal DevExpress.XtraRichEdit.UI.FontRibbonPageGroup FontRibbonPageGroup1;
        internal DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem FontSizeDecreaseItem1;
        internal DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem FontSizeIncreaseItem1;
        internal DevExpress.XtraRichEdit.UI.IncreaseIndentItem IncreaseIndentItem1;
        internal DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem MakeTextLowerCaseItem1;
        internal DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem MakeTextUpperCaseItem1;
        internal DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup ParagraphRibbonPageGroup1;
        internal DevExpress.XtraRichEdit.UI.PasteItem PasteItem1;
        internal DevExpress.XtraRichEdit.UI.PasteSpecialItem PasteSpecialItem1;
        internal DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem RemoveSpacingAfterParagraphItem1;
        internal DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem RemoveSpacingBeforeParagraphItem1;
        /// <summary>
        /// Binds the rich edit ribbon commands to the notice editor.
        /// </summary>
        internal DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarControllerNotice;
        internal DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem SetDoubleParagraphSpacingItem1;
        internal DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem SetSesquialteralParagraphSpacingItem1;
        internal DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem SetSingleParagraphSpacingItem1;
        internal DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem ShowLineSpacingFormItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleBulletedListItem ToggleBulletedListItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontBoldItem ToggleFontBoldItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem ToggleFontDoubleStrikeoutItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem ToggleFontDoubleUnderlineItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontItalicItem ToggleFontItalicItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem ToggleFontStrikeoutItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem ToggleFontSubscriptItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem ToggleFontSuperscriptItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem ToggleFontUnderlineItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem ToggleMultiLevelListItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleNumberingListItem ToggleNumberingListItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem ToggleParagraphAlignmentCenterItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem ToggleParagraphAlignmentJustifyItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem ToggleParagraphAlignmentLeftItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem ToggleParagraphAlignmentRightItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem ToggleShowWhitespaceItem1;
        internal DevExpress.XtraRichEdit.UI.ToggleTextCaseItem ToggleTextCaseItem1;
        internal IxdaTor.WinForms.GridViewEx GridViewEx1;
        internal IxdaTor.WinForms.GridViewEx GridViewEx2;
        /// <summary>
        /// Upper grid. Its focused employee is the edit target and sets the employee of the
        /// messages grid.
        /// </summary>
        internal GridEmployees gridEmployeesEmployees;
        /// <summary>
        /// Lower grid of messages for the employee it was given, sorted descending at start.
        /// </summary>
        internal GridMessages gridMessagesMessages;
        /// <summary>
        /// Notice editor, shown in the Notice view. Its content changes feed the modified state.
        /// </summary>
        internal IxdaTor.WinForms.RichEditEx richEditExNotice;
        /// <summary>
        /// Container for non-control components such as the margins popup. Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Ribbon page of the notice view. Its name is what the shortcut check compares against.
        /// </summary>
        public DevExpress.XtraRichEdit.UI.HomeRibbonPage homeRibbonPageNotice;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only on explicit disposal, not on the finalizer path.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // Base disposal runs even if releasing the components throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer setup. It creates all items, adds the rich edit commands and the margin buttons
        /// to the inherited menu ribbon, builds the notice page, places both views hidden and wires
        /// the handlers. The BeginInit and EndInit calls around the work defer each component's
        /// setup until all its properties are set.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            ReduceOperation reduceOperation1 = new ReduceOperation();
            splitContainerControlSplitter = new DevExpress.XtraEditors.SplitContainerControl();
            gridEmployeesEmployees = new GridEmployees();
            GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            gridMessagesMessages = new GridMessages();
            GridViewEx2 = new IxdaTor.WinForms.GridViewEx();
            richEditExNotice = new IxdaTor.WinForms.RichEditEx();
            richEditBarControllerNotice = new DevExpress.XtraRichEdit.UI.RichEditBarController();
            PasteItem1 = new DevExpress.XtraRichEdit.UI.PasteItem();
            CutItem1 = new DevExpress.XtraRichEdit.UI.CutItem();
            CopyItem1 = new DevExpress.XtraRichEdit.UI.CopyItem();
            PasteSpecialItem1 = new DevExpress.XtraRichEdit.UI.PasteSpecialItem();
            ChangeFontNameItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
            RepositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            ChangeFontSizeItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
            RepositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            FontSizeIncreaseItem1 = new DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem();
            FontSizeDecreaseItem1 = new DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem();
            ToggleFontBoldItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
            ToggleFontItalicItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
            ToggleFontUnderlineItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
            ToggleFontDoubleUnderlineItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem();
            ToggleFontStrikeoutItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
            ToggleFontDoubleStrikeoutItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem();
            ToggleFontSuperscriptItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
            ToggleFontSubscriptItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
            ChangeFontColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
            ChangeFontBackColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem();
            ChangeTextCaseItem1 = new DevExpress.XtraRichEdit.UI.ChangeTextCaseItem();
            MakeTextUpperCaseItem1 = new DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem();
            MakeTextLowerCaseItem1 = new DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem();
            CapitalizeEachWordCaseItem1 = new DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem();
            ToggleTextCaseItem1 = new DevExpress.XtraRichEdit.UI.ToggleTextCaseItem();
            ClearFormattingItem1 = new DevExpress.XtraRichEdit.UI.ClearFormattingItem();
            ToggleBulletedListItem1 = new DevExpress.XtraRichEdit.UI.ToggleBulletedListItem();
            ToggleNumberingListItem1 = new DevExpress.XtraRichEdit.UI.ToggleNumberingListItem();
            ToggleMultiLevelListItem1 = new DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem();
            DecreaseIndentItem1 = new DevExpress.XtraRichEdit.UI.DecreaseIndentItem();
            IncreaseIndentItem1 = new DevExpress.XtraRichEdit.UI.IncreaseIndentItem();
            ToggleParagraphAlignmentLeftItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem();
            ToggleParagraphAlignmentCenterItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem();
            ToggleParagraphAlignmentRightItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem();
            ToggleParagraphAlignmentJustifyItem1 = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem();
            ToggleShowWhitespaceItem1 = new DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem();
            ChangeParagraphLineSpacingItem1 = new DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem();
            SetSingleParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem();
            SetSesquialteralParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem();
            SetDoubleParagraphSpacingItem1 = new DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem();
            ShowLineSpacingFormItem1 = new DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem();
            AddSpacingBeforeParagraphItem1 = new DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem();
            RemoveSpacingBeforeParagraphItem1 = new DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem();
            AddSpacingAfterParagraphItem1 = new DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem();
            RemoveSpacingAfterParagraphItem1 = new DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem();
            ChangeParagraphBackColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem();
            ChangePageColorItem1 = new DevExpress.XtraRichEdit.UI.ChangePageColorItem();
            ClipboardRibbonPageGroup1 = new DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup();
            homeRibbonPageNotice = new DevExpress.XtraRichEdit.UI.HomeRibbonPage();
            ribbonPageGroupNotice = new RibbonPageGroup();
            barButtonItemBlank = new BarButtonItem();
            barButtonItemDiscardChanges = new BarButtonItem();
            barButtonItemSaveNotice = new BarButtonItem();
            FontRibbonPageGroup1 = new DevExpress.XtraRichEdit.UI.FontRibbonPageGroup();
            BarButtonGroup1 = new BarButtonGroup();
            BarButtonGroup2 = new BarButtonGroup();
            BarButtonGroup3 = new BarButtonGroup();
            ParagraphRibbonPageGroup1 = new DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup();
            BarButtonGroup4 = new BarButtonGroup();
            BarButtonGroup5 = new BarButtonGroup();
            BarButtonGroup6 = new BarButtonGroup();
            BarButtonGroup7 = new BarButtonGroup();
            ribbonPageGroupNoticePage = new RibbonPageGroup();
            barButtonItemMargins = new BarButtonItem();
            popupMenuMargins = new PopupMenu(components);
            barButtonItemMarginNarrow = new BarButtonItem();
            barButtonItemMarginDefault = new BarButtonItem();
            barButtonItemMarginModerate = new BarButtonItem();
            barButtonItemMarginWide = new BarButtonItem();
            ((ISupportInitialize)ribbonControlMenu).BeginInit();
            ((ISupportInitialize)splitContainerControlSplitter).BeginInit();
            splitContainerControlSplitter.SuspendLayout();
            ((ISupportInitialize)gridEmployeesEmployees).BeginInit();
            ((ISupportInitialize)GridViewEx1).BeginInit();
            ((ISupportInitialize)gridMessagesMessages).BeginInit();
            ((ISupportInitialize)GridViewEx2).BeginInit();
            ((ISupportInitialize)richEditBarControllerNotice).BeginInit();
            ((ISupportInitialize)RepositoryItemFontEdit1).BeginInit();
            ((ISupportInitialize)RepositoryItemRichEditFontSizeEdit1).BeginInit();
            ((ISupportInitialize)popupMenuMargins).BeginInit();
            SuspendLayout();
            //
            // ribbonControlMenu
            //
            ribbonControlMenu.ExpandCollapseItem.Id = 0;
            ribbonControlMenu.Items.AddRange(new BarItem[] { PasteItem1, CutItem1, CopyItem1, PasteSpecialItem1, BarButtonGroup1, ChangeFontNameItem1, ChangeFontSizeItem1, FontSizeIncreaseItem1, FontSizeDecreaseItem1, BarButtonGroup2, ToggleFontBoldItem1, ToggleFontItalicItem1, ToggleFontUnderlineItem1, ToggleFontDoubleUnderlineItem1, ToggleFontStrikeoutItem1, ToggleFontDoubleStrikeoutItem1, ToggleFontSuperscriptItem1, ToggleFontSubscriptItem1, BarButtonGroup3, ChangeFontColorItem1, ChangeFontBackColorItem1, ChangeTextCaseItem1, MakeTextUpperCaseItem1, MakeTextLowerCaseItem1, CapitalizeEachWordCaseItem1, ToggleTextCaseItem1, ClearFormattingItem1, BarButtonGroup4, ToggleBulletedListItem1, ToggleNumberingListItem1, ToggleMultiLevelListItem1, BarButtonGroup5, DecreaseIndentItem1, IncreaseIndentItem1, BarButtonGroup6, ToggleParagraphAlignmentLeftItem1, ToggleParagraphAlignmentCenterItem1, ToggleParagraphAlignmentRightItem1, ToggleParagraphAlignmentJustifyItem1, ToggleShowWhitespaceItem1, BarButtonGroup7, ChangeParagraphLineSpacingItem1, SetSingleParagraphSpacingItem1, SetSesquialteralParagraphSpacingItem1, SetDoubleParagraphSpacingItem1, ShowLineSpacingFormItem1, AddSpacingBeforeParagraphItem1, RemoveSpacingBeforeParagraphItem1, AddSpacingAfterParagraphItem1, RemoveSpacingAfterParagraphItem1, ChangeParagraphBackColorItem1, barButtonItemMargins, ChangePageColorItem1, barButtonItemMarginDefault, barButtonItemMarginNarrow, barButtonItemMarginModerate, barButtonItemMarginWide, barButtonItemBlank, barButtonItemSaveNotice, barButtonItemDiscardChanges });
            ribbonControlMenu.MaxItemId = 190;
            ribbonControlMenu.Pages.AddRange(new RibbonPage[] { homeRibbonPageNotice });
            ribbonControlMenu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { RepositoryItemFontEdit1, RepositoryItemRichEditFontSizeEdit1 });
            ribbonControlMenu.Size = new System.Drawing.Size(1022, 117);
            //
            // ribbonPageHome
            //
            ribbonPageHome.Visible = false;
            //
            // splitContainerControlSplitter
            //
            splitContainerControlSplitter.Horizontal = false;
            splitContainerControlSplitter.Location = new System.Drawing.Point(12, 123);
            splitContainerControlSplitter.Name = "splitContainerControlSplitter";
            splitContainerControlSplitter.Panel1.Controls.Add(gridEmployeesEmployees);
            splitContainerControlSplitter.Panel1.MinSize = 100;
            splitContainerControlSplitter.Panel1.Text = "Panel1";
            splitContainerControlSplitter.Panel2.Controls.Add(gridMessagesMessages);
            splitContainerControlSplitter.Panel2.MinSize = 100;
            splitContainerControlSplitter.Panel2.Text = "Panel2";
            splitContainerControlSplitter.Size = new System.Drawing.Size(325, 400);
            splitContainerControlSplitter.SplitterPosition = 200;
            splitContainerControlSplitter.TabIndex = 2;
            splitContainerControlSplitter.Text = "SplitContainerControl1";
            splitContainerControlSplitter.Visible = false;
            //
            // gridEmployeesEmployees
            //
            gridEmployeesEmployees.AllowReview = true;
            gridEmployeesEmployees.Dock = DockStyle.Fill;
            gridEmployeesEmployees.Location = new System.Drawing.Point(0, 0);
            gridEmployeesEmployees.MainView = GridViewEx1;
            gridEmployeesEmployees.MenuManager = ribbonControlMenu;
            gridEmployeesEmployees.Name = "gridEmployeesEmployees";
            gridEmployeesEmployees.Size = new System.Drawing.Size(325, 200);
            gridEmployeesEmployees.TabIndex = 0;
            gridEmployeesEmployees.UseDefaultCalcColumnBestWidth = false;
            gridEmployeesEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewEx1 });
            gridEmployeesEmployees.FocusedRowObjectChanged += GridEmployeesEmployees_FocusedRowObjectChanged;
            //
            // GridViewEx1
            //
            GridViewEx1.GridControl = gridEmployeesEmployees;
            GridViewEx1.Name = "GridViewEx1";
            //
            // gridMessagesMessages
            //
            gridMessagesMessages.AllowReview = false;
            gridMessagesMessages.Dock = DockStyle.Fill;
            gridMessagesMessages.Employee = null;
            gridMessagesMessages.InitialSortOrder = ColumnSortOrder.Descending;
            gridMessagesMessages.Location = new System.Drawing.Point(0, 0);
            gridMessagesMessages.MainView = GridViewEx2;
            gridMessagesMessages.MenuManager = ribbonControlMenu;
            gridMessagesMessages.Name = "gridMessagesMessages";
            gridMessagesMessages.Size = new System.Drawing.Size(325, 195);
            gridMessagesMessages.TabIndex = 0;
            gridMessagesMessages.UseDefaultCalcColumnBestWidth = false;
            gridMessagesMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewEx2 });
            //
            // GridViewEx2
            //
            GridViewEx2.GridControl = gridMessagesMessages;
            GridViewEx2.Name = "GridViewEx2";
            //
            // richEditExNotice
            //
            richEditExNotice.ActiveViewPadding = new Padding(8);
            richEditExNotice.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richEditExNotice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            richEditExNotice.DisplayOnly = false;
            richEditExNotice.EnableToolTips = true;
            richEditExNotice.Location = new System.Drawing.Point(343, 123);
            richEditExNotice.MaxAllowedImagesPixels = 2073600UL;
            richEditExNotice.MenuManager = ribbonControlMenu;
            richEditExNotice.Name = "richEditExNotice";
            richEditExNotice.Size = new System.Drawing.Size(325, 213);
            richEditExNotice.TabIndex = 3;
            richEditExNotice.Views.SimpleView.Padding = new Padding(8);
            richEditExNotice.Visible = false;
            richEditExNotice.ContentChanged += RichEditExNotice_ContentChanged;
            //
            // richEditBarControllerNotice
            //
            richEditBarControllerNotice.BarItems.Add(PasteItem1);
            richEditBarControllerNotice.BarItems.Add(CutItem1);
            richEditBarControllerNotice.BarItems.Add(CopyItem1);
            richEditBarControllerNotice.BarItems.Add(PasteSpecialItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeFontNameItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeFontSizeItem1);
            richEditBarControllerNotice.BarItems.Add(FontSizeIncreaseItem1);
            richEditBarControllerNotice.BarItems.Add(FontSizeDecreaseItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontBoldItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontItalicItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontUnderlineItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontDoubleUnderlineItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontStrikeoutItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontDoubleStrikeoutItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontSuperscriptItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleFontSubscriptItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeFontColorItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeFontBackColorItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeTextCaseItem1);
            richEditBarControllerNotice.BarItems.Add(MakeTextUpperCaseItem1);
            richEditBarControllerNotice.BarItems.Add(MakeTextLowerCaseItem1);
            richEditBarControllerNotice.BarItems.Add(CapitalizeEachWordCaseItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleTextCaseItem1);
            richEditBarControllerNotice.BarItems.Add(ClearFormattingItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleBulletedListItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleNumberingListItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleMultiLevelListItem1);
            richEditBarControllerNotice.BarItems.Add(DecreaseIndentItem1);
            richEditBarControllerNotice.BarItems.Add(IncreaseIndentItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleParagraphAlignmentLeftItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleParagraphAlignmentCenterItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleParagraphAlignmentRightItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleParagraphAlignmentJustifyItem1);
            richEditBarControllerNotice.BarItems.Add(ToggleShowWhitespaceItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeParagraphLineSpacingItem1);
            richEditBarControllerNotice.BarItems.Add(SetSingleParagraphSpacingItem1);
            richEditBarControllerNotice.BarItems.Add(SetSesquialteralParagraphSpacingItem1);
            richEditBarControllerNotice.BarItems.Add(SetDoubleParagraphSpacingItem1);
            richEditBarControllerNotice.BarItems.Add(ShowLineSpacingFormItem1);
            richEditBarControllerNotice.BarItems.Add(AddSpacingBeforeParagraphItem1);
            richEditBarControllerNotice.BarItems.Add(RemoveSpacingBeforeParagraphItem1);
            richEditBarControllerNotice.BarItems.Add(AddSpacingAfterParagraphItem1);
            richEditBarControllerNotice.BarItems.Add(RemoveSpacingAfterParagraphItem1);
            richEditBarControllerNotice.BarItems.Add(ChangeParagraphBackColorItem1);
            richEditBarControllerNotice.BarItems.Add(ChangePageColorItem1);
            richEditBarControllerNotice.Control = richEditExNotice;
            //
            // Rich edit items
            //
            PasteItem1.Id = 43;
            PasteItem1.Name = "PasteItem1";
            CutItem1.Id = 44;
            CutItem1.Name = "CutItem1";
            CopyItem1.Id = 45;
            CopyItem1.Name = "CopyItem1";
            PasteSpecialItem1.Id = 46;
            PasteSpecialItem1.Name = "PasteSpecialItem1";
            ChangeFontNameItem1.Edit = RepositoryItemFontEdit1;
            ChangeFontNameItem1.Id = 47;
            ChangeFontNameItem1.Name = "ChangeFontNameItem1";
            RepositoryItemFontEdit1.AutoHeight = false;
            RepositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RepositoryItemFontEdit1.Name = "RepositoryItemFontEdit1";
            ChangeFontSizeItem1.Edit = RepositoryItemRichEditFontSizeEdit1;
            ChangeFontSizeItem1.Id = 48;
            ChangeFontSizeItem1.Name = "ChangeFontSizeItem1";
            RepositoryItemRichEditFontSizeEdit1.AutoHeight = false;
            RepositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RepositoryItemRichEditFontSizeEdit1.Control = richEditExNotice;
            RepositoryItemRichEditFontSizeEdit1.Name = "RepositoryItemRichEditFontSizeEdit1";
            FontSizeIncreaseItem1.Id = 49;
            FontSizeIncreaseItem1.Name = "FontSizeIncreaseItem1";
            FontSizeDecreaseItem1.Id = 50;
            FontSizeDecreaseItem1.Name = "FontSizeDecreaseItem1";
            ToggleFontBoldItem1.Id = 51;
            ToggleFontBoldItem1.Name = "ToggleFontBoldItem1";
            ToggleFontItalicItem1.Id = 52;
            ToggleFontItalicItem1.Name = "ToggleFontItalicItem1";
            ToggleFontUnderlineItem1.Id = 53;
            ToggleFontUnderlineItem1.Name = "ToggleFontUnderlineItem1";
            ToggleFontDoubleUnderlineItem1.Id = 54;
            ToggleFontDoubleUnderlineItem1.Name = "ToggleFontDoubleUnderlineItem1";
            ToggleFontStrikeoutItem1.Id = 55;
            ToggleFontStrikeoutItem1.Name = "ToggleFontStrikeoutItem1";
            ToggleFontDoubleStrikeoutItem1.Id = 56;
            ToggleFontDoubleStrikeoutItem1.Name = "ToggleFontDoubleStrikeoutItem1";
            ToggleFontSuperscriptItem1.Id = 57;
            ToggleFontSuperscriptItem1.Name = "ToggleFontSuperscriptItem1";
            ToggleFontSubscriptItem1.Id = 58;
            ToggleFontSubscriptItem1.Name = "ToggleFontSubscriptItem1";
            ChangeFontColorItem1.Id = 59;
            ChangeFontColorItem1.Name = "ChangeFontColorItem1";
            ChangeFontBackColorItem1.Id = 60;
            ChangeFontBackColorItem1.Name = "ChangeFontBackColorItem1";
            ChangeTextCaseItem1.Id = 61;
            ChangeTextCaseItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(MakeTextUpperCaseItem1), new LinkPersistInfo(MakeTextLowerCaseItem1), new LinkPersistInfo(CapitalizeEachWordCaseItem1), new LinkPersistInfo(ToggleTextCaseItem1) });
            ChangeTextCaseItem1.Name = "ChangeTextCaseItem1";
            MakeTextUpperCaseItem1.Id = 62;
            MakeTextUpperCaseItem1.Name = "MakeTextUpperCaseItem1";
            MakeTextLowerCaseItem1.Id = 63;
            MakeTextLowerCaseItem1.Name = "MakeTextLowerCaseItem1";
            CapitalizeEachWordCaseItem1.Id = 64;
            CapitalizeEachWordCaseItem1.Name = "CapitalizeEachWordCaseItem1";
            ToggleTextCaseItem1.Id = 65;
            ToggleTextCaseItem1.Name = "ToggleTextCaseItem1";
            ClearFormattingItem1.Id = 66;
            ClearFormattingItem1.Name = "ClearFormattingItem1";
            ToggleBulletedListItem1.Id = 67;
            ToggleBulletedListItem1.Name = "ToggleBulletedListItem1";
            ToggleNumberingListItem1.Id = 68;
            ToggleNumberingListItem1.Name = "ToggleNumberingListItem1";
            ToggleMultiLevelListItem1.Id = 69;
            ToggleMultiLevelListItem1.Name = "ToggleMultiLevelListItem1";
            DecreaseIndentItem1.Id = 70;
            DecreaseIndentItem1.Name = "DecreaseIndentItem1";
            IncreaseIndentItem1.Id = 71;
            IncreaseIndentItem1.Name = "IncreaseIndentItem1";
            ToggleParagraphAlignmentLeftItem1.Id = 72;
            ToggleParagraphAlignmentLeftItem1.Name = "ToggleParagraphAlignmentLeftItem1";
            ToggleParagraphAlignmentCenterItem1.Id = 73;
            ToggleParagraphAlignmentCenterItem1.Name = "ToggleParagraphAlignmentCenterItem1";
            ToggleParagraphAlignmentRightItem1.Id = 74;
            ToggleParagraphAlignmentRightItem1.Name = "ToggleParagraphAlignmentRightItem1";
            ToggleParagraphAlignmentJustifyItem1.Id = 75;
            ToggleParagraphAlignmentJustifyItem1.Name = "ToggleParagraphAlignmentJustifyItem1";
            ToggleShowWhitespaceItem1.Id = 76;
            ToggleShowWhitespaceItem1.Name = "ToggleShowWhitespaceItem1";
            ChangeParagraphLineSpacingItem1.Id = 77;
            ChangeParagraphLineSpacingItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(SetSingleParagraphSpacingItem1), new LinkPersistInfo(SetSesquialteralParagraphSpacingItem1), new LinkPersistInfo(SetDoubleParagraphSpacingItem1), new LinkPersistInfo(ShowLineSpacingFormItem1), new LinkPersistInfo(AddSpacingBeforeParagraphItem1), new LinkPersistInfo(RemoveSpacingBeforeParagraphItem1), new LinkPersistInfo(AddSpacingAfterParagraphItem1), new LinkPersistInfo(RemoveSpacingAfterParagraphItem1) });
            ChangeParagraphLineSpacingItem1.Name = "ChangeParagraphLineSpacingItem1";
            SetSingleParagraphSpacingItem1.Id = 78;
            SetSingleParagraphSpacingItem1.Name = "SetSingleParagraphSpacingItem1";
            SetSesquialteralParagraphSpacingItem1.Id = 79;
            SetSesquialteralParagraphSpacingItem1.Name = "SetSesquialteralParagraphSpacingItem1";
            SetDoubleParagraphSpacingItem1.Id = 80;
            SetDoubleParagraphSpacingItem1.Name = "SetDoubleParagraphSpacingItem1";
            ShowLineSpacingFormItem1.Id = 81;
            ShowLineSpacingFormItem1.Name = "ShowLineSpacingFormItem1";
            AddSpacingBeforeParagraphItem1.Id = 82;
            AddSpacingBeforeParagraphItem1.Name = "AddSpacingBeforeParagraphItem1";
            RemoveSpacingBeforeParagraphItem1.Id = 83;
            RemoveSpacingBeforeParagraphItem1.Name = "RemoveSpacingBeforeParagraphItem1";
            AddSpacingAfterParagraphItem1.Id = 84;
            AddSpacingAfterParagraphItem1.Name = "AddSpacingAfterParagraphItem1";
            RemoveSpacingAfterParagraphItem1.Id = 85;
            RemoveSpacingAfterParagraphItem1.Name = "RemoveSpacingAfterParagraphItem1";
            ChangeParagraphBackColorItem1.Id = 86;
            ChangeParagraphBackColorItem1.Name = "ChangeParagraphBackColorItem1";
            ChangePageColorItem1.Id = 178;
            ChangePageColorItem1.Name = "ChangePageColorItem1";
            //
            // ClipboardRibbonPageGroup1
            //
            ClipboardRibbonPageGroup1.ItemLinks.Add(PasteItem1);
            ClipboardRibbonPageGroup1.ItemLinks.Add(CutItem1);
            ClipboardRibbonPageGroup1.ItemLinks.Add(CopyItem1);
            ClipboardRibbonPageGroup1.ItemLinks.Add(PasteSpecialItem1);
            ClipboardRibbonPageGroup1.Name = "ClipboardRibbonPageGroup1";
            ClipboardRibbonPageGroup1.ShowCaptionButtonMode = DevExpress.XtraBars.Commands.Ribbon.ShowCaptionButtonMode.Hide;
            ClipboardRibbonPageGroup1.Text = "";
            //
            // homeRibbonPageNotice
            //
            homeRibbonPageNotice.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroupNotice, ClipboardRibbonPageGroup1, FontRibbonPageGroup1, ParagraphRibbonPageGroup1, ribbonPageGroupNoticePage });
            homeRibbonPageNotice.Name = "homeRibbonPageNotice";
            reduceOperation1.Behavior = ReduceOperationBehavior.UntilAvailable;
            reduceOperation1.Group = null;
            reduceOperation1.ItemLinkIndex = 0;
            reduceOperation1.ItemLinksCount = 0;
            reduceOperation1.Operation = ReduceOperationType.LargeButtons;
            homeRibbonPageNotice.ReduceOperations.Add(reduceOperation1);
            homeRibbonPageNotice.Text = "#Notice";
            //
            // ribbonPageGroupNotice
            //
            ribbonPageGroupNotice.ItemLinks.Add(barButtonItemBlank);
            ribbonPageGroupNotice.ItemLinks.Add(barButtonItemDiscardChanges);
            ribbonPageGroupNotice.ItemLinks.Add(barButtonItemSaveNotice);
            ribbonPageGroupNotice.Name = "ribbonPageGroupNotice";
            ribbonPageGroupNotice.ShowCaptionButton = false;
            ribbonPageGroupNotice.Text = "#Notice";
            //
            // barButtonItemBlank
            //
            barButtonItemBlank.Caption = "#Blank";
            barButtonItemBlank.Glyph = Properties.Resources.Bitmap16x16_New;
            barButtonItemBlank.Id = 187;
            barButtonItemBlank.LargeGlyph = Properties.Resources.Bitmap32x32_New;
            barButtonItemBlank.Name = "barButtonItemBlank";
            barButtonItemBlank.ItemClick += BarButtonItemBlank_ItemClick;
            //
            // barButtonItemDiscardChanges
            //
            barButtonItemDiscardChanges.Caption = "#DiscardChanges";
            barButtonItemDiscardChanges.Glyph = Properties.Resources.Bitmap16x16_Convert;
            barButtonItemDiscardChanges.Id = 189;
            barButtonItemDiscardChanges.LargeGlyph = Properties.Resources.Bitmap32x32_Convert;
            barButtonItemDiscardChanges.Name = "barButtonItemDiscardChanges";
            barButtonItemDiscardChanges.ItemClick += BarButtonItemDiscardChanges_ItemClick;
            //
            // barButtonItemSaveNotice
            //
            barButtonItemSaveNotice.Caption = "#Save";
            barButtonItemSaveNotice.Glyph = Properties.Resources.Bitmap16x16_Save;
            barButtonItemSaveNotice.Id = 188;
            barButtonItemSaveNotice.ItemShortcut = new BarShortcut(Keys.S | Keys.Control);
            barButtonItemSaveNotice.LargeGlyph = Properties.Resources.Bitmap32x32_Save;
            barButtonItemSaveNotice.Name = "barButtonItemSaveNotice";
            barButtonItemSaveNotice.ItemClick += BarButtonItemSaveNotice_ItemClick;
            //
            // FontRibbonPageGroup1
            //
            FontRibbonPageGroup1.ItemLinks.Add(BarButtonGroup1);
            FontRibbonPageGroup1.ItemLinks.Add(BarButtonGroup2);
            FontRibbonPageGroup1.ItemLinks.Add(BarButtonGroup3);
            FontRibbonPageGroup1.ItemLinks.Add(ChangeTextCaseItem1);
            FontRibbonPageGroup1.ItemLinks.Add(ClearFormattingItem1);
            FontRibbonPageGroup1.Name = "FontRibbonPageGroup1";
            FontRibbonPageGroup1.ShowCaptionButtonMode = DevExpress.XtraBars.Commands.Ribbon.ShowCaptionButtonMode.Hide;
            FontRibbonPageGroup1.Text = "";
            //
            // BarButtonGroup1
            //
            BarButtonGroup1.Id = 36;
            BarButtonGroup1.ItemLinks.Add(ChangeFontNameItem1);
            BarButtonGroup1.ItemLinks.Add(ChangeFontSizeItem1);
            BarButtonGroup1.ItemLinks.Add(FontSizeIncreaseItem1);
            BarButtonGroup1.ItemLinks.Add(FontSizeDecreaseItem1);
            BarButtonGroup1.Name = "BarButtonGroup1";
            BarButtonGroup1.Tag = "{97BBE334-159B-44d9-A168-0411957565E8}";
            //
            // BarButtonGroup2
            //
            BarButtonGroup2.Id = 37;
            BarButtonGroup2.ItemLinks.Add(ToggleFontBoldItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontItalicItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontUnderlineItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontDoubleUnderlineItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontStrikeoutItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontDoubleStrikeoutItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontSuperscriptItem1);
            BarButtonGroup2.ItemLinks.Add(ToggleFontSubscriptItem1);
            BarButtonGroup2.Name = "BarButtonGroup2";
            BarButtonGroup2.Tag = "{433DA7F0-03E2-4650-9DB5-66DD92D16E39}";
            //
            // BarButtonGroup3
            //
            BarButtonGroup3.Id = 38;
            BarButtonGroup3.ItemLinks.Add(ChangeFontColorItem1);
            BarButtonGroup3.ItemLinks.Add(ChangeFontBackColorItem1);
            BarButtonGroup3.Name = "BarButtonGroup3";
            BarButtonGroup3.Tag = "{DF8C5334-EDE3-47c9-A42C-FE9A9247E180}";
            //
            // ParagraphRibbonPageGroup1
            //
            ParagraphRibbonPageGroup1.ItemLinks.Add(BarButtonGroup4);
            ParagraphRibbonPageGroup1.ItemLinks.Add(BarButtonGroup5);
            ParagraphRibbonPageGroup1.ItemLinks.Add(BarButtonGroup6);
            ParagraphRibbonPageGroup1.ItemLinks.Add(BarButtonGroup7);
            ParagraphRibbonPageGroup1.Name = "ParagraphRibbonPageGroup1";
            ParagraphRibbonPageGroup1.ShowCaptionButtonMode = DevExpress.XtraBars.Commands.Ribbon.ShowCaptionButtonMode.Hide;
            ParagraphRibbonPageGroup1.Text = "";
            //
            // BarButtonGroup4
            //
            BarButtonGroup4.Id = 39;
            BarButtonGroup4.ItemLinks.Add(ToggleBulletedListItem1);
            BarButtonGroup4.ItemLinks.Add(ToggleNumberingListItem1);
            BarButtonGroup4.ItemLinks.Add(ToggleMultiLevelListItem1);
            BarButtonGroup4.Name = "BarButtonGroup4";
            BarButtonGroup4.Tag = "{0B3A7A43-3079-4ce0-83A8-3789F5F6DC9F}";
            //
            // BarButtonGroup5
            //
            BarButtonGroup5.Id = 40;
            BarButtonGroup5.ItemLinks.Add(DecreaseIndentItem1);
            BarButtonGroup5.ItemLinks.Add(IncreaseIndentItem1);
            BarButtonGroup5.ItemLinks.Add(ToggleShowWhitespaceItem1);
            BarButtonGroup5.Name = "BarButtonGroup5";
            BarButtonGroup5.Tag = "{4747D5AB-2BEB-4ea6-9A1D-8E4FB36F1B40}";
            //
            // BarButtonGroup6
            //
            BarButtonGroup6.Id = 41;
            BarButtonGroup6.ItemLinks.Add(ToggleParagraphAlignmentLeftItem1);
            BarButtonGroup6.ItemLinks.Add(ToggleParagraphAlignmentCenterItem1);
            BarButtonGroup6.ItemLinks.Add(ToggleParagraphAlignmentRightItem1);
            BarButtonGroup6.ItemLinks.Add(ToggleParagraphAlignmentJustifyItem1);
            BarButtonGroup6.Name = "BarButtonGroup6";
            BarButtonGroup6.Tag = "{8E89E775-996E-49a0-AADA-DE338E34732E}";
            //
            // BarButtonGroup7
            //
            BarButtonGroup7.Id = 42;
            BarButtonGroup7.ItemLinks.Add(ChangeParagraphLineSpacingItem1);
            BarButtonGroup7.ItemLinks.Add(ChangeParagraphBackColorItem1);
            BarButtonGroup7.Name = "BarButtonGroup7";
            BarButtonGroup7.Tag = "{9A8DEAD8-3890-4857-A395-EC625FD02217}";
            //
            // ribbonPageGroupNoticePage
            //
            ribbonPageGroupNoticePage.ItemLinks.Add(ChangePageColorItem1);
            ribbonPageGroupNoticePage.ItemLinks.Add(barButtonItemMargins);
            ribbonPageGroupNoticePage.Name = "ribbonPageGroupNoticePage";
            ribbonPageGroupNoticePage.ShowCaptionButton = false;
            ribbonPageGroupNoticePage.Text = "#Page";
            //
            // barButtonItemMargins
            //
            barButtonItemMargins.ActAsDropDown = true;
            barButtonItemMargins.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItemMargins.Caption = "#Margins";
            barButtonItemMargins.DropDownControl = popupMenuMargins;
            barButtonItemMargins.Glyph = Properties.Resources.Bitmap16x16_PageMargins;
            barButtonItemMargins.Id = 121;
            barButtonItemMargins.LargeGlyph = Properties.Resources.Bitmap32x32_PageMargins;
            barButtonItemMargins.Name = "barButtonItemMargins";
            //
            // popupMenuMargins
            //
            popupMenuMargins.ItemLinks.Add(barButtonItemMarginNarrow);
            popupMenuMargins.ItemLinks.Add(barButtonItemMarginDefault);
            popupMenuMargins.ItemLinks.Add(barButtonItemMarginModerate);
            popupMenuMargins.ItemLinks.Add(barButtonItemMarginWide);
            popupMenuMargins.Name = "popupMenuMargins";
            popupMenuMargins.Ribbon = ribbonControlMenu;
            //
            // barButtonItemMarginNarrow
            //
            barButtonItemMarginNarrow.ButtonStyle = BarButtonStyle.Check;
            barButtonItemMarginNarrow.Caption = "#Narrow";
            barButtonItemMarginNarrow.Glyph = Properties.Resources.Bitmap16x16_MarginsNarrow;
            barButtonItemMarginNarrow.Id = 183;
            barButtonItemMarginNarrow.Name = "barButtonItemMarginNarrow";
            barButtonItemMarginNarrow.ItemClick += BarButtonItemMargin_ItemClick;
            //
            // barButtonItemMarginDefault
            //
            barButtonItemMarginDefault.ButtonStyle = BarButtonStyle.Check;
            barButtonItemMarginDefault.Caption = "#Default";
            barButtonItemMarginDefault.Glyph = Properties.Resources.Bitmap16x16_PageMargins;
            barButtonItemMarginDefault.Id = 182;
            barButtonItemMarginDefault.Name = "barButtonItemMarginDefault";
            barButtonItemMarginDefault.ItemClick += BarButtonItemMargin_ItemClick;
            //
            // barButtonItemMarginModerate
            //
            barButtonItemMarginModerate.ButtonStyle = BarButtonStyle.Check;
            barButtonItemMarginModerate.Caption = "#Moderate";
            barButtonItemMarginModerate.Glyph = Properties.Resources.Bitmap16x16_MarginsNormal;
            barButtonItemMarginModerate.Id = 184;
            barButtonItemMarginModerate.Name = "barButtonItemMarginModerate";
            barButtonItemMarginModerate.ItemClick += BarButtonItemMargin_ItemClick;
            //
            // barButtonItemMarginWide
            //
            barButtonItemMarginWide.ButtonStyle = BarButtonStyle.Check;
            barButtonItemMarginWide.Caption = "#Wide";
            barButtonItemMarginWide.Glyph = Properties.Resources.Bitmap16x16_MarginsWide;
            barButtonItemMarginWide.Id = 185;
            barButtonItemMarginWide.Name = "barButtonItemMarginWide";
            barButtonItemMarginWide.ItemClick += BarButtonItemMargin_ItemClick;
            //
            // Messages
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ClientSize = new System.Drawing.Size(1142, 538);
            Controls.Add(richEditExNotice);
            Controls.Add(splitContainerControlSplitter);
            Location = new System.Drawing.Point(0, 0);
            Name = "Messages";
            RibbonControlMerge += Me_RibbonControlMerge;
            RibbonSelectedPageChanged += Me_RibbonSelectedPageChanged;
            RibbonShortcutItemClick += Me_RibbonShortcutItemClick;
            Controls.SetChildIndex(splitContainerControlSplitter, 0);
            Controls.SetChildIndex(richEditExNotice, 0);
            Controls.SetChildIndex(ribbonControlMenu, 0);
            ((ISupportInitialize)ribbonControlMenu).EndInit();
            ((ISupportInitialize)splitContainerControlSplitter).EndInit();
            splitContainerControlSplitter.ResumeLayout(false);
            ((ISupportInitialize)gridEmployeesEmployees).EndInit();
            ((ISupportInitialize)GridViewEx1).EndInit();
            ((ISupportInitialize)gridMessagesMessages).EndInit();
            ((ISupportInitialize)GridViewEx2).EndInit();
            ((ISupportInitialize)richEditBarControllerNotice).EndInit();
            ((ISupportInitialize)RepositoryItemFontEdit1).EndInit();
            ((ISupportInitialize)RepositoryItemRichEditFontSizeEdit1).EndInit();
            ((ISupportInitialize)popupMenuMargins).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
