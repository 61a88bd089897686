/*
 * Opens WinForms screens on their own or in a plain MDI form, and reaches their private controls
 * by reflection through GetField, GetProperty and GetMethod with non-public flags. It drives those
 * controls with property setters, PerformClick and Application.DoEvents, which lets the events of
 * showing and changing run before each assertion. Modal editors and message boxes are answered
 * from a Timer, whose Tick runs inside the modal loop. Help and the language are set up only when
 * their static values are still null, so a test run earlier may already have done it. The
 * constructor keeps Config.ini and connects to a new Screens.ta2.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Screens whose job rests on the order of the DevExpress events: the USB collector ticks the files it
    /// finds once its list reloads, and the time cards of several employees fill each card's header from
    /// the print event of its first cell. Ws is static, so these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class ScreensTests : TestDatabase
    {
        /// <summary>
        /// Config.ini is kept because one test writes CustomReportPath into it. That test removes
        /// the setting again in its finally block.
        /// </summary>
        public ScreensTests() : base(keepConfigIni: true)
        {
            Connect("Screens.ta2");
        }

        // Every punch file found in the chosen folder starts ticked, so Aceptar collects them all.
        [Fact]
        public void UsbCollectorTicksEveryFileItFinds()
        {
            // Two files in the tab-separated log layout, each with a header and one punch, stand
            // for a USB drive in the test folder.
            var drive = Directory.CreateDirectory(Path.Combine(Folder, "USB")).FullName;
            foreach (var name in new[] { "001_GLog.txt", "002_GLog.txt" })
                File.WriteAllLines(Path.Combine(drive, name), new[] { "No\tMchn\tEnNo\t\tName\t\tMode\tIOMd\tDateTime", "1\t1\t00000007\t\t\t\t1\t0\t2026/12/10  08:01:00" });
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            using (var collector = new EventsDiskCollector())
            {
                // Reads a private field of the collector by name. A renamed field makes GetField
                // return null, and the test fails with a NullReferenceException.
                T Field<T>(string name) => (T)typeof(EventsDiskCollector).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(collector);
                collector.Show();
                // Lets the shown form finish loading before its controls are changed.
                Application.DoEvents();

                Field<PathSelector>("pathSelectorFolder").Value = (FilePath)drive;
                // Choosing the specific folder after its path is set makes the list reload from
                // that folder. Both files found must then be selected, two in all.
                Field<RadioCheckEdit>("radioCheckEditSearchSpecificFolder").Checked = true;

                Assert.Equal(2, Field<GridEx>("gridExEvents").SelectedObjects.Count());
            }
        }

        // A user holding the general notice's Guardar right can save the notice once "Vaciar contenido" changed it.
        [Fact]
        public void AUserWithTheNoticeSaveRightSavesAnEmptiedNotice()
        {
            // The user has only View and Save on the notice.
            new DbUser(Ws.Session) { Name = "avisos", Password = "1", NoticePermissions = UserPermissions.View | UserPermissions.Save }.Save();
            Assert.True(Ws.LogIn("avisos", "1"));
            using (var messages = new Messages())
            {
                T Field<T>(string name) => (T)typeof(Messages).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messages);
                messages.Show();
                Application.DoEvents();
                // Save starts disabled, as nothing has changed yet.
                Assert.False(Field<BarButtonItem>("barButtonItemSaveNotice").Enabled);

                // Emptying the content counts as a change, which must enable Save for this user.
                Field<BarButtonItem>("barButtonItemBlank").PerformClick();

                Assert.True(Field<BarButtonItem>("barButtonItemSaveNotice").Enabled);
            }
        }

        // After Rechazar cambios undid a wider margin, choosing that margin again can be saved.
        [Fact]
        public void AMarginChosenAgainAfterRejectingItCanBeSaved()
        {
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            using (var messages = new Messages())
            {
                T Field<T>(string name) => (T)typeof(Messages).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messages);
                messages.Show();
                Application.DoEvents();
                var wide = Field<BarButtonItem>("barButtonItemMarginWide");
                // The wide margin is chosen, then discarded. DoEvents lets the discard's events
                // run before the same margin is chosen a second time.
                wide.PerformClick();
                Field<BarButtonItem>("barButtonItemDiscardChanges").PerformClick();
                Application.DoEvents();

                wide.PerformClick();

                // The second choice must count as a change again, though it matches the margin
                // chosen before the discard.
                Assert.True(Field<BarButtonItem>("barButtonItemSaveNotice").Enabled);
            }
        }

        // Clicking an employee of Mensajes personales after focus left the window raises no error.
        [Fact]
        public void TheMessagesGridTakesFocusBackFromOutsideTheWindow()
        {
            CreateEmployee(DateTime.Today.AddDays(-30));
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            using (var main = new Form { IsMdiContainer = true })
            using (var messages = new Messages { MdiParent = main })
            {
                // A text box in the MDI parent but outside the Messages screen gives focus a place
                // to go outside the screen.
                var outside = new TextBox { Dock = DockStyle.Top };
                main.Controls.Add(outside);
                main.Show();
                messages.Show();
                // ViewMode and its enum are private, so the value 1 of the nested ViewModeEnum is
                // built with Enum.ToObject and set by reflection.
                typeof(Messages).GetProperty("ViewMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(messages, Enum.ToObject(typeof(Messages).GetNestedType("ViewModeEnum", BindingFlags.NonPublic), 1));
                Application.DoEvents();
                outside.Select();
                var grid = (Control)typeof(Messages).GetField("gridEmployeesEmployees", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messages);

                // Selecting the grid's first inner control brings focus back from the outside text
                // box. The active control must then be the grid or lie inside it.
                grid.Controls[0].Select();

                Assert.True(messages.ActiveControl.Contains(grid));
            }
        }

        // Each time card's header shows its own employee's department.
        [Fact]
        public void TimeCardsOfTwoEmployeesShowEachOnesDepartment()
        {
            var monday = new DateTime(2024, 3, 4);
            var employees = new[] { "Ventas", "Compras" }.Select((department, i) =>
            {
                // Both departments are sorters with SorterIndex 1, so each employee's Sorter1
                // names a department. The index i + 1 gives the employees Ana1 and Ana2.
                var sorter = new DbSorter(Ws.Session) { Name = department, SorterIndex = 1 };
                sorter.Store();
                var employee = CreateEmployee(monday, i + 1);
                employee.Sorter1 = sorter;
                employee.Store();
                return employee;
            }).ToArray();
            var reports = new ReportCollection(new EmployeesIntervalCriteria(employees, monday, monday));
            reports.Generate();
            var timeCard = Ws.Session.GetQuery<DbTimeCard>().First();
            // The header then prints Sorter1, and each card must show only its own employee's
            // department.
            timeCard.HeaderSorter1 = true;

            using (var report = new TimeCardReport { DataSource = reports, TimeCard = timeCard })
            {
                report.CreateDocument();

                var pages = report.PrintingSystem.Document.Pages.Select(o => string.Join("|", o.Bricks.OfType<TextBrick>().Select(b => b.Text))).ToArray();
                Assert.Contains(pages, o => o.Contains("Ana1") && o.Contains("Ventas") && !o.Contains("Compras"));
                Assert.Contains(pages, o => o.Contains("Ana2") && o.Contains("Compras") && !o.Contains("Ventas"));
            }
        }

        // A reward total printed on one employee's card is not printed again on the next card, whose policy gives none.
        [Fact]
        public void ARewardTotalStaysOnTheCardOfTheEmployeeWhosePolicyGivesIt()
        {
            var monday = new DateTime(2024, 3, 4);
            var first = CreateEmployee(monday, 1);
            var second = CreateEmployee(monday, 2);
            var rewarding = new DbPolicy(Ws.Session) { Name = "Premio", GivePunctualityReward = true };
            rewarding.Store();
            // Only the first employee's first policy assignment gets the policy with the
            // punctuality reward. The second keeps the policy it was created with.
            first.PolicyAssignments[0].Policy = rewarding;
            first.Store();
            var reports = new ReportCollection(new EmployeesIntervalCriteria(new[] { first, second }, monday, monday));
            reports.Generate();
            var timeCard = Ws.Session.GetQuery<DbTimeCard>().First();
            // The default totals include the punctuality reward, whose short caption is searched
            // for on each employee's page.
            timeCard.TotalFields = DbTimeCard.TotalFieldsDefaultValue.ToArray();

            using (var report = new TimeCardReport { DataSource = reports, TimeCard = timeCard })
            {
                report.CreateDocument();

                var pages = report.PrintingSystem.Document.Pages.Select(o => string.Join("|", o.Bricks.OfType<TextBrick>().Select(b => b.Text))).ToArray();
                var caption = TotalReportField.IsPunctualityReward.ShortCaption;
                Assert.Contains(pages, o => o.Contains("Ana1") && o.Contains(caption));
                Assert.Contains(pages, o => o.Contains("Ana2") && !o.Contains(caption));
            }
        }

        // Registros > Nuevo keeps the date the calendar proposes when only the hour is typed.
        [Fact]
        public void ANewPunchWithATypedHourIsStoredOnTheProposedDate()
        {
            var employee = CreateEmployee(DateTime.Today.AddDays(-30));
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            if (LocalBase.Language == null)
                LocalBase.Initialize(System.Threading.Thread.CurrentThread, Product.Country, LocalBase.LanguageES);
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            using (var main = new Form { IsMdiContainer = true })
            using (var events = new Events { MdiParent = main })
            using (var timer = new Timer { Interval = 100 })
            {
                main.Show();
                events.Show();
                Application.DoEvents();
                // The calendar's interval start is the date Nuevo proposes, read before the editor
                // opens.
                var proposed = ((IntervalDateNavigator)typeof(Events).GetField("intervalDateNavigatorCalendar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events)).Value.Start;
                // ShowModal below blocks in a modal loop. This Tick runs inside it, waits until
                // the EventEditor is open, then stops the timer so it acts only once.
                timer.Tick += (sender, e) =>
                {
                    var editor = Application.OpenForms.OfType<EventEditor>().SingleOrDefault();
                    if (editor == null) return;
                    timer.Stop();
                    T Field<T>(Type type, object o, string name) => (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
                    var picker = Field<DayTimePicker>(typeof(EventEditor), editor, "dayTimePickerDateTime");
                    // Typing '9' reaches the hour box through its private OnKeyPress, as a key
                    // press would. OK is then pressed, which closes the editor and lets ShowModal
                    // return the new punch.
                    typeof(TwoDigitTextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<TwoDigitTextBox>(typeof(DayTimePicker), picker, "textBoxExHour"), new object[] { new KeyPressEventArgs('9') });
                    Field<ButtonEx>(typeof(ModalForm), editor, "buttonExOK").PerformClick();
                };
                timer.Start();

                var punch = (DbEvent)DataForm.ShowModal(events, typeof(EventEditor), employee);

                // Only the hour was typed, so the punch must be the proposed date plus 9 hours.
                Assert.Equal(proposed.AddHours(9), punch.DateTime);
            }
        }

        // A custom report (Config.ini's CustomReportPath) that fails for one employee leaves Registros
        // refreshing for the next one.
        [Fact]
        public void RegistrosRefreshesAfterAReportThatFailed()
        {
            var ana1 = CreateEmployee(DateTime.Today.AddDays(-30));
            var ana2 = CreateEmployee(DateTime.Today.AddDays(-30), 2);
            var script = Path.Combine(Folder, "Informe.cs");
            // The custom report throws from CreateReportDay only for employee number 2, so only
            // Ana2's report fails.
            File.WriteAllText(script, "using IxdaTor.TimeAndAttendance.Core; public class Informe : Report { public Report New() { return new Informe(); } "
                + "public override ReportDay CreateReportDay() { if (Employee.Number == 2) throw new System.InvalidOperationException(); return base.CreateReportDay(); } }");
            new Ini(ConfigIniPath, "Config").Write(nameof(ConfigIni.CustomReportPath), script);
            // The report type is loaded again from Config.ini, so the script applies to reports
            // made from here on.
            CustomReport.InitializeCustomReport();
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            if (LocalBase.Language == null)
                LocalBase.Initialize(System.Threading.Thread.CurrentThread, Product.Country, LocalBase.LanguageES);
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            try
            {
                using (var main = new Form { IsMdiContainer = true })
                using (var events = new Events { MdiParent = main })
                {
                    main.Show();
                    events.Show();
                    Application.DoEvents();
                    var employees = (GridEmployees)typeof(Events).GetField("gridEmployeesEmployees", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events);

                    // Focusing Ana2 lets the exception reach the caller. Focusing Ana1 next must
                    // still rebuild the screen's report for her.
                    Assert.Throws<InvalidOperationException>(() => employees.FocusedEmployee = ana2);
                    employees.FocusedEmployee = ana1;

                    Assert.Same(ana1, events.Report.Employee);
                }
            }
            finally
            {
                // Removes the setting and loads the report type again, so later tests build the
                // default report.
                ConfigIni.Delete(nameof(ConfigIni.CustomReportPath));
                CustomReport.InitializeCustomReport();
            }
        }

        // The finger page of the enrolment wizard warns of a captured finger only when the employee has one,
        // and the capture page shows one progress box per sample the reader asks for (5 for a DigitalPersona reader).
        [Fact]
        public void FingerprintWizardPagesFollowTheEmployeeAndTheReader()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "DigitalPersona"));
            // The devices folder points at the test folder. Its empty DigitalPersona subfolder
            // makes a reader of that kind appear in the list after the refresh.
            Environment.SetEnvironmentVariable("IXDATOR_DEVICES_DIR", Folder);
            try
            {
                using (var wizard = new IxdaTor.TimeAndAttendance.WinForms.Forms.FingerprintEnrollment())
                {
                    T Field<T>(string name) => (T)wizard.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
                    // No existing templates are set, so the finger page must hide the alert about
                    // an already captured finger.
                    wizard.GetType().GetField("ExistingFingerprintTemplates", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wizard, new FingerprintTemplate[0]);
                    wizard.GetType().GetMethod("RefreshFingerprintReaders", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, null);
                    var readers = Field<DevExpress.XtraEditors.ListBoxControl>("listBoxControlReaders");
                    // The first reader is chosen, and the capture page must then show its 5 sample
                    // boxes.
                    readers.SelectedItem = readers.Items[0];
                    wizard.Show();

                    Field<DevExpress.XtraWizard.WizardControl>("wizardControlMain").SelectedPage = Field<DevExpress.XtraWizard.WizardPage>("wizardPageFinger");
                    Assert.False(Field<DevExpress.XtraLayout.LayoutControlItem>("layoutControlItemExistingFingerprintAlert").ContentVisible);

                    Field<DevExpress.XtraWizard.WizardControl>("wizardControlMain").SelectedPage = Field<DevExpress.XtraWizard.WizardPage>("wizardPageEnrollment");
                    Assert.Equal(5, Field<TableLayoutPanel>("tableLayoutPanelProgress").Controls.Cast<Control>().Count(o => o.Visible));
                    wizard.Close();
                }
            }
            finally
            {
                // The variable is cleared whatever happens, so later tests don't look in this
                // folder.
                Environment.SetEnvironmentVariable("IXDATOR_DEVICES_DIR", null);
            }
        }

        // Bitácora opens with the newest entry on top.
        [Fact]
        public void TheLogListsTheNewestEntryFirst()
        {
            var logger = new Logger(Ws.Session);
            var newest = logger.LogSATCServerStartFailed("SBXServer", "5005");
            var oldest = logger.LogSATCServerStartFailed("FKAttendServer", "7005");
            // The second entry is logged later but is moved an hour earlier, so the newest entry
            // is not the last one written.
            oldest.DateTime = newest.DateTime.AddHours(-1);
            oldest.Store();
            using (var viewer = new LogViewer())
            {
                // The viewer is given the application the entries were logged under, so it lists
                // them.
                typeof(LogViewer).GetField("Application", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(viewer, newest.Application);
                viewer.Show();
                Application.DoEvents();

                Assert.Same(newest, ((GridEx)typeof(LogViewer).GetField("gridExLogs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer)).FocusedObject);
            }
        }

        // The schedules offered by Edición en grupo > Horario come without the employee-count
        // column, which the chooser asks to leave out.
        [Fact]
        public void TheScheduleChooserLeavesOutTheEmployeeCount()
        {
            CreateEmployee(new DateTime(2026, 1, 5));
            // Schedule assignment makes the grid list schedules. AcquireContents loads it without
            // showing a form.
            using (var assigner = new Assigner { AssignmentType = AssignerType.Schedule })
            {
                assigner.Grid.AcquireContents();

                Assert.Null(assigner.Grid.Columns[EmployeeCounter.EmployeeCountFieldName]);
            }
        }

        // A screen opened outside the main window, or never opened, closes without error.
        [Fact]
        public void AScreenOutsideTheMainWindowClosesWithoutError()
        {
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            // A screen disposed without ever being shown must not throw. The second one is shown
            // and closed without an MDI parent, and the test passes if neither throws.
            new Messages().Dispose();
            using (var messages = new Messages())
            {
                messages.Show();
                Application.DoEvents();

                messages.Close();
            }
        }

        // Remover with no chosen total leaves the chosen totals as they are.
        [Fact]
        public void RemovingWithNoChosenTotalKeepsTheTotals()
        {
            using (var selector = new TotalFieldSelector())
            {
                // The list and the Remove button are private fields of FieldSelector, the base
                // type, so the lookup uses that type.
                T Field<T>(string name) => (T)typeof(FieldSelector).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
                ((IValuable)selector).SetValue(new[] { new ReportFieldSettings(TotalReportField.AbsenceCount) });
                // No item is chosen in the list of chosen totals when Remove is pressed.
                Field<DevExpress.XtraEditors.ImageListBoxControl>("listBoxControlDestination").SelectedIndex = -1;

                Field<ButtonEx>("buttonExRemove").PerformClick();

                Assert.Equal(new[] { TotalReportField.AbsenceCount }, ((ReportFieldSettings[])((IValuable)selector).GetValue()).Select(o => o.Field));
            }
        }

        // Copiar empleados from a clock to a file that can't be written tells why in a message and stays on the employee page.
        [Fact]
        public void AnEmployeeCopyToAFileThatCantBeWrittenSaysWhy()
        {
            var messages = 0;
            using (var copier = new StandaloneTimeClockEmployeeCopier())
            using (var timer = new Timer { Interval = 100 })
            {
                T Field<T>(string name) => (T)typeof(StandaloneTimeClockEmployeeCopier).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(copier);
                timer.Tick += (sender, e) =>
                {
                    // The WinForms message box form is a private type, so it is matched by its
                    // full name. The timer counts and closes each one it finds.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().FullName == typeof(MessageBox).FullName + "+MessageBoxForm").ToArray())
                    {
                        messages++;
                        box.Close();
                    }
                };
                timer.Start();
                copier.Show();
                var wizard = Field<DevExpress.XtraWizard.WizardControl>("wizardControlMain");
                Field<DevExpress.XtraEditors.CheckEdit>("checkEditDestinationFile").Checked = true;
                // The destination file lies in a Retirada subfolder that the test doesn't create.
                Field<PathSelector>("pathSelectorDestinationFile").Value = (FilePath)Path.Combine(Folder, "Retirada", "Empleados.dat");
                // The employee page with the employees read from the source clock, as its progress window gives them.
                wizard.SelectedPage = Field<DevExpress.XtraWizard.WizardPage>("wizardPageEmployeeSelection");
                // The employees read from the source clock are set straight on the private
                // AllEmployeesData, standing in for the progress window, with one employee.
                typeof(StandaloneTimeClockEmployeeCopier).GetProperty("AllEmployeesData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(copier, new IxdaTor.TimeAndAttendance.Core.SATC.DeviceEmployees { new IxdaTor.TimeAndAttendance.Core.SATC.DeviceEmployee(1, "Ana Pérez López", null) });

                // Moving to the completion page tries the copy. The write fails, so the wizard
                // must stay on the employee page after exactly one message.
                wizard.SelectedPage = Field<DevExpress.XtraWizard.CompletionWizardPage>("completionWizardPageCompletition");

                Assert.Same(Field<DevExpress.XtraWizard.WizardPage>("wizardPageEmployeeSelection"), wizard.SelectedPage);
                Assert.Equal(1, messages);
                copier.Close();
            }
        }
    }
}
