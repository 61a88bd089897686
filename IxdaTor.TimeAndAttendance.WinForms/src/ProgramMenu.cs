/*
 * A navigation pane with Settings, Management and Reports groups, in which each item's Tag holds
 * its ProgramMenuItem, so that lookup, bolding and click routing all work from that enum value. On
 * Load, the pane hides items whose product feature is off, attaches one click handler to every
 * item, sorts each group's links by caption and starts the update check. A click raises
 * ItemClicked only after Ws.EnsureValidConnection succeeds.
 * CanBeEnabledAccordingToDatabaseCompleteness answers, per item, whether the stored data allows
 * it, and records each answer so the completeness alert stays up while any answer is false.
 */
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class ProgramMenu : UserControlEx, IDigitalRightsAware
    {

        #region fields

        /// <summary>
        /// Last answer per item. The alert reads every stored value, so an item once found blocked
        /// keeps the alert visible until a later check for that same item returns true.
        /// </summary>
        private readonly Dictionary<ProgramMenuItem, bool> CanBeEnabledAccordingToDatabaseCompletenessCache = new Dictionary<ProgramMenuItem, bool>();

        /// <summary>
        /// Static, so it is shared by all instances. Null means the time-clock employee query must
        /// run again, which lets a burst of checks within one idle cycle share a single query.
        /// </summary>
        private static bool? AnyTimeClockEnabledEmployeesCache;

        #endregion

        #region Constructors


        public ProgramMenu()
        {
            InitializeComponent();
            // Every item in Items needs a tag, because GetItemByProgramMenuItem, SetBold and
            // Item_LinkClicked unbox Tag to ProgramMenuItem, and a null tag would throw there.
            navBarItemBranches.Tag = ProgramMenuItem.Branches;
            navBarItemCompanies.Tag = ProgramMenuItem.Companies;
            navBarItemDocuments.Tag = ProgramMenuItem.DocumentReports;
            navBarItemEmployees.Tag = ProgramMenuItem.Employees;
            navBarItemEvents.Tag = ProgramMenuItem.Events;
            navBarItemStandaloneTimeClocks.Tag = ProgramMenuItem.StandaloneTimeClocks;
            navBarItemInsOuts.Tag = ProgramMenuItem.InsOuts;
            navBarItemMessages.Tag = ProgramMenuItem.Messages;
            navBarItemNonWorkingDays.Tag = ProgramMenuItem.NonWorkingDays;
            navBarItemPermissions.Tag = ProgramMenuItem.Permissions;
            navBarItemPolicies.Tag = ProgramMenuItem.Policies;
            navBarItemSchedules.Tag = ProgramMenuItem.Schedules;
            navBarItemSorters.Tag = ProgramMenuItem.Sorters;
            navBarItemSpreadsheets.Tag = ProgramMenuItem.Spreadsheets;
            navBarItemTimeCards.Tag = ProgramMenuItem.TimeCards;
            navBarItemUsers.Tag = ProgramMenuItem.Users;
            this.SetDefaultValueToProperties(System.Reflection.MethodBase.GetCurrentMethod());

            // Dropping the cached employee answer on any connection status change makes the next
            // completeness check query again.
            Ws.ConnectionStatusChanged += (sender, e) => AnyTimeClockEnabledEmployeesCache = default(bool?);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The default of false matches the designer, which starts mobileErrorAlert hidden.
        /// </summary>
        [DefaultValue(false)]
        public bool MobileErrorAlertVisible
        {
            get { return mobileErrorAlert.Visible; }
            set { mobileErrorAlert.Visible = value; }
        }

        #endregion

        #region Events: ItemClicked

        public event EventHandler<ProgramMenuItemEventArgs> ItemClicked;

        #endregion

        #region methods

        /// <summary>
        /// Employees needs at least one schedule; the eight listed report and management items need
        /// at least one time-clock enabled employee; every other item passes. Example: with
        /// schedules but no enabled employees, Employees gives true and TimeCards gives false, and
        /// the false one shows the alert.
        /// </summary>
        public bool CanBeEnabledAccordingToDatabaseCompleteness(ProgramMenuItem itemKind)
        {
            if (!AnyTimeClockEnabledEmployeesCache.HasValue)
            {
                // The query runs only when the cache is empty, and the next line empties it again
                // after the current idle.
                AnyTimeClockEnabledEmployeesCache = Ws.GetTimeClockEnabledEmployees().Any();
                Idle.ExecuteOnNextIdle(() => AnyTimeClockEnabledEmployeesCache = default(bool?));
            }

            // Items that no case matches keep this true, so they never raise the alert.
            var result = true;

            switch (itemKind)
            {
                case ProgramMenuItem.Employees:
                    result = Ws.Session.Any<DbSchedule>();
                    break;
                case ProgramMenuItem.DocumentReports:
                case ProgramMenuItem.Messages:
                case ProgramMenuItem.InsOuts:
                case ProgramMenuItem.Events:
                case ProgramMenuItem.TimeCards:
                case ProgramMenuItem.Spreadsheets:
                case ProgramMenuItem.Permissions:
                case ProgramMenuItem.StandaloneTimeClocks:
                    result = AnyTimeClockEnabledEmployeesCache.Value;
                    break;
                default:
                    break;
            }

            CanBeEnabledAccordingToDatabaseCompletenessCache[itemKind] = result;
            completenessAlert.Visible = CanBeEnabledAccordingToDatabaseCompletenessCache.Values.Any(o => !o);
            return result;
        }

        public void EnforceDigitalRights()
        {
            // Only these six items depend on product features. The rest keep whatever visibility
            // they already have.
            GetItemByProgramMenuItem(ProgramMenuItem.Branches).Visible = ProductFeature.Branch;
            GetItemByProgramMenuItem(ProgramMenuItem.Companies).Visible = ProductFeature.Company;
            GetItemByProgramMenuItem(ProgramMenuItem.DocumentReports).Visible = ProductFeature.Document;
            GetItemByProgramMenuItem(ProgramMenuItem.Messages).Visible = ProductFeature.MessageAndNotice;
            GetItemByProgramMenuItem(ProgramMenuItem.Sorters).Visible = ProductFeature.Sorter;
            GetItemByProgramMenuItem(ProgramMenuItem.Users).Visible = ProductFeature.User;
        }

        public NavBarItem GetItemByProgramMenuItem(ProgramMenuItem programMenuItem)
        {
            // Returns null when no item carries that tag. Because SingleOrDefault is used, two
            // items with the same tag would make it throw.
            return navBarControlProgramMenu.Items.Cast<NavBarItem>().SingleOrDefault(o => (ProgramMenuItem)o.Tag == programMenuItem);
        }

        public void PerformItemClick(ProgramMenuItem item)
        {
            // Raises the event directly, without the connection check that a user's click goes
            // through.
            OnItemClicked(item);
        }

        public void SetBold(ProgramMenuItem itemKind)
        {
            // Makes sure the control is created before each item's font is read and replaced.
            CreateControl();
            foreach (var item in navBarControlProgramMenu.Items.Cast<NavBarItem>())
            {
                // Each item gets a new font derived from its current one: bold for the matching
                // item and regular for every other, so at most one item is bold.
                item.Appearance.Font = new System.Drawing.Font(item.Appearance.Font, (ProgramMenuItem)item.Tag == itemKind ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            }
        }

        #endregion

        #region UserControlEx abstract implementation

        protected override void LoadImages()
        {
            navBarItemBranches.SmallImage = Bitmap16x16.Country;
            navBarItemCompanies.SmallImage = Bitmap16x16.Building;
            navBarItemDocuments.SmallImage = Bitmap16x16.Contact;
            navBarItemEmployees.SmallImage = Bitmap16x16.Customer;
            navBarItemEvents.SmallImage = Bitmap16x16.Time;
            navBarItemStandaloneTimeClocks.SmallImage = Bitmap16x16.ATM;
            navBarItemInsOuts.SmallImage = Bitmap16x16.Arrows;
            navBarItemMessages.SmallImage = Bitmap16x16.Mail;
            navBarItemNonWorkingDays.SmallImage = Bitmap16x16.DayView;
            navBarItemPermissions.SmallImage = Bitmap16x16.Status;
            navBarItemPolicies.SmallImage = Bitmap16x16.ShowWorkTimeOnly;
            navBarItemSchedules.SmallImage = Bitmap16x16.SwitchTimeScalesTo;
            navBarItemSorters.SmallImage = Bitmap16x16.DocumentMap;
            navBarItemSpreadsheets.SmallImage = Bitmap16x16.TableExcel;
            navBarItemTimeCards.SmallImage = Bitmap16x16.TextBox;
            navBarItemUsers.SmallImage = Bitmap16x16.Key;
        }

        protected override void Localize()
        {
            base.Localize();
            navBarGroupSettings.Caption = Local.GetString("Configuración");
            navBarItemBranches.Caption = Local.GetString("Sucursales");
            navBarItemCompanies.Caption = Local.GetString("Empresas");
            navBarItemEvents.Caption = Local.GetString("Registros");
            navBarItemNonWorkingDays.Caption = Local.GetString("Días inhábiles");
            navBarItemPolicies.Caption = Local.GetString("Políticas");
            navBarItemSchedules.Caption = Local.GetString("Horarios");
            navBarItemSorters.Caption = Local.GetString("Clasificadores");
            navBarItemUsers.Caption = Local.GetString("Usuarios");
            navBarGroupManagement.Caption = Local.GetString("Administración");
            navBarItemEmployees.Caption = Local.GetString("Empleados");
            navBarItemStandaloneTimeClocks.Caption = Local.GetString("Relojes checadores");
            navBarItemMessages.Caption = Local.GetString("Avisos y mensajes");
            navBarItemPermissions.Caption = Local.GetString("Permisos");
            navBarGroupReports.Caption = Local.GetString("Reportes");
            navBarItemDocuments.Caption = Local.GetString("Documentos");
            navBarItemInsOuts.Caption = Local.GetString("Entradas y salidas");
            navBarItemTimeCards.Caption = Local.GetString("Tarjetas de asistencia");
            navBarItemSpreadsheets.Caption = Local.GetString("Hojas de asistencia");
        }

        private void Item_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // When the connection check fails, the click is dropped and no event is raised.
            if (!Ws.EnsureValidConnection())
            {
                return;
            }

            // The sender is the NavBarItem whose handler was attached in Me_Load, and its tag was
            // set in the constructor.
            OnItemClicked((ProgramMenuItem)(((NavBarItem)sender).Tag));
        }

        private void Me_Load(object sender, EventArgs e)
        {
            // Runs before the handlers are wired and the links sorted, so hidden items are already
            // set when the menu first shows.
            EnforceDigitalRights();

            foreach (NavBarItem item in navBarControlProgramMenu.Items)
            {
                // Handlers are attached here on Load rather than in the designer, so any item
                // added to Items before Load is wired too.
                item.LinkClicked += Item_LinkClicked;
            }

            foreach (NavBarGroup item in navBarControlProgramMenu.Groups)
            {
                // Sorting by caption replaces the designer's link order inside each group.
                item.ItemLinks.SortByCaption();
            }

            this.SetDefaultTabOrder();
            // Starts the check without waiting, so Load finishes before any update result arrives.
            updateAlert.InformAboutUpdatesAsync();
        }

        #endregion

        private void OnItemClicked(ProgramMenuItem item)
        {
            // When there are no subscribers, the click does nothing.
            ItemClicked?.Invoke(this, new ProgramMenuItemEventArgs(item));
        }

    }
}
