/*
 * Brings a stored database schema and its data up to the version that DatabaseFormat expects, one
 * numbered step at a time. UpgradeDatabase reads the current version from the DbSystem row keyed
 * by DatabaseFormat.IDSingle. Inside one explicit transaction, it calls Upgrade for each later
 * version in ascending order and then writes the expected version back. Upgrade first applies a
 * set of column additions on every step, then runs that version's own statements. These mix schema
 * calls on INativeEngine, raw SQL built with SqlKata, and edits of XPO objects loaded in the same
 * session. FixEventSource, ReplaceInField and UpgradeDemo are helpers that only the steps for
 * versions 6, 11, 14 and 28 call.
 */
using DevExpress.Xpo;
using SqlKata;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxdaTor.Util;

 
namespace IxdaTor.TimeAndAttendance.Core {
  

    public static class DatabaseUpgrader {
        /// <summary>
        /// Nothing happens when the stored version is already at or above
        /// DatabaseFormat.ExpectedVersion. Example: with 25 stored and 28 expected, Upgrade runs
        /// for 26, 27 and 28, and then 28 is written.
        /// </summary>
        public static void UpgradeDatabase(Session session) {
            if(session == null) {
                throw new ArgumentNullException(nameof(session));
            }
            INativeEngine nativeEngine = NativeEngine.CreateInstance(session);
            // Convert.ToInt32 with the invariant culture turns the boxed scalar into an int,
            // whatever numeric or string type the provider returns for the Version column.
            int version = Convert.ToInt32(nativeEngine.SelectScalar<DbSystem>(DatabaseFormat.IDSingle, nameof(DbSystem.Version)), CultureInfo.InvariantCulture);
            if(version < DatabaseFormat.ExpectedVersion) {
                // All steps and the version write share one transaction. Commit is reached only
                // when every step and the final update finish without an exception, so the new
                // version is committed together with the changes it describes.
                using(ExplicitTransaction transaction = new ExplicitTransaction(session)) {
                    // Starting at version + 1 treats the stored number as the last completed step.
                    // The loop variable is the version that each step produces.
                    for(int i = version + 1; i <= DatabaseFormat.ExpectedVersion; i++) {
                        Upgrade(nativeEngine, i);
                    }
                    // The version is written once, after the last step, not after each step.
                    nativeEngine.Update<DbSystem>(nameof(DbSystem.Version), DatabaseFormat.ExpectedVersion);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Merges DbEventSource rows that share the same Type and the same Identifier, ignoring
        /// case. Sources are ordered by ID before grouping, and grouping keeps that order, so the
        /// lowest ID in each group survives. Example: IDs 3 and 7 with Type 1 and identifiers abc
        /// and ABC both give the key 1, a tab, then ABC. Events of source 7 are pointed at source
        /// 3, and Kill is called on source 7.
        /// </summary>
        static void FixEventSource(Session session) {
            if(session == null) {
                throw new ArgumentNullException(nameof(session));
            }
            using(XPCollection<DbEventSource> eventSources = new XPCollection<DbEventSource>(session)) {
                foreach(IGrouping<string, DbEventSource> g in from o in eventSources orderby o.ID group o by string.Format("{0}\t{1}", o.Type.ToIntegralType<int>(), o.Identifier.ToUpperInvariant())) {
                    DbEventSource newSource = g.First();
                    // assign newSource para todos eventos de los oldSources
                    foreach(DbEventSource eventSourceToDelete in g.Skip(1)) {
                        // Every event of a duplicate is moved to the survivor and saved before
                        // Kill is called on that duplicate.
                        foreach(DbEvent eventDb in session.Where<DbEvent>(o => o.Source == eventSourceToDelete)) {
                            eventDb.Source = newSource;
                            eventDb.Save();
                        }
                        eventSourceToDelete.Kill();
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites one text column across every row of a table. It reads key and value pairs,
        /// passes each value through ReplaceEx with the given pattern and replacement, and issues
        /// an UPDATE only for rows whose text changed. Example: a row whose value ReplaceEx returns
        /// unchanged causes no UPDATE, while a changed row gets one UPDATE keyed by its id.
        /// </summary>
        static void ReplaceInField(Session session, string tableName, string fieldName, string pattern, string replacement) {
            //select all rows
            string sql = new Query(tableName).Select(DatabaseDescription.KeyPropertyName, fieldName).ToSQL(session);
            RawData rawData = new RawData(session.ExecuteQuery(sql));
            for(int i = 0; i < rawData.Count; i++) {
                // RawData is indexed column first, then row. Column 0 holds the key and column 1
                // the field, matching the order of the Select above.
                int id = Convert.ToInt32(rawData[0, i], CultureInfo.InvariantCulture);
                string oldValue = (string)rawData[1, i];
                string newValue = oldValue.ReplaceEx(pattern, replacement);
                if(oldValue != newValue) {
                    // The SET placeholder precedes the WHERE placeholder in the generated UPDATE,
                    // which is why the parameters are passed as newValue, then id.
                    sql = new Query(tableName).Where(DatabaseDescription.KeyPropertyName, '?').AsUpdate(fieldName, '?').ToSQL(session);
                    session.ExecuteNonQuery(sql, newValue, id);
                }
            }
        }
        /// <summary>
        /// Applies one upgrade step, where version is the version the database reaches after it.
        /// The AddColumn calls before the switch run on every step, ahead of that step's own
        /// statements. The columns they add therefore exist before any step loads DbEmployee,
        /// DbUser or DbSpreadsheet objects through XPCollection.
        /// </summary>
        static void Upgrade(INativeEngine nativeEngine, int version) {
            // This is an exact type comparison, so a subclass of FirebirdEngine would not count as
            // Firebird. The flag is read only by the version 28 step.
            bool isFirebird = nativeEngine.GetType() == typeof(FirebirdEngine);
            string sql;
            nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.PayrollSettings));
            nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.AlwaysAllowKeyboardPunch), false);
            nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.Fingerprints), new List<FingerprintTemplate>());
            nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.EmergencyContact));
            nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.ForceBiometricIdentificationInTimeClock));
            // DbSpreadsheet's table is created by the version 4 step. On steps up to 4 for an
            // older database the table is absent, so this AddColumn is skipped.
            if(nativeEngine.TableExists<DbSpreadsheet>()) {
                nativeEngine.AddColumn<DbSpreadsheet>(true, nameof(DbSpreadsheet.EventSource));
            }
            nativeEngine.AddColumn<DbBranch>(true, nameof(DbBranch.EnableBiometricIdentificationInTimeClock));
            nativeEngine.AddColumn<DbBranch>(nameof(DbBranch.TimeClockTimeZone), TimeZone.GetLocalTimeZone());
            nativeEngine.AddColumn<DbUser>(nameof(DbUser.ServicePermissions));
            switch(version) {
                case 2:
                    nativeEngine.RenameTable("ExternalTimeClock", DatabaseDescription.GetMapTo<DbStandaloneTimeClock>());
                    nativeEngine.RenameColumn<DbStandaloneTimeClock>("ConnectionMode", nameof(DbStandaloneTimeClock.PCInterface));
                    nativeEngine.RenameColumn<DbUser>("ExternalTimeClockPermissions", nameof(DbUser.StandaloneTimeClockPermissions));
                    nativeEngine.RenameColumn<DbUser>("PlacePermissions", nameof(DbUser.KnownPlacePermissions));
                    nativeEngine.DropColumns<DbSettings>("TimeClockMobileUserName", "TimeClockMobileUserPassword");
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.MobileEMail));
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.MobileMode), SettingsMobileModes.None);
                    // ExecuteScalar yields the LastReports value of the first row the query
                    // returns. That one document is emptied below its root and written back
                    // through Update.
                    string lastReportsAsXML = (string)nativeEngine.Session.ExecuteScalar("SELECT LastReports FROM " + DatabaseDescription.GetMapTo<DbUser>() + ";");
                    System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Parse(lastReportsAsXML);
                    xdoc.Root.RemoveNodes();
                    nativeEngine.Update<DbUser>(nameof(DbUser.LastReports), xdoc.ToString());
                    // Every employee's Vacations XML is read by ID, passed through ReplaceEx with
                    // Vacation and VacationAssignment, and written back with a parameterised
                    // UPDATE. Unlike ReplaceInField, rows are written even when the text is
                    // unchanged.
                    sql = new Query().SelectEx<DbEmployee>(nameof(DbEmployee.ID), nameof(DbEmployee.Vacations)).ToSQL(nativeEngine.Session);
                    RawData rawDataEmployees = new RawData(nativeEngine.Session.ExecuteQuery(sql));
                    for(int i = 0; i < rawDataEmployees.Count; i++) {
                        int id = Convert.ToInt32(rawDataEmployees[0, i], CultureInfo.InvariantCulture);
                        string employeeVacationAssignmentsAsXML = (string)rawDataEmployees[1, i];
                        employeeVacationAssignmentsAsXML = employeeVacationAssignmentsAsXML.ReplaceEx("Vacation", "VacationAssignment");
                        // As in ReplaceInField, the SET parameter comes before the WHERE
                        // parameter, hence the argument order newXML, then id.
                        sql = new Query(DatabaseDescription.GetMapTo<DbEmployee>()).Where(nameof(DbEmployee.ID), '?').AsUpdate(nameof(DbEmployee.Vacations), '?').ToSQL(nativeEngine.Session);
                        nativeEngine.Session.ExecuteNonQuery(sql, employeeVacationAssignmentsAsXML, id);
                    }
                    nativeEngine.DropColumn<DbSystem>("Type");
                    nativeEngine.AddColumn<DbSystem>(nameof(DbSystem.LastKnownMobilePassword), string.Empty);
                    nativeEngine.AddColumn<DbSystem>(nameof(DbSystem.MobileDemoExpired), false);
                    nativeEngine.AddColumn<DbSystem>(nameof(DbSystem.WasMobileAtLeastOnce), false);
                    nativeEngine.AddColumn<DbUser>(nameof(DbUser.MobilePermissions), UserPermissions.View | UserPermissions.MobileAddEmployee | UserPermissions.MobileEditEmployee | UserPermissions.MobileRemoveEmployee | UserPermissions.MobilePurchaseCredits);
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.Demo), false);
                    break;
                case 3:
                    // The ColumnExists guard adds LastReports only where it is absent. On a
                    // database that already has the column, this step changes nothing.
                    if(!nativeEngine.ColumnExists<DbUser>(nameof(DbUser.LastReports))) {
                        nativeEngine.AddColumn<DbUser>(nameof(DbUser.LastReports), new List<DbUser.LastReport>());
                    }
                    break;
                case 4:
                    // The column is added before the users are loaded, so the copy of
                    // TimeCardPermissions into SpreadsheetPermissions has a column to be stored
                    // in.
                    nativeEngine.AddColumn<DbUser>(nameof(DbUser.SpreadsheetPermissions));
                    using(XPCollection<DbUser> users = new XPCollection<DbUser>(nativeEngine.Session)) {
                        foreach(DbUser user in users) {
                            user.SpreadsheetPermissions = user.TimeCardPermissions;
                            user.Store();
                        }
                    }
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 8, 1);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 2, 2);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 64, 3);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 68, 4);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 128, 5);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 144, 6);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 32, 7);
                    nativeEngine.Update<DbEventSource>(nameof(DbEventSource.Type), 40, 8);
                    // Dropping DayFilters and adding it again discards every stored value, so
                    // existing time cards get whatever AddColumn gives the new column.
                    nativeEngine.DropColumn<DbTimeCard>(nameof(DbTimeCard.DayFilters));
                    nativeEngine.AddColumn<DbTimeCard>(true, nameof(DbTimeCard.DayFilters));
                    // The spreadsheet table created here is the one the version 5 step alters and
                    // fills through CreateSpreadsheets.
                    nativeEngine.AddTable<DbSpreadsheet>();
                    break;
                case 5:
                    // The time card DayFiltersMode and TotalFields columns are set to the defaults
                    // declared on DbTimeCard. TotalFields goes through
                    // ReportFieldSettingsValueConverter, so the stored form is the converter's
                    // storage form.
                    nativeEngine.Update<DbTimeCard>(nameof(DbTimeCard.DayFiltersMode), typeof(DbTimeCard).GetDefaultValueOfMember(nameof(DbTimeCard.DayFiltersMode)));
                    nativeEngine.Update<DbTimeCard>(nameof(DbTimeCard.TotalFields), new ReportFieldSettingsValueConverter().ConvertToStorageType(DbTimeCard.TotalFieldsDefaultValue));
                    nativeEngine.DropColumn<DbSpreadsheet>("AlignDayInLastEvent");
                    nativeEngine.DropColumn<DbSpreadsheet>("DrawCharts");
                    nativeEngine.AddColumn<DbSpreadsheet>(true, nameof(DbSpreadsheet.BooleanFormat));
                    nativeEngine.AddColumn<DbSpreadsheet>(true, nameof(DbSpreadsheet.ExcludeUnattendedRestDays));
                    nativeEngine.AddColumn<DbSpreadsheet>(true, nameof(DbSpreadsheet.MergeTotalFieldsIntoDayFields));
                    nativeEngine.AddColumn<DbSpreadsheet>(nameof(DbSpreadsheet.TotalFields));
                    DatabaseFormat.CreateSpreadsheets(nativeEngine.Session);
                    break;
                case 6:
                    // Duplicate event sources are merged first, so the imported events copied
                    // below reference only surviving sources.
                    FixEventSource(nativeEngine.Session);
                    nativeEngine.AddTable<DbImportedEvent>();
                    // An event is copied when its source Type shares a bit with
                    // EventSourceTypes.File. Its DateTime, Employee and Source are carried into a
                    // new DbImportedEvent.
                    foreach(DbEvent eventDb in nativeEngine.Session.Where<DbEvent>(o => (o.Source.Type & EventSourceTypes.File) != EventSourceTypes.Null)) {
                        DbImportedEvent eventDbImported = new DbImportedEvent(nativeEngine.Session) {
                            DateTime = eventDb.DateTime,
                            Employee = eventDb.Employee,
                            Source = eventDb.Source
                        };
                        eventDbImported.Save();
                    }
                    nativeEngine.CreateIndex<DbEvent>(nameof(DbEvent.DateTime));
                    break;
                case 7:
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.PayrollSettings));
                    break;
                case 8:
                    // The additions before the switch have already made an empty PayrollSettings,
                    // which gives way to the renamed Payrolls.
                    if(nativeEngine.ColumnExists<DbEmployee>("Payrolls") && nativeEngine.ColumnExists<DbEmployee>(nameof(DbEmployee.PayrollSettings))) {
                        nativeEngine.DropColumn<DbEmployee>(nameof(DbEmployee.PayrollSettings));
                    }
                    nativeEngine.RenameColumn<DbEmployee>("Payrolls", nameof(DbEmployee.PayrollSettings));
                    break;
                case 9:
                    nativeEngine.Update<DbEmployee>(nameof(DbEmployee.PayrollSettings), string.Empty);
                    break;
                case 10:
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.TimeClockTimeZone), TimeZone.GetLocalTimeZone());
                    break;
                case 11:
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbSchedule>(), nameof(DbSchedule.Days), @"\bDayOfWeek\b", "WeekDay");
                    break;
                case 12:
                    // The ColumnExists guard adds each column only where it is missing, because
                    // the version 5 step adds the same two columns.
                    foreach(string fieldName in new string[] { nameof(DbSpreadsheet.ExcludeUnattendedRestDays), nameof(DbSpreadsheet.MergeTotalFieldsIntoDayFields) }) {
                        if(!nativeEngine.ColumnExists<DbSpreadsheet>(fieldName)) {
                            nativeEngine.AddColumn<DbSpreadsheet>(true, fieldName);
                        }
                    }
                    // Every DbSpreadsheet and DbTimeCard is loaded through an untyped XPCollection
                    // for its type and passed to Store before CreateSpreadsheets runs.
                    foreach(Type tableType in new Type[] { typeof(DbSpreadsheet), typeof(DbTimeCard) }) {
                        using(XPCollection xpo = new XPCollection(nativeEngine.Session, tableType)) {
                            foreach(PersistentObject po in xpo.Cast<PersistentObject>()) {
                                po.Store();
                            }
                        }
                    }
                    DatabaseFormat.CreateSpreadsheets(nativeEngine.Session);
                    break;
                case 13:
                    nativeEngine.AddColumn<DbPolicy>(nameof(DbPolicy.AllowDayOvertimeToReduceNegativeDayBalanceTime), true);
                    break;
                case 14:
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbTimeCard>(), nameof(DbTimeCard.TotalFields), @"\bEarlyEnterTime\b", nameof(DayReportField.EarlyEnterAttendedTime));
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbTimeCard>(), nameof(DbTimeCard.TotalFields), @"\bLateLeaveTime\b", nameof(DayReportField.LateLeaveAttendedTime));
                    // nameof(DbTimeCard.TotalFields) yields just TotalFields, so here it names the
                    // spreadsheet column of the same name.
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbSpreadsheet>(), nameof(DbTimeCard.TotalFields), @"\bEarlyEnterTime\b", nameof(DayReportField.EarlyEnterAttendedTime));
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbSpreadsheet>(), nameof(DbTimeCard.TotalFields), @"\bLateLeaveTime\b", nameof(DayReportField.LateLeaveAttendedTime));
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbSpreadsheet>(), nameof(DbSpreadsheet.DayFields), @"\bEarlyEnterTime\b", nameof(DayReportField.EarlyEnterAttendedTime));
                    ReplaceInField(nativeEngine.Session, DatabaseDescription.GetMapTo<DbSpreadsheet>(), nameof(DbSpreadsheet.DayFields), @"\bLateLeaveTime\b", nameof(DayReportField.LateLeaveAttendedTime));
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.TimeClockStatisticsDays), typeof(DbSettings).GetDefaultValueOfMember(nameof(DbSettings.TimeClockStatisticsDays)));
                    nativeEngine.AddColumn<DbSystem>(nameof(DbSystem.MaxDemoEventID));
                    break;
                case 15:
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.AlwaysAllowKeyboardPunch), false);
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.Fingerprints), new List<FingerprintTemplate>());
                    break;
                case 16:
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.EmergencyContact));
                    using(XPCollection<DbEmployee> employees = new XPCollection<DbEmployee>(nativeEngine.Session)) {
                        foreach(DbEmployee employee in employees) {
                            int id = employee.ID;
                            // The two old columns are joined with the SQL || operator and a space;
                            // for example, name N and phone P give N P. Under standard SQL rules,
                            // a NULL in either column makes the whole result NULL.
                            sql = new Query(DatabaseDescription.GetMapTo<DbEmployee>()).SelectRaw("EmergencyContactName || ' ' || EmergencyContactPhone").Where(DatabaseDescription.KeyPropertyName, id).ToSQL(nativeEngine.Session);
                            employee.EmergencyContact = (string)nativeEngine.Session.ExecuteScalar(sql, id);
                            employee.Store();
                        }
                    }
                    // The old columns are dropped only after every employee has been copied,
                    // because the SELECT above reads them.
                    nativeEngine.DropColumns<DbEmployee>("EmergencyContactName", "EmergencyContactPhone");
                    break;
                case 17:
                    nativeEngine.AddColumn<DbEmployee>(nameof(DbEmployee.ForceBiometricIdentificationInTimeClock));
                    break;
                case 18:
                    nativeEngine.AddColumn<DbSpreadsheet>(true, nameof(DbSpreadsheet.EventSource));
                    using(XPCollection<DbSpreadsheet> spreadsheets = new XPCollection<DbSpreadsheet>(nativeEngine.Session)) {
                        foreach(DbSpreadsheet spreadsheet in spreadsheets) {
                            // The switch works on the int value so that the combined flags can be
                            // matched as one case label. Values other than Mobile, Administrator
                            // or both leave EventSource unchanged.
                            int eventVisibility = (int)spreadsheet.EventVisibility;
                            switch(eventVisibility) {
                                case (int)SpreadsheetEventVisibilities.Mobile:
                                    spreadsheet.EventVisibility = SpreadsheetEventVisibilities.All;
                                    spreadsheet.EventSource = SpreadsheetEventSources.Mobile;
                                    break;
                                case (int)SpreadsheetEventVisibilities.Administrator:
                                    spreadsheet.EventVisibility = SpreadsheetEventVisibilities.All;
                                    spreadsheet.EventSource = SpreadsheetEventSources.Administrator;
                                    break;
                                case (int)(SpreadsheetEventVisibilities.Mobile | SpreadsheetEventVisibilities.Administrator):
                                    spreadsheet.EventVisibility = SpreadsheetEventVisibilities.All;
                                    spreadsheet.EventSource = SpreadsheetEventSources.Administrator | SpreadsheetEventSources.Mobile;
                                    break;
                            }
                            // This runs for every spreadsheet, matched or not, and clears any bits
                            // outside SpreadsheetEventVisibilities.All.
                            spreadsheet.EventVisibility &= SpreadsheetEventVisibilities.All;
                            spreadsheet.Store();
                        }
                    }
                    break;
                case 19:
                    nativeEngine.AddColumn<DbSettings>(true, nameof(DbSettings.AcivateVacationAccumulationByDefault));
                    nativeEngine.AddColumn<DbPermission>(true, nameof(DbPermission.DisabilityLeaveAction));
                    nativeEngine.AddColumn<DbPermission>(true, nameof(DbPermission.VacationAction));
                    nativeEngine.AddColumn<DbBranch>(true, nameof(DbBranch.EnableBiometricIdentificationInTimeClock));
                    nativeEngine.AddColumn<DbBranch>(nameof(DbBranch.TimeClockTimeZone), TimeZone.GetLocalTimeZone());
                    break;
                case 20:
                    nativeEngine.AddColumn<DbSettings>(true, nameof(DbSettings.EnableBiometricIdentificationInTimeClock));
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.TimeClockTimeZone), TimeZone.GetLocalTimeZone());
                    break;
                case 21:
                    nativeEngine.AddTable<DbService>();
                    nativeEngine.AddTable<DbLog>();
                    DatabaseFormat.CreateServiceSettings(nativeEngine.Session);
                    break;
                case 22:
                    nativeEngine.AddColumn<DbStandaloneTimeClock>(true, nameof(DbStandaloneTimeClock.DeleteAfterImportUsingService));
                    nativeEngine.AddColumn<DbStandaloneTimeClock>(true, nameof(DbStandaloneTimeClock.ImportUsingService));
                    nativeEngine.AddColumn<DbSettings>(true, nameof(DbSettings.TimeClockStatistics));
                    nativeEngine.AddColumn<DbSettings>(nameof(DbSettings.TimeClockTimeCard));
                    break;
                case 23:
                    nativeEngine.AddColumn<DbUser>(nameof(DbUser.ServicePermissions));
                    // Each user's new ServicePermissions start as a copy of that user's
                    // SettingsPermissions.
                    using(XPCollection<DbUser> users = new XPCollection<DbUser>(nativeEngine.Session)) {
                        foreach(DbUser user in users) {
                            user.ServicePermissions = user.SettingsPermissions;
                            user.Store();
                        }
                    }
                    break;
                case 24:
                    using(XPCollection<DbEmployee> employees = new XPCollection<DbEmployee>(nativeEngine.Session)) {
                        foreach(DbEmployee employee in employees) {
                            // Each employee's payroll object is reset and then given the employee
                            // Number as its identifier before the employee is saved.
                            PayrollExport.EmployeePayrollSettings employeeSettings = employee.PayrollSettings;
                            // Expects exactly one property of the PayrollZalleRexNomina type;
                            // Single throws on zero or more than one.
                            PayrollExport.Payroll iPayroll = (PayrollExport.Payroll)typeof(PayrollExport.EmployeePayrollSettings).GetPropertiesOfType(typeof(PayrollExport.PayrollZalleRexNomina)).Single().GetValue(employeeSettings);
                            iPayroll.Reset();
                            int employeeIdentifier = employee.Number;
                            // Example: Number 42 becomes the identifier 42. The invariant culture
                            // keeps the text free of culture-specific formatting.
                            iPayroll.EmployeeIdentifier = employeeIdentifier.ToString(CultureInfo.InvariantCulture);
                            employee.Save();
                        }
                    }
                    break;
                case 25:
                    nativeEngine.AddColumn<DbService>(true, nameof(DbService.FKAttendServerPort));
                    break;
                case 26:
                    nativeEngine.AddColumn<DbService>(true, nameof(DbService.UploadAutomaticReports));
                    // default(DateTime) is DateTime.MinValue, used as the initial value of both
                    // upload hour columns.
                    nativeEngine.AddColumn<DbService>(nameof(DbService.AutomaticReportsUploadHour0), default(DateTime));
                    nativeEngine.AddColumn<DbService>(nameof(DbService.AutomaticReportsUploadHour1), default(DateTime));
                    break;
                case 27:
                    nativeEngine.AddColumn<DbSettings>(false, nameof(DbSettings.AllowUnrestrictedAccessToTimeClockTimeCard));
                    break;
                case 28:
                    // The boolean argument is false on Firebird and true on any other engine.
                    nativeEngine.AddColumn<DbService>(!isFirebird, nameof(DbService.SmackbioServerPort));
                    break;
            }
            // The demo rename runs after the version 28 statements, and only on the step that
            // reaches 28.
            if(version == 28) {
                UpgradeDemo(nativeEngine.Session);
            }
        }
        /// <summary>
        /// Replaces an old demo data set with the current DemoMaker definitions. It acts only when
        /// the table holds exactly as many employees as the old name list and every employee's
        /// first and last name, joined by a space, is in that list; repeated names still pass.
        /// Employees are taken in Number order. The first DemoMaker.DemoEmployeesCount receive the
        /// matching definition and the Demo flag, and Kill is called on the rest. Example: with 20
        /// employees and a count of N, employees 0 to N−1 are rewritten and the other 20−N are
        /// killed.
        /// </summary>
        static void UpgradeDemo(Session session) {
            // hay que actualziar la demo con nombres de hombres y mujeres
            string[] oldDemoNames = { "Andrés Morales", "Arturo Fuentes", "Bruno Salinas", "Carla Medina", "Claudia Vargas", "Daniel Herrera", "Emilio Cortés", "Esteban Rivas", "Fabiola Campos", "Felipe Ortega", "Gabriela Luna", "Irene Paredes", "Julia Serrano", "Karina Vega", "Marcos Ibarra", "Mario Delgado", "Raúl Pineda", "Silvia Rosales", "Susana Molina", "Tomás Aguilar" };
            using(XPCollection<DbEmployee> employees = new XPCollection<DbEmployee>(session)) {
                // Ordering by Number fixes which employee receives which definition from
                // DemoMaker.
                DbEmployee[] employeesArray = employees.OrderBy(o => o.Number).ToArray();
                if(employeesArray.Length == oldDemoNames.Length && employeesArray.All(o => oldDemoNames.Contains(o.Name + " " + o.LastName))) {
                    for(int i = 0; i < employeesArray.Length; i++) {
                        if(i < DemoMaker.DemoEmployeesCount) {
                            (string Name, string LastName, Gender Gender) employeeDefinition = DemoMaker.DemoEmployeeDefinitions.ElementAt(i);
                            employeesArray[i].Demo = true;
                            employeesArray[i].Name = employeeDefinition.Name;
                            employeesArray[i].LastName = employeeDefinition.LastName;
                            employeesArray[i].Gender = employeeDefinition.Gender;
                            employeesArray[i].Store();
                        } else {
                            employeesArray[i].Kill();
                        }
                    }
                }
            }
        }
    }
}
