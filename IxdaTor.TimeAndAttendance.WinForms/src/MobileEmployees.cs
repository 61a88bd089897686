/*
 * Shows the mobile employees returned for the current user in a grid, lets the user add,
 * configure, remove and reload them, and explains the account state in an info panel below the
 * grid. Reload fetches a UserEmployees result through MobileGetter and assigns it to the
 * UserEmployees property. That setter snapshots the local DbEmployee rows, refreshes the grid, the
 * button states and the message panel. The grid handlers join each mobile row to a local record by
 * the ClientDbGUID and ClientID pair. Each button handler checks the connection, calls
 * MobileGetter or a modal dialog, then calls Reload and refocuses the affected row.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.Events;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;
using static System.Globalization.CultureInfo;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Its UserEmployees, DbEmployees and DatabaseGUID are read by nearly every handler, so the
    /// grid and buttons only reflect the state as of the last Reload.
    /// </summary>
    public class MobileEmployees : SplitContainerEx
    {
        private readonly BarButtonItem BarButtonItemAdd;
        private readonly BarButtonItem BarButtonItemDelete;
        private readonly BarButtonItem BarButtonItemEdit;
        private readonly BarButtonItem BarButtonItemReload;
        private readonly Guid DatabaseGUID;

        /// <summary>
        /// Backing field for UserEmployees. It stays null until the first successful Reload, and
        /// the grid and view code treat null as "nothing loaded".
        /// </summary>
        UserEmployees _UserEmployees;

        private GridColumn ColumnDevice;
        private GridColumn ColumnName;
        private GridColumn ColumnNumber;
        private GridColumn ColumnTimeZone;
        /// <summary>
        /// Local employee rows copied in the UserEmployees setter. Edits made elsewhere are not
        /// seen until the next Reload.
        /// </summary>
        private IEnumerable<DbEmployee> DbEmployees;
        private System.ComponentModel.IContainer components;
        internal GridEx gridExEmployees;
        internal GridViewEx GridViewEx1;
        internal InfoViewer infoViewerInfo;

        public MobileEmployees()
        {
            InitializeComponent();
            // These names are the ones the instructor text refers to with "<image=Customer>" and
            // "<image=AddGreen>" in RefreshView.
            Instructor.HtmlImages.AddImage(Bitmap16x16.Customer, "Customer");
            Instructor.HtmlImages.AddImage(Bitmap16x16.AddGreen, "AddGreen");
            BarButtonItemAdd = AddBarButtonItem(Bitmap16x16.AddGreen, BarButtonItemAdd_Click, Keys.Insert);
            BarButtonItemEdit = AddBarButtonItem(Bitmap16x16.Edit, BarButtonItemEdit_Click, Keys.Enter);
            BarButtonItemDelete = AddBarButtonItem(Bitmap16x16.Delete, BarButtonItemDelete_Click, Keys.Delete);
            BarButtonItemReload = AddBarButtonItem(Bitmap16x16.Convert, BarButtonItemReload_Click, Keys.F5, true);
            // Read once, then compared with each mobile employee's ClientDbGUID to tell rows of
            // this database from rows of other databases.
            DatabaseGUID = Ws.SystemTable.GUID;
        }

        /// <summary>
        /// Raised by Reload when MobileGetter returns no result.
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// Raised when the instructor button is clicked. RefreshView only shows that button in the
        /// empty-list case.
        /// </summary>
        public event EventHandler EmployeesButtonClicked;


        Employee FocusedEmployee
        {
            get => (Employee)gridExEmployees.FocusedObject;
            set => gridExEmployees.FocusedObject = value;
        }

        /// <summary>
        /// Add is enabled only while this count is above zero. Demo employees and employees whose
        /// time clock is not enabled are not counted.
        /// </summary>
        int UsableEmployeesCount => Ws.Session.GetQuery<DbEmployee>().Count(o => !o.Demo && o.TimeClockStatus == EmployeeTimeClockStatuses.Enabled);

        UserEmployees UserEmployees
        {
            get => _UserEmployees;
            set
            {
                _UserEmployees = value;

                // The collection is copied into an array and then disposed, so later lookups never
                // touch the session.
                using (var collection = new XPCollection<DbEmployee>(Ws.Session))
                    DbEmployees = collection.ToArray();

                // DbEmployees and the backing field are assigned before the grid refreshes, so any
                // grid handler that runs during this call sees the new data.
                gridExEmployees.AcquireContents();
                RefreshButtonsVisibility();
                RefreshEnableds();
                RefreshView();
            }
        }

        public UserEmployees Reload()
        {
            var symbolEmployees = (FormBase)FindForm();
            // Employees is read right away, so this deferred query keeps enumerating the old list
            // even after the property is reassigned below. On the first load it is null.
            var oldCodes = UserEmployees?.Employees.Where(o => o.Code != null).Select(o => o.Code);
            // When the host form has not been shown yet, its owner is passed as the parent,
            // together with a flag telling MobileGetter that the form was not shown.
            var userEmployees = MobileGetter.GetUserEmployees(symbolEmployees.WasShown ? symbolEmployees : symbolEmployees.Owner, !symbolEmployees.WasShown);

            // On a failed connection check, null is returned without raising Cancelled.
            if (!Ws.EnsureValidConnection()) return null;

            if (userEmployees is null)
            {
                Cancelled?.Invoke(this, EventArgs.Empty);
                return null;
            }
            
            UserEmployees = userEmployees;

            // The synchronizer is reset only when a new code appears that the previous list
            // lacked. For example, old codes {A, B} and new codes {A, B, C} cause a reset. New
            // codes {A} do not, and neither does a first load.
            if (UserEmployees is not null && oldCodes is not null && UserEmployees.Employees.Any(o => o.Code is not null && !oldCodes.Contains(o.Code)))
                MobileClientServerSynchronizer.Reset();

            if (UserEmployees is null)
                Cancelled?.Invoke(this, EventArgs.Empty);

            return UserEmployees;
        }

        public void SetInfo(Bitmap icon, string header, string body, bool includeRemainingDays)
        {
            SetInfo(icon, SkinHelper.ControlTextColor, header, body, includeRemainingDays);
        }

        public void SetInfo(Bitmap icon, Color headerColor, string header, string body, bool includeRemainingDays)
        {
            // A null body leaves the panel as it was. RefreshView has already reset it before
            // calling this.
            if (body == null) return;
            body = body.Replace("[MOBILE_SERVICE_NAME]", $"<b>{Local.MobileServiceName}</b>");
            // A null price makes Replace remove the placeholder.
            body = body.Replace("[PRICE]", UserEmployees.PricePerEmployeePerMonth?.ToLongHTML());

            // The separator is added only when there is earlier text. An empty body becomes just
            // the calendar icon and the remaining-days sentence.
            if (includeRemainingDays)
                body += (body.IsEmptyOrNull() ? string.Empty : "<br><br>") + Bitmap16x16.OutlookCalendarDay.GetHTMLImageTag() + "&nbsp;" + GetRemainingDaysString();

            infoViewerInfo.SetStandardContents(icon, headerColor, header, body);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed first, then each bar item and column this class
            // created itself, then the base class.
            if (disposing && components != null)
                components.Dispose();
            if (disposing)
            {
                BarButtonItemAdd?.Dispose();
                BarButtonItemDelete?.Dispose();
                BarButtonItemEdit?.Dispose();
                BarButtonItemReload?.Dispose();
                ColumnDevice?.Dispose();
                ColumnName?.Dispose();
                ColumnNumber?.Dispose();
                ColumnTimeZone?.Dispose();
                gridExEmployees?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnInstructorButtonClick(EventArgs e)
        {
            base.OnInstructorButtonClick(e);
            EmployeesButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);
            BarButtonItemAdd.Caption = "Agregar empleado móvil";
            BarButtonItemEdit.Caption = "Configurar empleado móvil";
            BarButtonItemDelete.Caption = "Remover empleado móvil";
            BarButtonItemReload.Caption = "Actualizar";
            // A list loaded before the window was shown was explained without these captions.
            if (UserEmployees is not null) RefreshView();
        }

        /// <summary>
        /// Counts local rows whose ID belongs to a mobile employee with no code. For example,
        /// mobile entries {ClientID 5, Code null} and {ClientID 7, Code "X"} filter on ID in (5),
        /// so the method returns true if local row 5 exists. When UserExists is false, the list is
        /// empty and the result is false.
        /// </summary>
        bool AreThereUnactivatedEmployees() => (int)Ws.Session.Evaluate<DbEmployee>(CriteriaOperator.Parse("Count()"), new InOperator(nameof(DbEmployee.ID), (UserEmployees.UserExists ? UserEmployees.Employees : Enumerable.Empty<Employee>()).Where(o => o.Code.IsEmptyOrNull()).Select(e => e.ClientID))) > 0;

        void BarButtonItemAdd_Click(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection()) return;

            var timeZoneAndEmployee = CriteriaSelector.GetEmployeeTimeZoneForMobile(FindForm());
            if (timeZoneAndEmployee is not null)
            {
                var employee = timeZoneAndEmployee.Employee;
                var output = MobileGetter.InsertOrUpdateEmployee(FindForm(), true, employee.ID, employee.ShortFullName, timeZoneAndEmployee.TimeZone);
                // The activation dialog appears only on success. Reload still runs after a failure
                // so the grid matches the server.
                if (!output.IsError) MobileDeviceActivation.ShowModal(FindForm(), timeZoneAndEmployee.Employee.FullName, output.ActivationCode, output.AvailableCredits);
                Reload();
                // The newly added employee is refocused by database and ClientID after Reload rebuilds the
                // rows. If the insert failed, it is simply not found.
                FocusedEmployee = gridExEmployees.GetDataSourceAsEnumerable<Employee>()?.FirstOrDefault(o => o.ClientDbGUID == DatabaseGUID && o.ClientID == timeZoneAndEmployee.Employee.ID);
            }
        }

        void BarButtonItemDelete_Click(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection()) return;

            // A local record is looked up only for rows of this database. Other rows are named by
            // Identifier in the question below.
            var clientEmployee = FocusedEmployee.ClientDbGUID == DatabaseGUID ? Ws.Session.GetByKey<DbEmployee>(FocusedEmployee.ClientID) : null;
            string msg;
            msg = Local.GetString("Al realizar esta acción, el empleado ya no podrá marcar asistencias desde la aplicación móvil y se eliminarán los registros móviles pendientes por descargar.");
            msg += Environment.NewLine + Environment.NewLine;
            msg += Local.GetString("¿Confirma que desea remover al empleado \"{0}\" de la lista de empleados móviles?");

            msg = clientEmployee is null ? string.Format(CurrentCulture, msg, FocusedEmployee.Identifier) : string.Format(CurrentCulture, msg, clientEmployee.FullName);
            System.Threading.Thread.Sleep(ConceptCave.WaitCursor.ApplicationWaitCursor.Delay);
            if (MsgBox.AskNoOrYes(FindForm(), msg))
            {
                // The connection is checked again because the question may have stayed open for
                // some time.
                if (!Ws.EnsureValidConnection()) return;
                MobileGetter.DeleteEmployee(FindForm(), true, FocusedEmployee.ClientID);
                Reload();
            }
        }

        void BarButtonItemEdit_Click(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection()) return;
            
            // The ID is kept because Reload replaces every row object, so the old FocusedEmployee
            // reference cannot be reused.
            int idEmployee = FocusedEmployee.ClientID;
            MobileEmployee.ShowModal(FindForm(), FocusedEmployee);
            // The dialog may close the hosting window. In that case the grid is disposed and no
            // reload or refocus is attempted.
            if (gridExEmployees.IsDisposed)
                return;
            Reload();
            FocusedEmployee = gridExEmployees.GetDataSourceAsEnumerable<Employee>()?.SingleOrDefault(o => o.ClientDbGUID == DatabaseGUID && o.ClientID == idEmployee);
        }

        void BarButtonItemReload_Click(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection()) return;

            Reload();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||. The result is true either when demo mode is set and
        /// the licensing demo has expired, or when a valid demo result has RemainingDays below
        /// zero, for example -1.
        /// </summary>
        bool ExpiredDemo() => (Ws.Settings.MobileMode == SettingsMobileModes.DemoMode) && Licensing.MobileDemoExpired || UserEmployees is not null && !UserEmployees.IsError && UserEmployees.IsDemo && UserEmployees.RemainingDays < 0;

        DbEmployee GetEmployee(int rowHandle)
        {
            DbEmployee employee = null;
            var mobileEmployee = GetMobileEmployee(rowHandle);
            if (mobileEmployee is not null)
                employee = DbEmployees.SingleOrDefault(o => o.ID == mobileEmployee.ClientID);
            return employee;
        }

        Employee GetMobileEmployee(int rowHandle)
        {
            Employee mobileEmployee = null;

            if (gridExEmployees.MainColumnView.IsValidRowHandle(rowHandle))
                mobileEmployee = gridExEmployees.GetRow<Employee>(rowHandle);

            return mobileEmployee;
        }

        string GetRemainingDaysString()
        {
            string msg;

            // Only exactly 1 uses the singular text. Both 0 and 2 use the plural.
            msg = UserEmployees.RemainingDays == 1 ? Local.GetString("Queda {0} día del periodo de prueba.") : Local.GetString("Quedan {0} días del periodo de prueba.");
            return string.Format(CurrentCulture, msg, UserEmployees.RemainingDays);
        }

        void GridExEmployees_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // ListSourceRowIndex indexes UserEmployees.Employees directly, which depends on
            // SetDataSource binding exactly that collection.
            var mobileEmployee = UserEmployees.Employees.ElementAt(e.ListSourceRowIndex);
            var employee = DbEmployees.SingleOrDefault(o => DatabaseGUID == mobileEmployee.ClientDbGUID && o.ID == mobileEmployee.ClientID);

            // A row with no local match shows its Identifier with a note in the name column. The
            // device column is left as it is for that row.
            if (e.Column == ColumnName && employee is null)
                e.DisplayText = Local.GetString("{0} - No registrado en la base de datos local", mobileEmployee.Identifier);
            else if (e.Column == ColumnDevice && employee is not null && mobileEmployee.Code.IsEmptyOrNull())
            {
                e.DisplayText = Local.GetString("Sin dispositivo activo");
                // The cross mark is prefixed only on Windows Vista or later.
                e.DisplayText = (Fonts.IsWindowsVistaOrAbove() ? $"{'✗'} " : string.Empty) + e.DisplayText; 
            }
            else if (e.Column.Equals(ColumnDevice))
                e.DisplayText = e.DisplayText.ToUpperInvariant();
        }

        void GridExEmployees_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var mobileEmployee = (Employee)e.Row;
            var employee = DbEmployees.SingleOrDefault(o => DatabaseGUID == mobileEmployee.ClientDbGUID && o.ID == mobileEmployee.ClientID);

            // Number and name come from the matched local row. Rows with no match stay empty, and
            // CustomColumnDisplayText then supplies the name text.
            if (e.Column == ColumnNumber)
                e.Value = employee?.Number;
            else if (e.Column == ColumnName)
                e.Value = employee?.FullName;
        }

        void GridExEmployees_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            RefreshEnableds();
        }

        void GridExEmployees_Localize(object sender, EventArgs e)
        {
            ColumnNumber.Caption = Local.GetString("Número");
            ColumnName.Caption = Local.GetString("Nombre");
            ColumnDevice.Caption = Local.GetString("Dispositivo");
            ColumnTimeZone.Caption = Local.GetString("Zona horaria");
        }

        void GridExEmployees_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Double-click runs the same path as the Edit button.
            BarButtonItemEdit.PerformClick();
        }

        void GridExEmployees_RowStyle(object sender, RowStyleEventArgs e)
        {
            var mobileEmployee = GetMobileEmployee(e.RowHandle);
            // When the row handle is invalid, mobileEmployee is null, but GetEmployee is then null
            // as well and short-circuits the check. Rows that are unmatched or from another
            // database are greyed and italic. Matched rows without a code are shown in error
            // colours.
            if (GetEmployee(e.RowHandle) is null || DatabaseGUID != mobileEmployee.ClientDbGUID)
            {
                e.Appearance.BackColor = SkinHelper.DisabledRowBackColor;
                e.Appearance.ForeColor = SkinHelper.DisabledRowForeColor;
                e.Appearance.Font = new Font(Font, FontStyle.Italic);
            }
            else if (mobileEmployee.Code.IsEmptyOrNull())
            {
                e.Appearance.BackColor = SkinHelper.ErrorRowBackColor;
                e.Appearance.ForeColor = SkinHelper.ErrorRowForeColor;
            }
        }

        void GridExEmployees_SetColumns(object sender, EventArgs e)
        {
            // The mask has one '#' for each digit of int.MaxValue, so "2147483647" gives ten.
            ColumnNumber = gridExEmployees.AddUnboundColumn(DevExpress.Data.UnboundColumnType.Integer, DevExpress.Utils.FormatType.Numeric, new string('#', int.MaxValue.ToString(InvariantCulture).Length));
            ColumnName = gridExEmployees.AddUnboundColumn();
            ColumnDevice = gridExEmployees.AddColumn(nameof(Employee.Code));
            ColumnTimeZone = gridExEmployees.AddColumn(nameof(Employee.TimeZone));
        }

        void GridExEmployees_SetDataSource(object sender, DataSourceEventArgs e)
        {
            // With nothing loaded, the grid gets a null data source.
            e.DataSource = UserEmployees?.Employees;
        }

        void RefreshButtonsVisibility()
        {
            // An error result hides Add, Edit and Delete. Reload stays visible so the user can
            // retry.
            var arentRows = UserEmployees is not null && UserEmployees.IsError;
            BarButtonItemAdd.Visibility = (!arentRows).ToBarItemVisibility();
            BarButtonItemEdit.Visibility = (!arentRows).ToBarItemVisibility();
            BarButtonItemDelete.Visibility = (!arentRows).ToBarItemVisibility();
        }

        void RefreshEnableds()
        {
            var arentRows = UserEmployees is not null && UserEmployees.IsError;
            // The int.MinValue fallback keeps Add disabled when nothing is loaded. Add also needs
            // usable local employees, the add permission and positive credits.
            BarButtonItemAdd.Enabled = !arentRows && !ExpiredDemo() && UsableEmployeesCount > 0 && Ws.CurrentUser.MobilePermissions.HasFlag(UserPermissions.MobileAdd) && (UserEmployees?.VirtualAvailableCredits ?? int.MinValue) > 0;
            // IsSomeRowFocused short-circuits before FocusedEmployee is read. Edit is allowed only
            // on rows of this database.
            BarButtonItemEdit.Enabled = !arentRows && !ExpiredDemo() && gridExEmployees.IsSomeRowFocused && Ws.CurrentUser.MobilePermissions.HasFlag(UserPermissions.MobileEdit) && DatabaseGUID == FocusedEmployee.ClientDbGUID;
            // Delete ignores the expired-demo state and the row's database, so such rows can still
            // be removed.
            BarButtonItemDelete.Enabled = !arentRows && gridExEmployees.IsSomeRowFocused && Ws.CurrentUser.MobilePermissions.HasFlag(UserPermissions.MobileDel);
        }

        void RefreshView()
        {
            // Both panels are cleared before the null check, so a null result leaves them empty.
            infoViewerInfo.Reset();
            Instructor.Reset();
            if (UserEmployees is null) return;
            
            string msg2;
            string msg1;
            // Evaluated only in the empty-list branch, to choose which instructions to show.
            var employees = Ws.GetTimeClockEnabledEmployees().ToArray().Where(o => !o.Demo);

            // The branches are checked in order and only the first match applies: error, expired
            // demo, zero credits, empty list, unactivated employees, running trial, otherwise grid
            // only. For example, zero credits with no employees shows the credits message, not the
            // getting-started instructions.
            if (UserEmployees.IsError)
            {
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel2;
                HideInstructor();
                msg1 = UserEmployees.ErrorString.TrimEnd('.');
                msg2 = UserEmployees.ErrorStringExtension;
                SetInfo(Bitmap32x32.Error, Color.Crimson, msg1, msg2, false);
            }
            else if (ExpiredDemo())
            {
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
                HideInstructor();
                msg1 = Local.GetString("El periodo de prueba ha expirado");
                if (Ws.SystemTable.Demo)
                {
                    msg2 = Local.GetString("Para continuar usando la aplicación móvil deberá adquirir este software y cubrir un pago de [PRICE] al mes por cada empleado que marque asistencias en la aplicación móvil.<br><br>Visítenos en {0} para obtener más información y contactar con un distribuidor en su país.");
                    msg2 = string.Format(InvariantCulture, msg2, "<a href='" + Product.WebsiteURL?.ToString() + "'>" + Product.WebsiteHost + "</a>");
                }
                else
                {
                    msg2 = Local.GetString("Para continuar usando la aplicación móvil deberá cubrir un pago de [PRICE] al mes por cada empleado que marque asistencias en la aplicación móvil.<br><br>Registre una cuenta de pago para su empresa en la ventana {0}<b>Configuración</b>.");
                    msg2 = string.Format(InvariantCulture, msg2, Bitmap16x16.PageSetup.GetHTMLImageTag() + "&nbsp;");
                }
                SetInfo(Bitmap32x32.OutlookCalendarDay, Color.Crimson, msg1, msg2, false);
            }
            else if (UserEmployees.VirtualAvailableCredits == 0)
            {
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
                HideInstructor();
                msg1 = Local.GetString("Sin créditos disponibles");
                msg2 = Local.GetString("Adquiera créditos para agregar empleados móviles y acceder a todas las funciones del servicio.<br><br>{0}", MobileCommon.GetPaymentInfoString(UserEmployees));
                SetInfo(Bitmap32x32.TrafficLightsRed, Color.Crimson, msg1, msg2, false);
            }
            else if (UserEmployees.Employees.Length == 0)
            {
                // The free-trial offer appears only for a demo with no user yet. Otherwise only
                // the first panel and the instructor are shown.
                if (UserEmployees.IsDemo && !UserEmployees.UserExists)
                {
                    msg1 = Local.GetString("¡Comience una prueba gratuita ahora!");
                    msg2 = string.Format(CurrentCulture, Local.GetString("El servicio [MOBILE_SERVICE_NAME] habilita a los empleados a marcar asistencias en una aplicación móvil para Android o iOS, permitiendo conocer la hora y ubicación geográfica de cada registro. [MOBILE_SERVICE_NAME] es un servicio opcional que puede contratar para los trabajadores que requieran marcar asistencias desde cualquier lugar.<br><br>Usted puede probar este servicio sin costo para {0} empleados durante {1} días."), UserEmployees.MaxEmployees, UserEmployees.MaxDays) + "<br><br>";
                    SetInfo(Bitmap32x32.Gift, Color.Green, msg1, msg2, false);
                    splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
                }
                else
                    splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel1;

                if (employees.IsEmpty())
                {
                    Instructor.Text = Local.GetString("Para comenzar, primero registre algunos trabajadores en la ventana {0}<b>Empleados</b> y luego regrese a esta ventana");
                    Instructor.Text = string.Format(InvariantCulture, Instructor.Text, "<image=Customer>&nbsp;");
                    Instructor.Button.Image = Bitmap16x16.Customer;
                    Instructor.Button.Text = Local.GetString("Empleados");
                    // The Employees button appears only when the owner is the Employees window and
                    // the user may add employees.
                    Instructor.Button.Visible = FindForm().Owner.GetType() == typeof(Employees) && Ws.CurrentUser.EmployeePermissions.HasFlag(UserPermissions.EmployeeAdd);
                }
                else
                {
                    Instructor.Text = Local.GetString("Haga clic en el botón {0}<b>{1}</b> para registrar al trabajador que desea que marque asistencia en la aplicación móvil");
                    Instructor.Text = string.Format(InvariantCulture, Instructor.Text, "<image=AddGreen>&nbsp;", BarButtonItemAdd.Caption);
                }
                ShowInstructor();
            }
            else if (AreThereUnactivatedEmployees())
            {
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
                HideInstructor();
                msg1 = Local.GetString("Hay empleados sin dispositivo activo");
                msg2 = Local.GetString("Para poder marcar asistencias en la aplicación móvil, los empleados necesitan tener un dispositivo activo. Seleccione al trabajador sin dispositivo activo y haga clic en el botón {0}<b>Configurar empleado móvil</b>.");
                msg2 = string.Format(InvariantCulture, msg2, Bitmap16x16.Edit.GetHTMLImageTag() + "&nbsp;");
                // During a demo, the remaining days are appended under this warning.
                SetInfo(Bitmap32x32.Error, Color.Crimson, msg1, msg2, UserEmployees.IsDemo);
            }
            else if (UserEmployees.IsDemo && UserEmployees.UserExists && UserEmployees.RemainingDays >= 0)
            {
                HideInstructor();
                msg1 = GetRemainingDaysString().TrimEnd('.');
                msg2 = Local.GetString("Puede registrar un máximo de {0} empleados móviles sin costo durante este periodo de prueba.<br><br>Si requiere registrar más empleados móviles o si desea continuar usando la aplicación móvil luego de que el periodo de prueba concluya, entonces deberá cubrir un pago de [PRICE] al mes por cada empleado que marque asistencias en la aplicación móvil.");
                msg2 = string.Format(InvariantCulture, msg2, UserEmployees.MaxEmployees);
                SetInfo(Bitmap32x32.OutlookCalendarDay, msg1, msg2, false);
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
            }
            else
            {
                splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel1;
                HideInstructor();
            }
        }

        /// <summary>
        /// Places the grid in splitContainerFirst.Panel2 and the info viewer in
        /// splitContainerLast.Panel2, and wires every grid handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            gridExEmployees = new GridEx();
            this.GridViewEx1 = new GridViewEx();
            infoViewerInfo = new InfoViewer();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlMain).BeginInit();
            splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerFirst).BeginInit();
            splitContainerFirst.Panel2.SuspendLayout();
            splitContainerFirst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerLast).BeginInit();
            splitContainerLast.Panel2.SuspendLayout();
            splitContainerLast.SuspendLayout();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridExEmployees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx1).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlMain
            // 
            this.splitContainerControlMain.Horizontal = false;
            this.splitContainerControlMain.Size = new System.Drawing.Size(640, 453);
            // 
            // splitContainerFirst.Panel2
            // 
            this.splitContainerFirst.Panel2.Controls.Add(this.gridExEmployees);
            this.splitContainerFirst.Size = new System.Drawing.Size(640, 335);
            // 
            // splitContainerLast.Panel2
            // 
            this.splitContainerLast.Panel2.Controls.Add(this.infoViewerInfo);
            this.splitContainerLast.Size = new System.Drawing.Size(640, 113);
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size(640, 453);
            // 
            // gridExEmployees
            // 
            this.gridExEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExEmployees.Location = new System.Drawing.Point(0, 0);
            gridExEmployees.MainView = GridViewEx1;
            this.gridExEmployees.Name = "gridExEmployees";
            this.gridExEmployees.Size = new System.Drawing.Size(640, 335);
            this.gridExEmployees.TabIndex = 13;
            this.gridExEmployees.ViewCollection.AddRange(new BaseView[] { GridViewEx1 });
            this.gridExEmployees.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(GridExEmployees_CustomColumnDisplayText);
            this.gridExEmployees.CustomUnboundColumnData += new CustomColumnDataEventHandler(GridExEmployees_CustomUnboundColumnData);
            this.gridExEmployees.FocusedRowObjectChanged += GridExEmployees_FocusedRowObjectChanged;
            this.gridExEmployees.Localize += GridExEmployees_Localize;
            gridExEmployees.RowDoubleClick += new EventHandler<RowDoubleClickEventArgs>(GridExEmployees_RowDoubleClick);
            gridExEmployees.RowStyle += new RowStyleEventHandler(GridExEmployees_RowStyle);
            gridExEmployees.SetColumns += new EventHandler(GridExEmployees_SetColumns);
            gridExEmployees.SetDataSource += new EventHandler<DataSourceEventArgs>(GridExEmployees_SetDataSource);
            // 
            // GridViewEx1
            // 
            GridViewEx1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GridViewEx1.GridControl = this.gridExEmployees;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // infoViewerInfo
            // 
            this.infoViewerInfo.BackColor = System.Drawing.SystemColors.Window;
            this.infoViewerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoViewerInfo.Location = new System.Drawing.Point(0, 0);
            this.infoViewerInfo.Name = "infoViewerInfo";
            this.infoViewerInfo.Size = new System.Drawing.Size(640, 113);
            this.infoViewerInfo.TabIndex = 1;
            // 
            // MobileEmployeesEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.Name = "MobileEmployeesEx";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControlMain).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            this.splitContainerFirst.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerFirst).EndInit();
            this.splitContainerFirst.ResumeLayout(false);
            this.splitContainerLast.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerLast).EndInit();
            this.splitContainerLast.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridExEmployees).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
