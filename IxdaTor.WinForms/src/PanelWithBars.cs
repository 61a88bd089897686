/*
 * Builds a reusable WinForms user control around a DevExpress BarManager, with a toolbar on top, a
 * status bar below and a fill panel for content. Callers add buttons, drop-down buttons and
 * button-edit items, which are appended to the toolbar in call order. Button shortcuts are kept in
 * a dictionary, so one flag can strip or restore them all at once. Group starts asked for through
 * the button and drop-down Add methods are stored and applied later, once the control's handle
 * exists. On load the control raises Localize and then calls an overridable image-loading hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Hosts barTop as a toolbar and barBottom as the manager's status bar around panelMain, which
    /// fills the remaining area. Toolbar items are added through the Add methods, and content
    /// through AddControl.
    /// </summary>
    public class PanelWithBars : UserControl, ILocalizable
    {
        /// <summary>
        /// Raised once per load through OnLocalize, before LoadImages runs.
        /// </summary>
        public event EventHandler     Localize;
        public static  bool            UltraFlatLookAndFeelStyle       { get; set; }
        private        IContainer      components                      = null;
        /// <summary>
        /// Backing field for BarButtonItemShortcutKeysEnabled; RefreshBarShortcutKeysEnabled reads
        /// it through the property.
        /// </summary>
        private        bool            _BarButtonItemShortcutKeysEnabled;
        /// <summary>
        /// Items whose first link gets BeginGroup in OnHandleCreated; each entry was already linked
        /// to barTop by AddItemLink.
        /// </summary>
        private readonly List<BarItem> BeginGroupItems;

        private        BarDockControl            barDockControlTop;
        private        BarDockControl            barDockControlBottom;
        private        BarDockControl            barDockControlLeft;
        private        BarDockControl            barDockControlRight;
        protected      Bar                       barTop;
        public         BarManager                barManagerMain;
        private        BarStaticItem             barStaticItemStatus;
        protected      Panel                     panelMain;
        private        BarAndDockingController   barAndDockingControllerMain;
        protected      Bar                       barBottom;

        public PanelWithBars()
        {
            InitializeComponent();

            // Called before the appearance settings below and before any Add call made on the
            // finished control.
            barManagerMain.ForceInitialize();

            barAndDockingControllerMain.AppearancesBar.Dock.BackColor             = SkinHelper.ControlColor;
            // Without UseBackColor the appearance ignores the BackColor set on the line above.
            barAndDockingControllerMain.AppearancesBar.Dock.Options.UseBackColor  = true;
            barAndDockingControllerMain.AppearancesBar.StatusBarAppearance.Normal.BackColor = SkinHelper.ControlColor;
            // Copies the flag set to true just above, so the status bar gets the same back color
            // as the dock area.
            barAndDockingControllerMain.AppearancesBar.StatusBarAppearance.Normal.Options.UseBackColor = barAndDockingControllerMain.AppearancesBar.Dock.Options.UseBackColor;
            barAndDockingControllerMain.LookAndFeel.Style                         = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            // Without this, the global default look and feel would override the UltraFlat style
            // set above.
            barAndDockingControllerMain.LookAndFeel.UseDefaultLookAndFeel         = false;

            // Both collections are created before the call below, because every set of
            // BarButtonItemShortcutKeysEnabled enumerates this dictionary.
            BarButtonItemShortcutKeys = new Dictionary<BarButtonItem, Keys>();
            BeginGroupItems           = new List<BarItem>();

            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        #region Properties

        /// <summary>
        /// Setting this at once strips or restores the shortcut of every button registered in
        /// BarButtonItemShortcutKeys.
        /// </summary>
        [DefaultValue(true)]
        public bool BarButtonItemShortcutKeysEnabled
        {
            get => _BarButtonItemShortcutKeysEnabled;

            set
            {
                _BarButtonItemShortcutKeysEnabled = value;
                RefreshBarShortcutKeysEnabled();
            }
        }

        /// <summary>
        /// Reads and writes barBottom.Visible directly, so no separate state is kept here.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowBottomBar
        {
            get => barBottom.Visible;
            set => barBottom.Visible = value;
        }

        [DefaultValue(true)]
        public bool ShowTopBar
        {
            get => barTop.Visible;
            set => barTop.Visible = value;
        }

		[DefaultValue(false)]
		public bool StatusAllowHtmlText
        {
            // DefaultBoolean.Default reads as false here, just like DefaultBoolean.False.
            get => barStaticItemStatus.AllowHtmlText == DefaultBoolean.True;

            set
            {
                // False is stored as DefaultBoolean.False rather than Default, so the getter and
                // setter agree.
                barStaticItemStatus.AllowHtmlText = value ? DefaultBoolean.True : DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Passes straight through to the status item; when StatusAllowHtmlText is true the caption
        /// is rendered as HTML.
        /// </summary>
        public string StatusCaption
        {
            get => barStaticItemStatus.Caption;

            set
            {
                barStaticItemStatus.Caption = value;
            }
        }

        /// <summary>
        /// Passes straight through to the status item's Glyph.
        /// </summary>
        public System.Drawing.Image StatusGlymp
        {
            get => barStaticItemStatus.Glyph;
            set => barStaticItemStatus.Glyph = value;
        }

        /// <summary>
        /// Keeps each button's shortcut even while it is removed from the button, so it can be
        /// restored when shortcuts are enabled again.
        /// </summary>
        private IDictionary<BarButtonItem, Keys> BarButtonItemShortcutKeys { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Each shorter overload forwards to the four-argument overload with no handler, no
        /// shortcut and no group start where omitted.
        /// </summary>
        public BarButtonItem AddBarButtonItem(System.Drawing.Image glymp)
        {
            return AddBarButtonItem(glymp, default(ItemClickEventHandler));
        }

        public BarButtonItem AddBarButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler)
        {
            return AddBarButtonItem(glymp, clickEventHandler, default(Keys?), false);
        }

        public BarButtonItem AddBarButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler, Keys? shortcutKey)
        {
            return AddBarButtonItem(glymp, clickEventHandler, shortcutKey, false);
        }

        public BarButtonItem AddBarButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler, bool beginGroup)
        {
            return AddBarButtonItem(glymp, clickEventHandler, default(Keys?), beginGroup);
        }

        /// <summary>
        /// Example: passing Keys.F5 with beginGroup true registers the button under F5, sets its
        /// shortcut if shortcuts are enabled, appends it to barTop and queues it for a group start.
        /// </summary>
        public BarButtonItem AddBarButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler, Keys? shortcutKey, bool beginGroup)
        {
            var barButtonItem = new BarButtonItem
            {
                CausesValidation = true,
                Glyph            = glymp,
                PaintStyle       = BarItemPaintStyle.CaptionGlyph
            };
            // Each call creates a new item, so Add never meets a duplicate key.
            if (shortcutKey != null)
            {
                // The cast is safe because null was ruled out just above.
                BarButtonItemShortcutKeys.Add(barButtonItem, (Keys)shortcutKey);
            }
            // Reapplies the enabled state to every registered button, so the new one gets its
            // shortcut only while shortcut keys are enabled.
            RefreshBarShortcutKeysEnabled();

            // With a null handler the button has no click handler; the caller can still attach one
            // to the returned item.
            if (clickEventHandler != null)
            {
                barButtonItem.ItemClick += clickEventHandler;
            }

            // Linking comes after the shortcut setup, so the item reaches the toolbar already
            // configured.
            AddItemLink(barButtonItem, beginGroup);
            return barButtonItem;
        }

        public void AddControl(Control control)
        {
            // Content goes into panelMain, which is docked to fill the space left by the bar dock
            // controls.
            panelMain.Controls.Add(control);
        }

        public BarButtonItem AddDropDownButtonItem(System.Drawing.Image glymp, PopupMenu popupMenu)
        {
            return AddDropDownButtonItem(glymp, default(ItemClickEventHandler), popupMenu, false);
        }

        public BarButtonItem AddDropDownButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler, PopupMenu popupMenu)
        {
            return AddDropDownButtonItem(glymp, clickEventHandler, popupMenu, false);
        }

        public BarButtonItem AddDropDownButtonItem(System.Drawing.Image glymp, ItemClickEventHandler clickEventHandler, PopupMenu popupMenu, bool beginGroup)
        {
            // No shortcut is passed, so drop-down buttons are never affected by
            // BarButtonItemShortcutKeysEnabled.
            var barButtonItem = AddBarButtonItem(glymp, clickEventHandler, default(Keys?), beginGroup);
            // Together these three settings make the button show popupMenu as its drop-down.
            barButtonItem.ActAsDropDown   = true;
            barButtonItem.ButtonStyle     = BarButtonStyle.DropDown;
            barButtonItem.DropDownControl = popupMenu;
            return barButtonItem;
        }

        /// <summary>
        /// Forwards with beginGroup false.
        /// </summary>
        public BarEditItem AddRepositoryItemButtonEdit(System.Drawing.Image glymp, BarShortcut itemShortcut, IEnumerable<ButtonPredefines> buttons)
        {
            return AddRepositoryItemButtonEdit(glymp, itemShortcut, buttons, false);
        }

        public BarEditItem AddRepositoryItemButtonEdit(System.Drawing.Image glymp, BarShortcut itemShortcut, IEnumerable<ButtonPredefines> buttons, bool beginGroup)
        {
            // Checked before anything is created, so a null sequence adds nothing to the toolbar.
            if (buttons == null)
            {
                throw new ArgumentNullException(nameof(buttons));
            }

            var repositoryItemButtonEdit = new RepositoryItemButtonEdit
            {
                AutoHeight = false
            };

            // The shortcut is set directly and not registered in the shortcut dictionary, so
            // BarButtonItemShortcutKeysEnabled never switches it off. beginGroup also goes
            // straight to the link instead of through BeginGroupItems.
            var barEditItem = new BarEditItem
            {
                Edit       = repositoryItemButtonEdit,
                Glyph      = glymp,
                ItemShortcut = itemShortcut,
                PaintStyle = BarItemPaintStyle.CaptionGlyph,
                Width      = 250
            };

            // Removes the editor's default button so only the requested buttons appear. An empty
            // sequence leaves the editor with no buttons.
            repositoryItemButtonEdit.Buttons.Clear();

            // Buttons are added in sequence order, one EditorButton per entry, duplicates
            // included.
            foreach (var buttonPredefine in buttons)
            {
                repositoryItemButtonEdit.Buttons.Add(new EditorButton(buttonPredefine));
            }

            // On an empty toolbar, the manager's links are created before this first link is added
            // directly.
            if (barTop.ItemLinks.Count == 0)
            {
                barManagerMain.ForceLinkCreate();
            }
            barTop.ItemLinks.Add(barEditItem, beginGroup);
            return barEditItem;
        }

        /// <summary>
        /// Called from OnLoad after the Localize event has been raised.
        /// </summary>
        protected virtual void LoadImages()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The base call runs first so the handle is complete before the group flags are queued.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (Parent.IsHandleCreated)
            {
                // BeginGroup flags are applied only here. They are posted to the parent's message
                // queue, so they run after the current handle creation finishes. Only the first
                // link of each item is marked, and if the parent has no handle yet, the flags are
                // never set.
                Parent.BeginInvoke(new Action(() =>
                                              {
                                                  foreach (var beginGroupItemse
                                                      in BeginGroupItems)
                                                  {
                                                      // Links[0] exists for every entry, since AddItemLink
                                                      // adds the link before adding the item to this list.
                                                      beginGroupItemse.Links[0].BeginGroup = true;
                                                  }
                                              }));
            }
        }

        /// <summary>
        /// The base call raises the Load event, so Load handlers run before Localize handlers and
        /// LoadImages.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Localize handlers run synchronously on the control's thread, before LoadImages.
            Invoke(new Action(() => OnLocalize(EventArgs.Empty)));
            LoadImages();
        }

        protected virtual void OnLocalize(EventArgs e)
        {
            // With no subscribers this does nothing.
            Localize?.Invoke(this, e);
        }

        /// <summary>
        /// components owns barManagerMain and barAndDockingControllerMain, which were created with
        /// it, so disposing it disposes both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Items are appended to the end of barTop, so they appear in the order the Add methods
        /// were called.
        /// </summary>
        private void AddItemLink(BarItem item, bool beginGroup)
        {
            barTop.ItemLinks.Add(item);
            // Only remembered here; the flag is set later in OnHandleCreated, because the link is
            // added without it.
            if (beginGroup)
            {
                BeginGroupItems.Add(item);
            }
        }

        /// <summary>
        /// Sets a shortcut only when it differs from the stored one. Example: a button stored with
        /// F5 loses its shortcut when the flag is false, and gets a new BarShortcut(F5) when it
        /// turns true, because a null shortcut's Key never equals F5.
        /// </summary>
        private void RefreshBarShortcutKeysEnabled()
        {
            foreach (var barButtonItem in BarButtonItemShortcutKeys.Keys)
            {
                if (!BarButtonItemShortcutKeysEnabled)
                {
                    if (barButtonItem.ItemShortcut != null)
                    {
                        barButtonItem.ItemShortcut = null;
                    }
                }
                else if (barButtonItem.ItemShortcut?.Key != BarButtonItemShortcutKeys[barButtonItem])
                {
                    barButtonItem.ItemShortcut = new BarShortcut(BarButtonItemShortcutKeys[barButtonItem]);
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// panelMain is added to Controls first and barDockControlTop last. WinForms docks the
        /// last-added control first, so the bar dock controls take their edges and panelMain fills
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components                  = new Container();
            barManagerMain              = new BarManager(components);
            barTop                      = new Bar();
            barBottom                   = new Bar();
            barStaticItemStatus         = new BarStaticItem();
            barAndDockingControllerMain = new BarAndDockingController(components);
            barDockControlTop           = new BarDockControl();
            barDockControlBottom        = new BarDockControl();
            barDockControlLeft          = new BarDockControl();
            barDockControlRight         = new BarDockControl();
            panelMain                   = new Panel();
            ((ISupportInitialize)barManagerMain).BeginInit();
            ((ISupportInitialize)barAndDockingControllerMain).BeginInit();
            SuspendLayout();
            //
            // barManagerMain
            //
            barManagerMain.Bars.AddRange(new[] { barTop, barBottom });
            barManagerMain.Controller = barAndDockingControllerMain;
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.Form = this;
            barManagerMain.Items.AddRange(new BarItem[] { barStaticItemStatus });
            barManagerMain.MaxItemId = 5;
            barManagerMain.StatusBar = barBottom;
            //
            // barTop
            //
            barTop.BarName                            = "Custom 2";
            barTop.DockCol                            = 0;
            barTop.DockRow                            = 0;
            barTop.DockStyle                          = BarDockStyle.Top;
            barTop.OptionsBar.AllowCollapse           = true;
            barTop.OptionsBar.AllowQuickCustomization = false;
            barTop.OptionsBar.DisableCustomization    = true;
            barTop.OptionsBar.DrawBorder              = false;
            barTop.OptionsBar.UseWholeRow             = true;
            barTop.Text                               = "Custom 2";
            //
            // barBottom
            //
            barBottom.BarName      = "Custom 3";
            barBottom.CanDockStyle = BarCanDockStyle.Bottom;
            barBottom.DockCol      = 0;
            barBottom.DockRow      = 0;
            barBottom.DockStyle    = BarDockStyle.Bottom;
            barBottom.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(barStaticItemStatus) });
            barBottom.OptionsBar.AllowQuickCustomization = false;
            barBottom.OptionsBar.DrawDragBorder          = false;
            barBottom.OptionsBar.UseWholeRow             = true;
            barBottom.Text                               = "Custom 3";
            //
            // barStaticItemStatus
            //
            barStaticItemStatus.AutoSize      = BarStaticItemSize.Spring;
            barStaticItemStatus.Border        = BorderStyles.NoBorder;
            barStaticItemStatus.Caption       = "￼";
            barStaticItemStatus.Id            = 4;
            barStaticItemStatus.Name          = "barStaticItemStatus";
            barStaticItemStatus.PaintStyle    = BarItemPaintStyle.CaptionGlyph;
            barStaticItemStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            barStaticItemStatus.Width         = 32;
            //
            // barAndDockingControllerMain
            //
            barAndDockingControllerMain.PropertiesBar.AllowLinkLighting     = false;
            barAndDockingControllerMain.PropertiesBar.DefaultGlyphSize      = new System.Drawing.Size(16, 16);
            barAndDockingControllerMain.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock             = DockStyle.Top;
            barDockControlTop.Location         = new System.Drawing.Point(0, 0);
            barDockControlTop.Size             = new System.Drawing.Size(400, 29);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock             = DockStyle.Bottom;
            barDockControlBottom.Location         = new System.Drawing.Point(0, 375);
            barDockControlBottom.Size             = new System.Drawing.Size(400, 25);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock             = DockStyle.Left;
            barDockControlLeft.Location         = new System.Drawing.Point(0, 29);
            barDockControlLeft.Size             = new System.Drawing.Size(0, 346);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock             = DockStyle.Right;
            barDockControlRight.Location         = new System.Drawing.Point(400, 29);
            barDockControlRight.Size             = new System.Drawing.Size(0, 346);
            //
            // panelMain
            //
            panelMain.Dock     = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 29);
            panelMain.Name     = "panelMain";
            panelMain.Padding  = new Padding(0, 1, 0, 1);
            panelMain.Size     = new System.Drawing.Size(400, 346);
            panelMain.TabIndex = 4;
            //
            // PanelWithBars
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            Controls.Add(panelMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "PanelWithBars";
            Size = new System.Drawing.Size(400, 400);
            ((ISupportInitialize)barManagerMain).EndInit();
            ((ISupportInitialize)barAndDockingControllerMain).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
