/*
 * Provides a base child window that carries its own ribbon, with a Copy/Print/Save export group
 * and a right-docked help panel, and joins that ribbon to the MDI parent's single ribbon when it
 * loads. Button clicks and main-ribbon events go through private handlers into protected virtual
 * On methods, which raise the public events. Page events are passed on only by the child whose
 * ribbon is merged at that moment. Two static events, connection status and transaction rollback,
 * are subscribed in the constructor and removed in Dispose: a disconnection closes the form and a
 * rollback calls Reload. A help panel visibility change on one child is copied to every open
 * child, and the parent's layout is suspended in OnFormClosed and resumed in OnHandleDestroyed.
 */
using ConceptCave.WaitCursor;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Properties;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Base window for child screens. It owns the export ribbon group and the shared help panel,
    /// merges into the parent ribbon, closes on disconnection and reloads after a rollback.
    /// </summary>
    public class MDIChild : HelpableForm
    {
        /// <summary>
        /// Owns the dock manager and the print popup menu, which are created with it, and is
        /// disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Manages the help panel. Its StartSizing handler cancels every sizing attempt.
        /// </summary>
        internal DockManager dockManagerDocker;

        /// <summary>
        /// The form's own ribbon. It is compared with the main ribbon's MergedRibbon to tell
        /// whether this child is the active one, and it becomes the main ribbon when there is no
        /// MDI parent.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlMenu;

        /// <summary>
        /// Its text follows the form's caption through OnTextChanged.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;

        /// <summary>
        /// Other MDIChild instances read and write this field directly to keep help visibility the
        /// same on all open screens.
        /// </summary>
        private DockPanel dockPanelHelp;

        private ControlContainer controlContainerHelp;

        /// <summary>
        /// A read-only rich-text viewer that fills the help panel's container.
        /// </summary>
        internal HelpViewer helpViewerHelp;

        /// <summary>
        /// The drop-down of the Print button, holding Preview, Page Setup and the inner Print
        /// entry.
        /// </summary>
        private PopupMenu popupMenuPrint;

        private BarButtonItem barButtonItemPrintPreview;

        protected BarButtonItem barButtonItemCopy;

        protected BarButtonItem barButtonItemPrint;

        protected BarButtonItem barButtonItemSave;

        private BarButtonItem barButtonItemPageSetup;

        protected RibbonPageGroup ribbonPageGroupExport;

        protected Panel panelMainContainer;

        /// <summary>
        /// Shares the Print button's click handler, so either one raises PrintItemClick.
        /// </summary>
        private BarButtonItem barButtonItemInnerPrint;

        /// <summary>
        /// Stays null until OnLoad runs, which is why Dispose checks it before removing the ribbon
        /// handlers.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl MainRibbonControl { get; private set; }

        /// <summary>
        /// The getter reports true only when the visibility is exactly Always, so any other state
        /// reads as false.
        /// </summary>
        [DefaultValue(false)]
        public bool PageSetupItemVisible
        {
            get
            {
                return barButtonItemPageSetup.Visibility == BarItemVisibility.Always;
            }
            set
            {
                barButtonItemPageSetup.Visibility = value.ToBarItemVisibility();
            }
        }

        [DefaultValue(true)]
        public bool PrintPreviewItemVisible
        {
            get
            {
                return barButtonItemPrintPreview.Visibility == BarItemVisibility.Always;
            }
            set
            {
                barButtonItemPrintPreview.Visibility = value.ToBarItemVisibility();
            }
        }

        /// <summary>
        /// Turning the group off disables Copy, Print and Save together for derived screens.
        /// </summary>
        protected bool RibbonPageGroupExportEnabled
        {
            get
            {
                return ribbonPageGroupExport.Enabled;
            }
            set
            {
                ribbonPageGroupExport.Enabled = value;
            }
        }

        protected bool RibbonPageGroupExportVisible
        {
            get
            {
                return ribbonPageGroupExport.Visible;
            }
            set
            {
                ribbonPageGroupExport.Visible = value;
            }
        }

        /// <summary>
        /// Hook for derived screens. The base does nothing.
        /// </summary>
        public virtual void RefreshEnableds()
        {
        }

        /// <summary>
        /// Hook for derived screens, called after a transaction rollback. An exception thrown from
        /// it closes the form.
        /// </summary>
        public virtual void Reload()
        {
        }

        /// <summary>
        /// Each item-click event is raised by its matching protected On method, with the sender
        /// passed on unchanged from the bar item's click.
        /// </summary>
        public event ItemClickEventHandler CopyItemClick;

        public event ItemClickEventHandler PageSetupItemClick;

        public event ItemClickEventHandler PrintItemClick;

        public event ItemClickEventHandler PrintPreviewItemClick;

        /// <summary>
        /// The ribbon events below are raised with this form as the sender, unlike the item-click
        /// events.
        /// </summary>
        public event RibbonMergeEventHandler RibbonControlMerge;

        public event EventHandler RibbonSelectedPageChanged;

        public event RibbonPageChangingEventHandler RibbonSelectedPageChanging;

        /// <summary>
        /// Raised for shortcuts from the main ribbon's manager, and also from this form's own
        /// ribbon while it is merged.
        /// </summary>
        public event ShortcutItemClickEventHandler RibbonShortcutItemClick;

        public event ItemClickEventHandler SaveItemClick;

        /// <summary>
        /// The group must not be null. The new button is linked into it and returned, so the caller
        /// can keep a reference.
        /// </summary>
        protected static BarButtonItem AddButton(RibbonPageGroup ribbonPageGroup, string caption, Image glymp, Image largeGlymp, ItemClickEventHandler itemClickEventHandler)
        {
            if (ribbonPageGroup == null)
            {
                throw new ArgumentNullException("ribbonPageGroup");
            }
            BarButtonItem barButtonItem = new BarButtonItem
            {
                Caption = caption,
                Glyph = glymp,
                LargeGlyph = largeGlymp
            };
            BarButtonItem barButtonItem1 = barButtonItem;
            // A null handler adds nothing, and the button then has no click action.
            barButtonItem1.ItemClick += itemClickEventHandler;
            ribbonPageGroup.ItemLinks.Add(barButtonItem1);
            return barButtonItem1;
        }

        /// <summary>
        /// After removal, a page that held three groups accepts indexes 0 to 2.
        /// </summary>
        protected static void MoveGroup(RibbonPageGroup ribbonPageGroup, int index)
        {
            if (ribbonPageGroup == null)
            {
                throw new ArgumentNullException("ribbonPageGroup");
            }
            // Remove comes first, so the index counts positions after removal. Moving to 0 puts
            // the group first on its page.
            // The page is kept first: a group taken off its page no longer names it.
            var page = ribbonPageGroup.Page;
            page.Groups.Remove(ribbonPageGroup);
            page.Groups.Insert(index, ribbonPageGroup);
        }

        /// <summary>
        /// The static service event would otherwise hold a reference to the closed form. The ribbon
        /// handlers are removed for the same reason.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the dock manager and popup menu created on this container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                Ws.ConnectionStatusChanged -= new EventHandler<ConnectionStatusEventArgs>(this.Ws_ConnectionStatusChanged);
                ExplicitTransaction.RolledBack -= new EventHandler(this.ExplicitTransaction_RolledBack);
            }
            if (disposing && this.MainRibbonControl != null)
            {
                this.MainRibbonControl.Manager.ShortcutItemClick -= new ShortcutItemClickEventHandler(this.Ribbon_ShortcutItemClick);
                this.MainRibbonControl.Merge -= new RibbonMergeEventHandler(this.MainRibbonControl_Merge);
                this.MainRibbonControl.SelectedPageChanged -= new EventHandler(this.MainRibbonControl_SelectedPageChanged);
                this.MainRibbonControl.SelectedPageChanging -= new RibbonPageChangingEventHandler(this.MainRibbonControl_SelectedPageChanging);
                this.MainRibbonControl.UnMerge -= new RibbonMergeEventHandler(this.MainRibbonControl_UnMerge);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base reports no type, and derived screens override it.
        /// </summary>
        protected virtual Type GetEditObjectType()
        {
            return null;
        }

        /// <summary>
        /// Sets each caption from a Local lookup, replacing the captions given in
        /// InitializeComponent.
        /// </summary>
        protected override void Localize()
        {
            this.dockPanelHelp.Text = Local.GetString("Ayuda");
            this.ribbonPageGroupExport.Text = Local.GetString("Exportar");
            this.barButtonItemCopy.Caption = Local.GetString("Copiar");
            // The Print drop-down button and the Print entry in its popup share one caption.
            this.barButtonItemInnerPrint.Caption = this.barButtonItemPrint.Caption = Local.GetString("Imprimir");
            this.barButtonItemPrintPreview.Caption = Local.GetString("Vista previa");
            this.barButtonItemPageSetup.Caption = Local.GetString("Configurar página");
            this.barButtonItemSave.Caption = Local.GetString("Guardar como");
        }

        /// <summary>
        /// Works on whichever page holds the export group at the time of the call.
        /// </summary>
        protected void MoveExportPageGroup(int index)
        {
            MDIChild.MoveGroup(this.ribbonPageGroupExport, index);
        }

        /// <summary>
        /// Derived screens override these to act on the click themselves. Calling the base keeps
        /// outside subscribers notified.
        /// </summary>
        protected virtual void OnCopyItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.CopyItemClick != null)
            {
                this.CopyItemClick(sender, e);
            }
        }

        /// <summary>
        /// Suspends the parent's layout while this child tears down. OnHandleDestroyed resumes it,
        /// and the two calls must stay paired.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Skipped when Runtime.IsRunning is false or the form has no MDI parent. The same test
            // guards the resume in OnHandleDestroyed.
            if (Runtime.IsRunning() && base.MdiParent != null)
            {
                base.MdiParent.SuspendLayout();
            }
        }

        /// <summary>
        /// Balances the SuspendLayout in OnFormClosed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (Runtime.IsRunning() && base.MdiParent != null)
            {
                base.MdiParent.ResumeLayout();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Form mdiParent = base.MdiParent;
            // The parent's single ribbon becomes the merge target. With no MDI parent the form's
            // own ribbon stands in. SingleOrDefault throws if the parent holds more than one
            // RibbonControl.
            RibbonControl ribbonControl = (mdiParent != null ? mdiParent.GetControls<RibbonControl>().SingleOrDefault<RibbonControl>() : null) ?? this.ribbonControlMenu;
            this.MainRibbonControl = ribbonControl;
            // These handlers go on the shared main ribbon, so every open child receives its
            // events. Dispose removes the same five.
            this.MainRibbonControl.Merge += new RibbonMergeEventHandler(this.MainRibbonControl_Merge);
            this.MainRibbonControl.SelectedPageChanged += new EventHandler(this.MainRibbonControl_SelectedPageChanged);
            this.MainRibbonControl.SelectedPageChanging += new RibbonPageChangingEventHandler(this.MainRibbonControl_SelectedPageChanging);
            this.MainRibbonControl.UnMerge += new RibbonMergeEventHandler(this.MainRibbonControl_UnMerge);
            // This one covers the main ribbon's own shortcuts. Merged ribbons are handled in the
            // merge handler.
            this.MainRibbonControl.Manager.ShortcutItemClick += new ShortcutItemClickEventHandler(this.Ribbon_ShortcutItemClick);
            // When a child of another type is already open, the help panel copies the first open
            // child's state so every screen shows it alike.
            if (Application.OpenForms.OfType<MDIChild>().Any<MDIChild>((MDIChild f) => !f.GetType().Equals(this.GetType())))
            {
                // The state is copied from the first MDIChild in OpenForms order, which need not
                // be the child of another type found by Any.
                this.dockPanelHelp.Visibility = Application.OpenForms.OfType<MDIChild>().First<MDIChild>().dockPanelHelp.Visibility;
            }
            else
            {
                // On a first screen, or among children of one type only, width decides. A
                // 1280-pixel screen gets AutoHide, a 1920-pixel one gets Visible.
                this.dockPanelHelp.Visibility = (base.Screen.Bounds.Width <= 1280 ? DockVisibility.AutoHide : DockVisibility.Visible);
            }
            // Runs after the choice above, so the configuration switch always wins.
            if (ConfigIni.HideHelpPanel)
            {
                this.dockPanelHelp.Visibility = DockVisibility.Hidden;
            }
            // Each child opens maximized inside the parent.
            base.WindowState = FormWindowState.Maximized;
            // Lets the maximize and merge paint before the derived screen goes on loading. It is
            // skipped outside the running application.
            if (Runtime.IsRunning())
            {
                Application.DoEvents();
            }
        }

        protected virtual void OnPageSetupItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.PageSetupItemClick != null)
            {
                this.PageSetupItemClick(sender, e);
            }
        }

        protected virtual void OnPrintItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.PrintItemClick != null)
            {
                this.PrintItemClick(sender, e);
            }
        }

        protected virtual void OnPrintPreviewItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.PrintPreviewItemClick != null)
            {
                this.PrintPreviewItemClick(sender, e);
            }
        }

        protected virtual void OnRibbonControlMerge(RibbonMergeEventArgs e)
        {
            if (this.RibbonControlMerge != null)
            {
                this.RibbonControlMerge(this, e);
            }
        }

        protected virtual void OnRibbonSelectedPageChanged(EventArgs e)
        {
            if (this.RibbonSelectedPageChanged != null)
            {
                this.RibbonSelectedPageChanged(this, e);
            }
        }

        protected virtual void OnRibbonSelectedPageChanging(RibbonPageChangingEventArgs e)
        {
            if (this.RibbonSelectedPageChanging != null)
            {
                this.RibbonSelectedPageChanging(this, e);
            }
        }

        protected virtual void OnSaveItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SaveItemClick != null)
            {
                this.SaveItemClick(sender, e);
            }
        }

        /// <summary>
        /// The home ribbon page always shows the form's caption. It is set before the base call, so
        /// TextChanged subscribers already see the new page text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            this.ribbonPageHome.Text = base.Text;
            base.OnTextChanged(e);
        }

        private void BarButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnCopyItemClick(sender, e);
        }

        private void BarButtonItemPageSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnPageSetupItemClick(sender, e);
        }

        private void BarButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnPrintItemClick(sender, e);
        }

        private void BarButtonItemPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnPrintPreviewItemClick(sender, e);
        }

        private void BarButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OnSaveItemClick(sender, e);
        }

        /// <summary>
        /// Cancelling every sizing start keeps the user from resizing the docked help panel.
        /// </summary>
        private void DockManagerDocker_StartSizing(object sender, StartSizingEventArgs e)
        {
            e.Cancel = true;
        }

        private void DockPanelHelp_Expanded(object sender, DockPanelEventArgs e)
        {
            // Focus is queued through BeginInvokeEx rather than set inside the Expanded handler.
            this.BeginInvokeEx(() => this.dockPanelHelp.Focus());
        }

        /// <summary>
        /// Pushes this panel's state to every open child, this one included. Hiding or showing help
        /// on one screen thus applies to all.
        /// </summary>
        private void DockPanelHelp_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // The state is read from this panel on each pass, so every child ends with the value
            // that started the change.
            foreach (MDIChild openForm in Application.OpenForms.OfType<MDIChild>())
            {
                openForm.dockPanelHelp.Visibility = this.dockPanelHelp.Visibility;
            }
        }

        /// <summary>
        /// Raised for any rolled-back transaction, not just this form's. BeginInvoke needs a window
        /// handle, so forms without one are skipped.
        /// </summary>
        private void ExplicitTransaction_RolledBack(object sender, EventArgs e)
        {
            // No handle means the form has not been shown or has already been destroyed, so there
            // is nothing to reload.
            if (base.IsHandleCreated)
            {
                this.BeginInvokeEx(() => {
                    // If Reload throws, the form closes rather than show data the rollback undid.
                    if (!Tryer.Try(() => this.Reload()))
                    {
                        base.Close();
                    }
                });
            }
        }

        private void MainRibbonControl_Merge(object sender, RibbonMergeEventArgs e)
        {
            // Shortcuts of the merged ribbon go through its own manager, so the handler is
            // attached here and detached on unmerge.
            if (this.ribbonControlMenu.Equals(e.MergedChild))
            {
                e.MergedChild.Manager.ShortcutItemClick += new ShortcutItemClickEventHandler(this.Ribbon_ShortcutItemClick);
            }
            // Subscribers are told of every merge on the main ribbon, including those of other
            // children's ribbons. Only the shortcut subscription above is limited to this form's
            // ribbon.
            this.OnRibbonControlMerge(e);
        }

        private void MainRibbonControl_SelectedPageChanged(object sender, EventArgs e)
        {
            // Every open child subscribes to the same main ribbon. Only the child whose ribbon is
            // merged right now passes the event on.
            if (Runtime.IsRunning() && this.ribbonControlMenu.Equals(this.MainRibbonControl.MergedRibbon))
            {
                this.OnRibbonSelectedPageChanged(e);
            }
        }

        private void MainRibbonControl_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            // Same filter as the changed event, so only the active child can react to the change.
            if (Runtime.IsRunning() && this.ribbonControlMenu.Equals(this.MainRibbonControl.MergedRibbon))
            {
                this.OnRibbonSelectedPageChanging(e);
            }
        }

        private void MainRibbonControl_UnMerge(object sender, RibbonMergeEventArgs e)
        {
            // Pairs with the subscription made on merge, so repeated merges add no duplicate
            // handlers.
            e.MergedChild.Manager.ShortcutItemClick -= new ShortcutItemClickEventHandler(this.Ribbon_ShortcutItemClick);
        }

        private void Ribbon_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // Subscribers receive the manager as the sender, not this form.
            if (this.RibbonShortcutItemClick != null)
            {
                this.RibbonShortcutItemClick(sender, e);
            }
        }

        /// <summary>
        /// The status is a flag set, and any value with the Disconnected bit closes the form.
        /// </summary>
        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
            {
                // The event may come from a worker thread. Close must run on the form's UI thread.
                if (base.InvokeRequired)
                {
                    // The return keeps Close from also running on the calling thread after the
                    // marshalled call.
                    this.InvokeEx(() => base.Close());
                    return;
                }
                base.Close();
            }
        }

        /// <summary>
        /// Builds one home page with the export group of Copy, a drop-down Print and Save, a
        /// right-docked help panel with floating and the close button off, and a fill panel for the
        /// screen's content. The Print button and the inner Print entry share one handler. The
        /// order of Controls.Add decides the docking order of the fill panel, the help panel and
        /// the ribbon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dockManagerDocker = new DockManager(this.components);
            this.dockPanelHelp = new DockPanel();
            this.controlContainerHelp = new ControlContainer();
            this.helpViewerHelp = new HelpViewer();
            this.ribbonControlMenu = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemCopy = new BarButtonItem();
            this.barButtonItemPrint = new BarButtonItem();
            this.popupMenuPrint = new PopupMenu(this.components);
            this.barButtonItemPrintPreview = new BarButtonItem();
            this.barButtonItemPageSetup = new BarButtonItem();
            this.barButtonItemSave = new BarButtonItem();
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupExport = new RibbonPageGroup();
            this.panelMainContainer = new Panel();
            this.barButtonItemInnerPrint = new BarButtonItem();
            this.dockManagerDocker.BeginInit();
            this.dockPanelHelp.SuspendLayout();
            this.controlContainerHelp.SuspendLayout();
            this.ribbonControlMenu.BeginInit();
            this.popupMenuPrint.BeginInit();
            base.SuspendLayout();
            this.dockManagerDocker.DockingOptions.FloatOnDblClick = false;
            this.dockManagerDocker.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManagerDocker.DockingOptions.ShowCloseButton = false;
            this.dockManagerDocker.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;
            this.dockManagerDocker.Form = this;
            this.dockManagerDocker.RootPanels.AddRange(new DockPanel[] { this.dockPanelHelp });
            this.dockManagerDocker.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
            this.dockManagerDocker.StartSizing += new StartSizingEventHandler(this.DockManagerDocker_StartSizing);
            this.dockPanelHelp.Controls.Add(this.controlContainerHelp);
            this.dockPanelHelp.Dock = DockingStyle.Right;
            this.dockPanelHelp.ID = new Guid("0b775a83-a1fb-4516-97dd-554ff52b2964");
            this.dockPanelHelp.Image = Resources.Bitmap16x16_Index;
            this.dockPanelHelp.Location = new Point(584, 117);
            this.dockPanelHelp.Name = "dockPanelHelp";
            this.dockPanelHelp.OriginalSize = new Size(200, 200);
            this.dockPanelHelp.Size = new Size(200, 444);
            this.dockPanelHelp.Text = "￼ ";
            this.dockPanelHelp.VisibilityChanged += new VisibilityChangedEventHandler(this.DockPanelHelp_VisibilityChanged);
            this.dockPanelHelp.Expanded += new DockPanelEventHandler(this.DockPanelHelp_Expanded);
            this.controlContainerHelp.Controls.Add(this.helpViewerHelp);
            this.controlContainerHelp.Location = new Point(4, 23);
            this.controlContainerHelp.Name = "controlContainerHelp";
            this.controlContainerHelp.Size = new Size(192, 417);
            this.controlContainerHelp.TabIndex = 0;
            this.helpViewerHelp.ActiveViewPadding = new Padding(10, 0, 8, 4);
            this.helpViewerHelp.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.helpViewerHelp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpViewerHelp.Dock = DockStyle.Fill;
            this.helpViewerHelp.EnableToolTips = true;
            this.helpViewerHelp.Location = new Point(0, 0);
            this.helpViewerHelp.MaxAllowedImagesPixels = 0UL;
            this.helpViewerHelp.MenuManager = this.ribbonControlMenu;
            this.helpViewerHelp.Name = "helpViewerHelp";
            this.helpViewerHelp.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.helpViewerHelp.ReadOnly = true;
            this.helpViewerHelp.ShowCaretInReadOnly = false;
            this.helpViewerHelp.Size = new Size(192, 417);
            this.helpViewerHelp.TabIndex = 4;
            this.helpViewerHelp.TabStop = false;
            this.helpViewerHelp.Views.SimpleView.Padding = new Padding(10, 0, 8, 4);
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new BarItem[] { this.ribbonControlMenu.ExpandCollapseItem, this.barButtonItemCopy, this.barButtonItemPrint, this.barButtonItemSave, this.barButtonItemPrintPreview, this.barButtonItemPageSetup, this.barButtonItemInnerPrint });
            this.ribbonControlMenu.Location = new Point(0, 0);
            this.ribbonControlMenu.MaxItemId = 2;
            this.ribbonControlMenu.Name = "ribbonControlMenu";
            this.ribbonControlMenu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPageHome });
            this.ribbonControlMenu.Size = new Size(784, 117);
            this.ribbonControlMenu.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            this.barButtonItemCopy.Glyph = Resources.Bitmap16x16_Copy;
            this.barButtonItemCopy.Id = 32;
            this.barButtonItemCopy.LargeGlyph = Resources.Bitmap32x32_Copy;
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.RibbonStyle = RibbonItemStyles.All;
            this.barButtonItemCopy.ItemClick += new ItemClickEventHandler(this.BarButtonItemCopy_ItemClick);
            this.barButtonItemPrint.ButtonStyle = BarButtonStyle.DropDown;
            this.barButtonItemPrint.DropDownControl = this.popupMenuPrint;
            this.barButtonItemPrint.Glyph = Resources.Bitmap16x16_Print;
            this.barButtonItemPrint.Id = 33;
            this.barButtonItemPrint.LargeGlyph = Resources.Bitmap32x32_Print;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.ItemClick += new ItemClickEventHandler(this.BarButtonItemPrint_ItemClick);
            this.popupMenuPrint.ItemLinks.Add(this.barButtonItemPrintPreview);
            this.popupMenuPrint.ItemLinks.Add(this.barButtonItemPageSetup);
            this.popupMenuPrint.ItemLinks.Add(this.barButtonItemInnerPrint);
            this.popupMenuPrint.Name = "popupMenuPrint";
            this.popupMenuPrint.Ribbon = this.ribbonControlMenu;
            this.barButtonItemPrintPreview.Caption = "￼";
            this.barButtonItemPrintPreview.Glyph = Resources.Bitmap16x16_Preview;
            this.barButtonItemPrintPreview.Id = 35;
            this.barButtonItemPrintPreview.Name = "barButtonItemPrintPreview";
            this.barButtonItemPrintPreview.ItemClick += new ItemClickEventHandler(this.BarButtonItemPrintPreview_ItemClick);
            this.barButtonItemPageSetup.Caption = "￼";
            this.barButtonItemPageSetup.Glyph = Resources.Bitmap16x16_PageSetup;
            this.barButtonItemPageSetup.Id = 36;
            this.barButtonItemPageSetup.Name = "barButtonItemPageSetup";
            this.barButtonItemPageSetup.ItemClick += new ItemClickEventHandler(this.BarButtonItemPageSetup_ItemClick);
            this.barButtonItemSave.Glyph = Resources.Bitmap16x16_Save;
            this.barButtonItemSave.Id = 34;
            this.barButtonItemSave.LargeGlyph = Resources.Bitmap32x32_Save;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new ItemClickEventHandler(this.BarButtonItemSave_ItemClick);
            this.ribbonPageHome.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroupExport });
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "￼";
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemCopy);
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemSave);
            this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            this.ribbonPageGroupExport.ShowCaptionButton = false;
            this.panelMainContainer.Dock = DockStyle.Fill;
            this.panelMainContainer.Location = new Point(0, 117);
            this.panelMainContainer.Name = "panelMainContainer";
            this.panelMainContainer.Size = new Size(584, 444);
            this.panelMainContainer.TabIndex = 2;
            this.barButtonItemInnerPrint.Caption = "￼";
            this.barButtonItemInnerPrint.Glyph = Resources.Bitmap16x16_Print;
            this.barButtonItemInnerPrint.Id = 1;
            this.barButtonItemInnerPrint.Name = "barButtonItemInnerPrint";
            this.barButtonItemInnerPrint.ItemClick += new ItemClickEventHandler(this.BarButtonItemPrint_ItemClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new System.Drawing.Size(784, 561);
            base.Controls.Add(this.panelMainContainer);
            base.Controls.Add(this.dockPanelHelp);
            base.Controls.Add(this.ribbonControlMenu);
            base.Location = new System.Drawing.Point(0, 0);
            base.Name = "MDIChild";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.dockManagerDocker.EndInit();
            this.dockPanelHelp.ResumeLayout(false);
            this.controlContainerHelp.ResumeLayout(false);
            this.ribbonControlMenu.EndInit();
            this.popupMenuPrint.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Subscribes to the two static events that Dispose removes. Until a form is disposed,
        /// those events keep a reference to it.
        /// </summary>
        public MDIChild()
        {
            this.InitializeComponent();
            SkinApplier.ApplyMainContainerPadding(this.panelMainContainer);
            Ws.ConnectionStatusChanged += new EventHandler<ConnectionStatusEventArgs>(this.Ws_ConnectionStatusChanged);
            // This skin gets one extra pixel at top and bottom.
            if (SkinHelper.CurrentSkin.Name == "Visual Studio 2013 Light")
            {
                base.Padding = base.Padding.SetTop(1).SetBottom(1);
            }
            this.DoubleBuffered = true;
            ExplicitTransaction.RolledBack += new EventHandler(this.ExplicitTransaction_RolledBack);
            MethodBase currentMethod = MethodBase.GetCurrentMethod();
            this.SetDefaultValueToProperties(currentMethod);
        }
    }
}
