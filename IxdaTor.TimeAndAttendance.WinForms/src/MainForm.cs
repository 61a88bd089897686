/*
 * Runs the application shell: on first show it loops until a database connects or the user
 * cancels, then asks for a user and starts the mobile synchronizer. Opening another database from
 * the menu goes CloseMdiChildren, Connect, then LogIn, and stops early if a child won't close or
 * the connection fails. EnableItems sets the menus from the user's View rights and the connection
 * state, and runs again whenever the active child, the current user or the connection changes.
 * IsClosing is shared by OnFormClosing, CloseMdiChildren, BeginInvokeIfOpen and ShowWelcome, so
 * nothing is queued and Welcome isn't reopened while children close. Handlers of Ws and the
 * synchronizer move themselves to the UI thread with InvokeEx and are detached in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The main window: an MDI container whose ribbon takes in the ribbons of its children, with
    /// the program menu docked at the left and the database, settings and help commands in the
    /// application menu. Once shown it connects to the default database and asks for the user.
    /// </summary>
    public class MainForm : FormBase
    {
        private IContainer components;
        internal RibbonControl ribbonControlMain;
        internal ApplicationMenu applicationMenuMain;
        internal BarSubItem barSubItemDatabase;
        internal BarButtonItem barButtonItemOpen;
        internal BarButtonItem barButtonItemNew;
        internal BarButtonItem barButtonItemDemo;
        internal BarButtonItem barButtonItemConvert;
        internal BarButtonItem barButtonItemSettings;
        internal BarButtonItem barButtonItemService;
        internal BarButtonItem barButtonItemDirectQuery;
        internal BarButtonItem barButtonItemProductKeys;
        internal BarButtonItem barButtonItemHelp;
        internal BarSubItem barSubItemStandaloneTimeClockManuals;
        internal BarButtonItem barButtonItemRemoteSupport;
        internal BarButtonItem barButtonItemTimeClock;
        internal ProgramMenu programMenu;

        /// <summary>
        /// Set once the window starts closing, so that closing children does not bring Welcome
        /// back.
        /// </summary>
        private bool IsClosing;

        public MainForm()
        {
            InitializeComponent();

            // Help is wired after InitializeComponent because the bar items it receives are
            // created there.
            Help.InitializeHelp(new BarItem[] { barButtonItemHelp });
            Help.InitializeStandaloneTimeClocksHelp(barSubItemStandaloneTimeClockManuals);
            Help.InitializeRemoteSupport(new BarItem[] { barButtonItemRemoteSupport });

            // These three handlers are removed again in Dispose, so the events no longer reach a
            // disposed form.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            Ws.CurrentUserChanged += Ws_CurrentUserChanged;
            MobileClientServerSynchronizer.GotResult += MobileClientServerSynchronizer_GotResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
                Ws.CurrentUserChanged -= Ws_CurrentUserChanged;
                MobileClientServerSynchronizer.GotResult -= MobileClientServerSynchronizer_GotResult;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();

            // The title is the product name and is not passed through Local.
            Text = Product.Name;
            barSubItemDatabase.Caption = Local.GetString("Base de datos");
            barButtonItemOpen.Caption = Local.GetString("Abrir");
            barButtonItemNew.Caption = Local.GetString("Nueva");
            barButtonItemDemo.Caption = Local.GetString("Demostración");
            barButtonItemConvert.Caption = Local.GetString("Convertir base de datos");
            barButtonItemSettings.Caption = Local.GetString("Configuración");
            barButtonItemService.Caption = Local.GetString("Servicio");
            barButtonItemDirectQuery.Caption = Local.GetString("Consulta directa");
            barButtonItemProductKeys.Caption = Local.GetString("Licenciamiento");
            barButtonItemHelp.Caption = Local.GetString("Ayuda");
            barSubItemStandaloneTimeClockManuals.Caption = Local.GetString("Manuales de relojes checadores");
            barButtonItemRemoteSupport.Caption = Local.GetString("Soporte remoto");
            barButtonItemTimeClock.Caption = Local.GetString("Reloj checador");
        }

        protected override void LoadImages()
        {
            base.LoadImages();

            Icon = AppIcon.Icon;
            ribbonControlMain.ApplicationIcon = Bitmap32x32.ProductIcon;
            barSubItemDatabase.Glyph = Bitmap16x16.Database;
            barButtonItemOpen.Glyph = Bitmap16x16.Open;
            barButtonItemNew.Glyph = Bitmap16x16.New;
            barButtonItemDemo.Glyph = Bitmap16x16.Gift;
            barButtonItemConvert.Glyph = Bitmap16x16.DatabaseGo;
            barButtonItemSettings.Glyph = Bitmap16x16.GearIn;
            barButtonItemService.Glyph = Bitmap16x16.ServerConfiguration;
            barButtonItemDirectQuery.Glyph = Bitmap16x16.Table;
            barButtonItemProductKeys.Glyph = Bitmap16x16.LicenseKey;
            barButtonItemHelp.Glyph = Bitmap16x16.Reading;
            barSubItemStandaloneTimeClockManuals.Glyph = Bitmap16x16.Reading;
            barButtonItemRemoteSupport.Glyph = Bitmap16x16.Laptop;
            barButtonItemTimeClock.Glyph = Bitmap16x16.Time;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The default database first; when it cannot be opened the user picks an existing one
            // or creates one, until one opens or the user gives up.
            var connectionParameters = ConnectionParameters.Default;
            // A null parameter set skips Connect and asks again, so the loop ends only with a
            // connected database or with Cancel.
            while (connectionParameters == null || !Connect(connectionParameters))
            {
                var answer = MsgBox.AskYesNoOrCancel(this, Local.GetString("¿Desea abrir una base de datos existente?\n\nElija No para crear una base de datos nueva."));
                if (answer == DialogResult.Cancel)
                {
                    Close();
                    return;
                }
                // Yes picks an existing file and No creates a new one; either dialog's result is
                // tried on the next pass of the loop.
                connectionParameters = answer == DialogResult.Yes ?
                    DatabaseInterface.AskForExistingFile(this) :
                    DatabaseInterface.AskForNewFile(this);
            }

            // On a failed login LogIn has already disconnected, so the window closes with no
            // database open.
            if (!LogIn())
            {
                Close();
                return;
            }

            // Reached only with a database open and a user logged in; both early returns above
            // skip it.
            MobileClientServerSynchronizer.Init();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Set before the base call so the children closing with the window find it true:
            // BeginInvokeIfOpen queues nothing and ShowWelcome opens nothing.
            IsClosing = true;
            base.OnFormClosing(e);
            // If any handler cancelled, the flag goes back to false so queued menu updates and
            // Welcome work again.
            IsClosing = !e.Cancel;
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);

            BeginInvokeIfOpen(MdiChildrenChanged);
        }

        /// <summary>
        /// Runs the action once the events of the moment are over, e.g. once a closing child has
        /// left MdiChildren; nothing runs after the window started closing.
        /// </summary>
        private void BeginInvokeIfOpen(Action action)
        {
            // BeginInvoke throws when the window has no handle yet, hence the IsHandleCreated
            // check.
            if (!IsClosing && IsHandleCreated)
            {
                BeginInvoke(action);
            }
        }

        /// <summary>
        /// The menu item of the active child is bold.
        /// </summary>
        private void MdiChildrenChanged()
        {
            // With no active child, or a child with no association (the ?. below), the bold mark
            // is cleared through ProgramMenuItem.Null.
            var association = ActiveMdiChild == null ? null : WindowAssociation.GetFirstByFormType(ActiveMdiChild.GetType());
            programMenu.SetBold(association?.MainMenuItemKind ?? ProgramMenuItem.Null);
            EnableItems();
        }

        private static bool CanView(Type formType)
        {
            var association = WindowAssociation.GetFirstByFormType(formType);
            // The && stops before the permissions are read when nobody is logged in; otherwise the
            // association's property name picks which rights of the user must include View.
            return Ws.IsCurrentUserLoggedIn && Ws.CurrentUser.GetPermissions(association.UserPermissionsPropertyName).HasFlag(UserPermissions.View);
        }

        private static bool CanView(ProgramMenuItem itemKind)
        {
            var association = WindowAssociation.GetFirstByItemKind(itemKind);
            return Ws.IsCurrentUserLoggedIn && Ws.CurrentUser.GetPermissions(association.UserPermissionsPropertyName).HasFlag(UserPermissions.View);
        }

        /// <summary>
        /// Closes every child; false if one of them refused to close. The menu is refreshed at
        /// once and nothing is queued, since another database is opened next: queued work would
        /// run while Ws switches the connection, which it takes for a lost one.
        /// </summary>
        private bool CloseMdiChildren()
        {
            // The flag stops MenuChild_FormClosed from queuing a refresh or a Welcome for each
            // child closed here; it is cleared right after the loop.
            IsClosing = true;
            // MdiChildren returns an array, so closing children during the loop does not change
            // the collection being walked.
            foreach (var child in MdiChildren)
            {
                child.Close();
            }
            IsClosing = false;
            MdiChildrenChanged();
            // A child shown with Show is disposed when it closes, so an undisposed child is one
            // that cancelled its close and makes the result false.
            return !MdiChildren.Any(o => !o.IsDisposed);
        }

        /// <summary>
        /// Connects to the database and, when it is another than the default, offers to make it
        /// the default.
        /// </summary>
        private bool Connect(ConnectionParameters connectionParameters)
        {
            // Any result other than Success counts as failure.
            if (DatabaseInterface.ConnectToDatabase(this, connectionParameters) != ConnectToDatabaseResult.Success)
            {
                // A database the licences don't allow stays closed.
                DatabaseInterface.Disconnect();
                return false;
            }

            DatabaseInterface.SaveConnectionParametersInConfigIni(this, connectionParameters, false);
            return true;
        }

        /// <summary>
        /// Items of the program menu and of the application menu are enabled by the rights of the
        /// current user; menu windows also need the data they work on, which is not asked while
        /// the connection is lost or being reconnected.
        /// </summary>
        private void EnableItems()
        {
            // Read once before the loop, so every menu item is judged on the same connection
            // state.
            var validConnection = Ws.EnsureValidConnection();
            foreach (ProgramMenuItem itemKind in Enum.GetValues(typeof(ProgramMenuItem)))
            {
                var item = programMenu.GetItemByProgramMenuItem(itemKind);
                // Enum values without an item in the menu come back null and are skipped.
                if (item != null)
                {
                    // An item needs all three: the View right, a valid connection and a database
                    // complete enough for that item.
                    item.Enabled = CanView(itemKind) && validConnection && programMenu.CanBeEnabledAccordingToDatabaseCompleteness(itemKind);
                }
            }

            // Items in the application menu depend only on rights, not on the connection.
            barButtonItemSettings.Enabled = CanView(typeof(SettingsEditor));
            barButtonItemService.Enabled = CanView(typeof(ServiceSettings));
            barButtonItemDirectQuery.Enabled = CanView(typeof(DirectQuery));
        }

        /// <summary>
        /// Asks for the user of the open database, then shows Welcome and, for a demo or an empty
        /// database, the demo information or the quick start guide. Without a user the database
        /// is closed again.
        /// </summary>
        private bool LogIn()
        {
            // If the user cancels, the database is closed and the menus are refreshed so that
            // nothing stays enabled for a user who never logged in.
            if (!WinForms.LogIn.AskCredentials(this))
            {
                DatabaseInterface.Disconnect();
                EnableItems();
                return false;
            }

            // The menus are enabled before Welcome opens, so they match the new user.
            EnableItems();
            ShowWelcome();

            if (Ws.SystemTable.Demo)
            {
                DemoInfo.ShowModal(this, AppType.Administrator);
            }

            Help.TryShowQuickStartIfEmptyDatabase();
            return true;
        }

        private void OpenDatabase(ConnectionParameters connectionParameters)
        {
            // A null parameter set or a child that refuses to close leaves the current database
            // and its windows as they were.
            if (connectionParameters == null || !CloseMdiChildren())
            {
                return;
            }

            if (Connect(connectionParameters))
            {
                // The result is ignored, since LogIn already disconnects and refreshes the menus
                // when it fails.
                LogIn();
            }
            else
            {
                // A start page queued while the connection was being made belongs to the closed database.
                CloseMdiChildren();
                // Refreshed after the second close, so the items reflect the closed connection.
                EnableItems();
            }
        }

        private void ShowWelcome()
        {
            // Welcome opens only when no child is open, so calls made while a menu window remains
            // do nothing.
            if (!IsClosing && Ws.IsCurrentUserLoggedIn && MdiChildren.Length == 0)
            {
                // Welcome gets no FormClosed handler, so closing it does not queue another
                // Welcome.
                new Welcome { MdiParent = this, WindowState = FormWindowState.Maximized }.Show();
            }
        }

        private void BarButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenDatabase(DatabaseInterface.AskForExistingFile(this));
        }

        private void BarButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenDatabase(DatabaseInterface.AskForNewFile(this));
        }

        /// <summary>
        /// Opens the demo database of the data folder; when there is none yet a new Demo.ta2 is
        /// created there (and the folder with it) and filled with the demo data.
        /// </summary>
        private void BarButtonItemDemo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(CustomPath.DefaultDataDirectory);
            var path = Path.Combine(CustomPath.DefaultDataDirectory, "Demo.ta2");
            // An existing file opens as is; otherwise AutoCreateOption.DatabaseAndSchema lets the
            // database and its schema be created on connection.
            OpenDatabase(File.Exists(path) ?
                new ConnectionParameters(path) :
                new ConnectionParameters(path, AutoCreateOption.DatabaseAndSchema));
        }

        private void BarButtonItemConvert_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The converter is shown modally and disposed when its dialog closes.
            using (var converter = new TA1Converter())
            {
                converter.ShowDialog(this);
            }
        }

        private void BarButtonItemSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            SettingsEditor.ShowModal(this);
        }

        private void BarButtonItemService_ItemClick(object sender, ItemClickEventArgs e)
        {
            ServiceSettings.ShowModal(this);
        }

        private void BarButtonItemDirectQuery_ItemClick(object sender, ItemClickEventArgs e)
        {
            DirectQuery.ShowModal(this);
        }

        private void BarButtonItemProductKeys_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProductKeys.ShowModal(this);
        }

        private void BarButtonItemRemoteSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoteSupport.OpenRemoteSupport(this);
        }

        private void BarButtonItemTimeClock_ItemClick(object sender, ItemClickEventArgs e)
        {
            TimeClock.Open(this);
        }

        /// <summary>
        /// Opens the window of the item as a child, one of each type: an open one is brought to
        /// the front. Users without the View right of the window get nothing.
        /// </summary>
        private void ProgramMenu_ItemClicked(object sender, ProgramMenuItemEventArgs e)
        {
            var association = WindowAssociation.GetFirstByItemKind(e.ProgramMenuItem);
            // Users without the View right get no window, even if the menu item was left enabled.
            if (!CanView(e.ProgramMenuItem))
            {
                return;
            }

            // Matched by exact runtime type, so the same window is never opened twice.
            var child = MdiChildren.FirstOrDefault(o => o.GetType() == association.FormType);
            if (child == null)
            {
                // The form type needs a public parameterless constructor for CreateInstance.
                child = (Form)Activator.CreateInstance(association.FormType);
                child.MdiParent = this;
                // Only windows opened from the menu get this handler, which is what brings Welcome
                // back after the last one closes.
                child.FormClosed += MenuChild_FormClosed;
                child.Show();
            }
            else
            {
                child.Activate();
            }
        }

        /// <summary>
        /// After the last window of the menu has closed, Welcome takes its place.
        /// </summary>
        private void MenuChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Queued so it runs after the closing child has left MdiChildren, when ShowWelcome's
            // count can reach zero.
            BeginInvokeIfOpen(() =>
            {
                MdiChildrenChanged();
                ShowWelcome();
            });
        }

        private void MobileClientServerSynchronizer_GotResult(object sender, ClientServerSyncEventArgs e)
        {
            if (InvokeRequired)
            {
                // Calls itself again on the UI thread, and the return keeps the body from running
                // on the calling thread as well.
                this.InvokeEx(() => MobileClientServerSynchronizer_GotResult(sender, e));
                return;
            }

            // A reset (no result and no error) hides the alert as a success does.
            programMenu.MobileErrorAlertVisible = e.Exception != null || e.ClientServerSync?.IsError == true;
        }

        private void Ws_CurrentUserChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.InvokeEx(() => Ws_CurrentUserChanged(sender, e));
                return;
            }

            EnableItems();
        }

        /// <summary>
        /// A lost connection is retried while the user asks for it; a closed one is reported. The
        /// children close themselves on either. The menu is refreshed once Ws is done reconnecting
        /// or disconnecting, not on the lost session.
        /// </summary>
        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            if (InvokeRequired)
            {
                this.InvokeEx(() => Ws_ConnectionStatusChanged(sender, e));
                return;
            }

            // TryReconnect has a value only when Ws is waiting for an answer; a lost connection
            // without one goes straight to the menu refresh.
            if (e.ConnectionStatus == ConnectionStatuses.ConnectionLost && e.TryReconnect.HasValue)
            {
                // The user's answer is written back into the event args, where Ws takes it as
                // whether to try again.
                e.TryReconnect = MsgBox.RetryCancel(this, Local.GetString("Se perdió la conexión con la base de datos \"{0}\"."), e.URI);
            }
            else if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Terminated))
            {
                // Terminated is tested as a flag, so any status that includes it shows this alert.
                MsgBox.Alert(this, Local.GetString("Se cerró la conexión con la base de datos \"{0}\"."), e.URI);
            }

            // Queued so the menus are set after Ws has finished reconnecting or disconnecting, not
            // while the session is lost.
            BeginInvokeIfOpen(EnableItems);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControlMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenuMain = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barSubItemDatabase = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDemo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConvert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemService = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDirectQuery = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemProductKeys = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemStandaloneTimeClockManuals = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemRemoteSupport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTimeClock = new DevExpress.XtraBars.BarButtonItem();
            this.programMenu = new IxdaTor.TimeAndAttendance.WinForms.ProgramMenu();
            this.ribbonControlMain.BeginInit();
            this.applicationMenuMain.BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMain
            // 
            this.ribbonControlMain.ApplicationButtonDropDownControl = this.applicationMenuMain;
            this.ribbonControlMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barSubItemDatabase, this.barButtonItemOpen, this.barButtonItemNew, this.barButtonItemDemo, this.barButtonItemConvert, this.barButtonItemSettings, this.barButtonItemService, this.barButtonItemDirectQuery, this.barButtonItemProductKeys, this.barButtonItemHelp, this.barSubItemStandaloneTimeClockManuals, this.barButtonItemRemoteSupport, this.barButtonItemTimeClock });
            this.ribbonControlMain.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlMain.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbonControlMain.Name = "ribbonControlMain";
            this.ribbonControlMain.Size = new System.Drawing.Size(1008, 116);
            this.ribbonControlMain.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // applicationMenuMain
            // 
            this.applicationMenuMain.ItemLinks.Add(this.barSubItemDatabase);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemConvert);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemSettings, true);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemService);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemDirectQuery);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemProductKeys);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemHelp, true);
            this.applicationMenuMain.ItemLinks.Add(this.barSubItemStandaloneTimeClockManuals);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemRemoteSupport);
            this.applicationMenuMain.ItemLinks.Add(this.barButtonItemTimeClock, true);
            this.applicationMenuMain.Name = "applicationMenuMain";
            this.applicationMenuMain.Ribbon = this.ribbonControlMain;
            // 
            // barSubItemDatabase
            // 
            this.barSubItemDatabase.ItemLinks.Add(this.barButtonItemOpen);
            this.barSubItemDatabase.ItemLinks.Add(this.barButtonItemNew);
            this.barSubItemDatabase.ItemLinks.Add(this.barButtonItemDemo);
            this.barSubItemDatabase.Name = "barSubItemDatabase";
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemOpen_ItemClick);
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNew_ItemClick);
            this.barButtonItemDemo.Name = "barButtonItemDemo";
            this.barButtonItemDemo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDemo_ItemClick);
            this.barButtonItemConvert.Name = "barButtonItemConvert";
            this.barButtonItemConvert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemConvert_ItemClick);
            this.barButtonItemSettings.Name = "barButtonItemSettings";
            this.barButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSettings_ItemClick);
            this.barButtonItemService.Name = "barButtonItemService";
            this.barButtonItemService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemService_ItemClick);
            this.barButtonItemDirectQuery.Name = "barButtonItemDirectQuery";
            this.barButtonItemDirectQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDirectQuery_ItemClick);
            this.barButtonItemProductKeys.Name = "barButtonItemProductKeys";
            this.barButtonItemProductKeys.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemProductKeys_ItemClick);
            this.barButtonItemHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.barButtonItemHelp.Name = "barButtonItemHelp";
            this.barSubItemStandaloneTimeClockManuals.Name = "barSubItemStandaloneTimeClockManuals";
            this.barButtonItemRemoteSupport.Name = "barButtonItemRemoteSupport";
            this.barButtonItemRemoteSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRemoteSupport_ItemClick);
            this.barButtonItemTimeClock.Name = "barButtonItemTimeClock";
            this.barButtonItemTimeClock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemTimeClock_ItemClick);
            // 
            // programMenu
            // 
            this.programMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.programMenu.Location = new System.Drawing.Point(0, 116);
            this.programMenu.Name = "programMenu";
            this.programMenu.Size = new System.Drawing.Size(200, 613);
            this.programMenu.TabIndex = 1;
            this.programMenu.ItemClicked += new System.EventHandler<IxdaTor.TimeAndAttendance.WinForms.ProgramMenuItemEventArgs>(this.ProgramMenu_ItemClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.programMenu);
            this.Controls.Add(this.ribbonControlMain);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ribbonControlMain.EndInit();
            this.applicationMenuMain.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
