/*
 * Checks rights rules in the WinForms layer. The edition set through ProductFeature decides which
 * pages a settings form shows, and a user's limits decide which employees the selector lists, what
 * IsEmployeeAllowed returns and whether importing is enabled. ProductFeature is static, so the
 * edition in force when each test is built is captured and restored in Dispose, and a test that
 * sets another edition leaves no trace. Private controls are reached by reflection, and a timer
 * closes message boxes that would otherwise hold up an acceptance step.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Rights rules: a form's rules of the edition applied when it loads, and the employees a
    /// user may see.
    /// </summary>
    [Collection("Ws")]
    public class RightsTests : TestDatabase
    {
        /// <summary>
        /// Captured at construction, before any test changes the edition.
        /// </summary>
        private readonly (ProductIds, Country) EditionBefore = (ProductFeature.ProductId, ProductFeature.Country);

        public RightsTests()
        {
            Connect("Rights.ta2");
        }

        public override void Dispose()
        {
            // Restores the edition before the base disposal, because ProductFeature.Initialize
            // changes static state shared by every test.
            ProductFeature.Initialize(EditionBefore.Item1, EditionBefore.Item2);
            base.Dispose();
        }

        // Configuración shows the administrator password only to an edition without users.
        [Fact]
        public void AFormAppliesTheRulesOfTheEditionWhenItLoads()
        {
            ProductFeature.Initialize(Product.ProductId, Product.Country);
            HelpViewer.LoadGZipXML(MiscellaneousResources.InHelp);

            using (var form = new Settings())
            {
                form.Show();
                // Pages are keyed by control name; ToDictionary would throw if two pages shared a
                // name.
                var pages = form.GetAllControls<XtraTabPage>().ToDictionary(o => o.Name);
                Assert.False(pages["xtraTabPageAdminPassword"].PageVisible);
                Assert.True(pages["xtraTabPageSorters"].PageVisible);
            }
        }

        // A user limited to one department sees its employees only in every employee list; the
        // administrator sees them all.
        [Fact]
        public void AUserLimitedToADepartmentListsOnlyItsEmployees()
        {
            // SorterIndex 1 makes this department a value of Sorter1, the field the supervisor is
            // limited by.
            var department = new DbSorter(Ws.Session) { Name = "Administración", SorterIndex = 1 };
            department.Save();
            var ana = CreateEmployee(1, "Ana");
            ana.Sorter1 = department;
            ana.Save();
            CreateEmployee(2, "Luis");
            // The supervisor may only view employees whose Sorter1 is this department.
            new DbUser(Ws.Session) { Name = "supervisor", Password = "1234", AllowedEmployees = UserAllowedEmployee.Specific, AllowSpecificSorter1Only = true, AllowedSorter1 = department, EmployeePermissions = UserPermissions.View }.Save();

            Assert.True(Ws.LogIn("supervisor", "1234"));
            // Luis has no department, so only Ana is listed; logging in as administrator
            // afterwards lists both.
            Assert.Equal(new[] { "Ana" }, ListedEmployees());

            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            Assert.Equal(new[] { "Ana", "Luis" }, ListedEmployees());
        }

        // Each limit of "some employees" narrows them; "none" leaves none.
        [Fact]
        public void EachLimitOfAUserNarrowsTheEmployeesItAllows()
        {
            var company = new DbCompany(Ws.Session) { Name = "Norte", ShortName = "N" };
            var branch = new DbBranch(Ws.Session) { Name = "Centro" };
            // Neither employee is saved; IsEmployeeAllowed is called on the objects as built.
            var both = new DbEmployee(Ws.Session) { Company = company, Branch = branch };
            var companyOnly = new DbEmployee(Ws.Session) { Company = company };
            var user = new DbUser(Ws.Session) { AllowedEmployees = UserAllowedEmployee.Specific, AllowSpecificCompanyOnly = true, AllowedCompany = company };

            Assert.True(user.IsEmployeeAllowed(companyOnly));
            // An employee with no company fails the company limit.
            Assert.False(user.IsEmployeeAllowed(new DbEmployee(Ws.Session)));
            // Adding a branch limit keeps the company limit as well: both must match, so the
            // company-only employee is now refused.
            user.AllowSpecificBranchOnly = true;
            user.AllowedBranch = branch;
            Assert.True(user.IsEmployeeAllowed(both));
            Assert.False(user.IsEmployeeAllowed(companyOnly));
            // With the allowed employees set to Null, even an employee that matches both limits is
            // refused.
            user.AllowedEmployees = UserAllowedEmployee.Null;
            Assert.False(user.IsEmployeeAllowed(both));
        }

        // Empleados > Importar stays off for a user without the Import right, outside a demo database too.
        [Fact]
        public void ImportIsOffForAUserWithoutTheImportRight()
        {
            new DbUser(Ws.Session) { Name = "consulta", Password = "1", EmployeePermissions = UserPermissions.View }.Save();
            Assert.True(Ws.LogIn("consulta", "1"));
            // Help is initialized only when no product identifier is set yet, so it is not loaded
            // twice when another test already loaded it.
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();

            using (var main = new Form { IsMdiContainer = true })
            using (var employees = new Employees { MdiParent = main })
            {
                main.Show();
                employees.Show();
                // Lets queued messages run so that the child form finishes loading and sets its
                // buttons before the check.
                Application.DoEvents();

                // The import button is a private field of Employees, read by reflection; it must
                // be disabled for a user with View rights only.
                Assert.False(((DevExpress.XtraBars.BarButtonItem)typeof(Employees).GetField("barButtonItemImportFromFile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(employees)).Enabled);
            }
        }

        private static string[] ListedEmployees()
        {
            // The selector is placed on a form and created, then ForceInitialize fills its data
            // source. Names are read from the ViewEx rows and sorted, so the comparison ignores
            // list order.
            using (var form = new Form())
            using (var selector = new EmployeeSelector())
            {
                form.Controls.Add(selector);
                selector.CreateControl();
                selector.ForceInitialize();
                return ((ViewEx)selector.DataSource).AsIEnumerable().Select(o => ((DbEmployee)o.GetObject()).Name).OrderBy(o => o).ToArray();
            }
        }

        /// <summary>Configuración on the settings, as SettingsEditor.ShowModal opens it.</summary>
        private class Settings : SettingsEditor
        {
            /// <summary>
            /// EditObject is set in the constructor, so the form edits the current settings, as it
            /// does when SettingsEditor.ShowModal opens it.
            /// </summary>
            public Settings() => EditObject = Ws.Settings;
        }

        // An edition without users: Aceptar with an administrator password that the confirmation
        // does not match keeps the stored password.
        [Fact]
        public void AnUnconfirmedAdministratorPasswordIsNotStored()
        {
            // The edition is set before the form is built, so the form loads with that edition's
            // rules.
            ProductFeature.Initialize(ProductIds.TIPOWER, Product.Country);
            HelpViewer.LoadGZipXML(MiscellaneousResources.InHelp);
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            var before = Ws.CurrentUser.Password;

            using (var form = new Settings())
            using (var timer = new Timer { Interval = 100 })
            {
                // Reads a private field from this form; the declaring type is passed because
                // GetField with NonPublic does not return private fields declared on base classes.
                T Field<T>(System.Type type, string name) => (T)type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                // As DataForm.ShowModal does with an object to edit.
                typeof(DataForm).GetMethod("FromObject", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { Ws.Settings });
                form.Show();
                Field<DevExpress.XtraEditors.TextEdit>(typeof(SettingsEditor), "textEditAdminPassword").Text = "1234";
                Field<DevExpress.XtraEditors.TextEdit>(typeof(SettingsEditor), "textEditConfirmAdminPassword").Text = "4321";
                // The mismatch message is closed as the user would close it.
                timer.Tick += (sender, e) =>
                {
                    // The message box form is a private nested type, so it is found by its full
                    // name: MessageBox's name plus "+MessageBoxForm".
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().FullName == typeof(MessageBox).FullName + "+MessageBoxForm").ToArray())
                        box.Close();
                };
                timer.Start();

                // Clicking OK runs the form's acceptance, and the password mismatch must stop it
                // before anything is stored.
                Field<ButtonEx>(typeof(ModalForm), "buttonExOK").PerformClick();

                // Compared with the password read before the form opened.
                Assert.Equal(before, Ws.CurrentUser.Password);
            }
        }
    }
}
