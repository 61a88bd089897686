/*
 * Edits one DbUser in a DataForm dialog: name, password with confirmation, description and e-mail,
 * a tree of permission check boxes, and which employees the user may manage. The constructor first
 * makes sure the static ProgramMenu exists, then builds the designer controls, then
 * FillPermissions fills controlSheetPermissions with one group per permission area, each check
 * identified by its group key together with a UserPermissions value. Preset buttons clear the
 * sheet and re-check subsets of it by those keys, EnforceDigitalRights hides groups by
 * ProductFeature, and handlers on three employee checks keep fingerprint enrollment tied to View
 * and Edit. OnLoad locks down the administrator account, OnOKClick clears children of unchecked
 * parents before the base call, and FromObject and ToObject carry the confirmation password by
 * hand.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Edit form for a DbUser. The permission tree is built in code from the table in
    /// FillPermissions, not by the designer, and the Employees tab maps three radio checks to
    /// UserAllowedEmployee values (None stores Null).
    /// </summary>
    public class User : DataForm, IValidationErrorAware<UserValidationErrorReason>, IDigitalRightsAware
    {
        #region Contructores

        /// <summary>
        /// The steps below run in a fixed order: the menu must exist before FillPermissions asks it
        /// for captions, and the designer controls must exist before FillPermissions fills the
        /// sheet and before the radio checks get their values.
        /// </summary>
        public User()
        {
            // The menu is static and built once, then shared by every instance of this form.
            // FillPermissions reads its captions and small images, so it must exist before
            // FillPermissions runs.
            if (ProgramMenu == null)
            {
                // Only the first User form reaches this; later instances skip the block and reuse
                // the same menu object through the static field.
                ProgramMenu = new ProgramMenu();
                // CreateControl forces the menu's handle and items into being so that
                // GetItemByProgramMenuItem can return them without the menu ever being shown.
                ProgramMenu.CreateControl();
            }

            // Creates every designer control and attaches the Click, Paint and CheckedChanged
            // handlers declared below.
            InitializeComponent();
            SetIcon(Bitmap16x16.Key);

            // Must run after InitializeComponent, because controlSheetPermissions is created
            // there.
            FillPermissions();
            // Groups the three radio checks under one identifier so that checking one unchecks the
            // others.
            RadioCheckEdit.SetIdentifier(new[] { radioCheckEditAllowedEmployeesAll, radioCheckEditAllowedEmployeesSpecific, radioCheckEditAllowedEmployeesNone }, "AllowedEmployees");
            // The designer leaves Value = 0 on all three; these lines give each check its enum
            // value. Changing the enum numbering changes what is stored.
            radioCheckEditAllowedEmployeesAll.Value = (int)UserAllowedEmployee.All;
            radioCheckEditAllowedEmployeesSpecific.Value = (int)UserAllowedEmployee.Specific;
            // The designer marks All as the selected check with EditValue true, so All is what
            // shows when nothing else sets the group.
            radioCheckEditAllowedEmployeesNone.Value = (int)UserAllowedEmployee.Null;
        }

        #endregion Contructores

        #region Constructores Estáticos

        /// <summary>
        /// One menu shared by every User form; in this class it serves only as the source of
        /// captions and small images for the menu-backed permission groups in FillPermissions.
        /// </summary>
        private static ProgramMenu ProgramMenu;

        #endregion Constructores Estáticos

        #region Campos

        /// <summary>
        /// These three are looked up in the sheet at the end of FillPermissions rather than created
        /// by the designer, so they stay null until it has run; the enrollment handlers read all
        /// three.
        /// </summary>
        private FlagsCheckEdit FlagsCheckEditEmployeeEdit;
        private FlagsCheckEdit FlagsCheckEditEmployeeEnrollFingerprint;
        private FlagsCheckEdit FlagsCheckEditEmployeeView;
        private IContainer components;
        private TextEdit textEditConfirmPassword;
        private TextEdit textEditDescription;
        private TextEdit textEditEMail;
        private TextEdit textEditName;
        private TextEdit textEditPassword;
        private EmptySpaceItem emptySpaceItemEmptySpace;
        private EmptySpaceItem emptySpaceItemSpace;
        private LayoutControl layoutControlEmployees;
        private LayoutControl layoutControlProfile;
        private LayoutControlGroup layoutControlGroupAllowedEmployees;
        private LayoutControlGroup layoutControlGroupEmployees;
        private LayoutControlGroup layoutControlGroupIdentification;
        private LayoutControlGroup layoutControlGroupPermissions;
        private LayoutControlGroup layoutControlGroupProfile;
        private LayoutControlItem layoutControlItemMain;
        private LayoutControlItem layoutControlItemAllowAll;
        private LayoutControlItem layoutControlItemAllowedEmployeesNone;
        private LayoutControlItem layoutControlItemAllowSpecific;
        private LayoutControlItem layoutControlItemConfirmPassword;
        private LayoutControlItem layoutControlItemDescription;
        private LayoutControlItem layoutControlItemEMail;
        private LayoutControlItem layoutControlItemEmployeesFilters;
        private LayoutControlItem layoutControlItemName;
        private LayoutControlItem layoutControlItemPassword;
        private LayoutControlItem layoutControlItemPermissions;
        private LayoutControlItem layoutControlItemRemoveAllPermissions;
        private LayoutControlItem layoutControlItemSetAllPermissions;
        private LayoutControlItem layoutControlItemSetLimitedAdministratorPermissions;
        private LayoutControlItem layoutControlItemSetReportsOnlyPermissions;
        private XtraTabControl xtraTabControlMainTab;
        private XtraTabPage xtraTabPageEmployees;
        private XtraTabPage xtraTabPageProfile;
        /// <summary>
        /// Enabled only while the Specific check is checked, through
        /// RadioCheckEditAllowedEmployeesSpecific_CheckedChanged.
        /// </summary>
        private EmployeeFilters employeeFiltersEmployeeFiltersEmployeesFilters;
        private ButtonEx buttonExRemoveAllPermissions;
        private ButtonEx buttonExSetAllPermissions;
        private ButtonEx buttonExSetLimitedAdministratorPermissions;
        private ButtonEx buttonExSetReportsOnlyPermissions;
        /// <summary>
        /// Holds the whole permission tree; the presets, the visibility pass and the OK cleanup all
        /// search its controls for FlagsCheckEdit items, told apart by GroupIdentifier together
        /// with Value.
        /// </summary>
        private ControlSheet controlSheetPermissions;
        /// <summary>
        /// All three share the identifier given in the constructor; only Specific has a
        /// CheckedChanged handler.
        /// </summary>
        private RadioCheckEdit radioCheckEditAllowedEmployeesAll;
        private RadioCheckEdit radioCheckEditAllowedEmployeesNone;
        private RadioCheckEdit radioCheckEditAllowedEmployeesSpecific;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// The name field is read-only for the administrator (see OnLoad), so focus starts on the
        /// password instead.
        /// </summary>
        protected override Control FirstFocusableControl
        {
            get
            {
                // EditUser must be available when focus is chosen; if EditObject were null the
                // cast would give null and this read would throw.
                if (EditUser.IsAdministrator == false)
                {
                    return textEditName;
                }

                return textEditPassword;
            }
        }

        /// <summary>
        /// Typed view of the base's EditObject. GetEditObjectType names DbUser for this form; an
        /// edited object of any other type would make the cast throw InvalidCastException.
        /// </summary>
        private DbUser EditUser
        {
            get
            {
                return (DbUser)EditObject;
            }
        }

        #endregion Propiedades

        #region Métodos

        public void ButtonExRemoveAllPermissions_Click(object sender, EventArgs e)
        {
            // Unchecking every box includes the employee View and Edit checks, whose handlers then
            // recompute whether enrollment is enabled if their state changed.
            SetAllPermissionsChecked(false);
        }

        public void ButtonExSetAllPermissions_Click(object sender, EventArgs e)
        {
            // When Edit goes from unchecked to checked, its handler also checks enrollment and
            // then disables it because View and Edit are both on.
            SetAllPermissionsChecked(true);
        }

        /// <summary>
        /// Clears everything, then checks whole groups (root plus all children) from the list, then
        /// unchecks Design wherever it appears. Drawing is suspended so the many check changes
        /// repaint once.
        /// </summary>
        public void ButtonExSetLimitedAdministratorPermissions_Click(object sender, EventArgs e)
        {
            controlSheetPermissions.SuspendDrawing();
            // The finally resumes drawing even when First below throws for an identifier that
            // FillPermissions never added.
            try
            {
                SetAllPermissionsChecked(false);

                // Groups missing from this list, such as UserPermissions, SorterPermissions,
                // CompanyPermissions, BranchPermissions, SpreadsheetPermissions,
                // KnownPlacePermissions, DirectQueryPermissions, SettingsPermissions and
                // ServicePermissions, stay fully cleared after the first step.
                string[] permissionIdentifiers = {
                "NonWorkingDayPermissions",
                "SchedulePermissions",
                "PolicyPermissions",
                "NoticePermissions",
                "MessagePermissions",
                "EmployeePermissions",
                "PermissionPermissions",
                "DocumentPermissions",
                "EventPermissions",
                "TimeCardPermissions",
                "StandaloneTimeClockPermissions",
                "InsOutsPermissions",
                "MobilePermissions" };
                foreach (var permissionIdentifier in permissionIdentifiers)
                {
                    string identifierCopy = permissionIdentifier;
                    // First throws if no check edit carries this group identifier, so every name
                    // in the list must match a key added in FillPermissions. The local copy keeps
                    // the lambda bound to this iteration's value.
                    FlagsCheckEdit flagsCheckEdit = controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().First(o => o.GroupIdentifier == identifierCopy);
                    // The root carries View; checking it lets the checked children below survive
                    // the parent rule in OnOKClick.
                    flagsCheckEdit.Checked = true;
                    // GetChildren is called on the root here; in FillPermissions the Add, Edit and
                    // Delete checks of Execute groups hang under Design, not under the root.
                    foreach (FlagsCheckEdit childCheckEdit in controlSheetPermissions.GetChildren(flagsCheckEdit))
                    {
                        childCheckEdit.Checked = true;
                    }
                }

                // Quita el permiso "Ejecutar en modo diseño"
                foreach (var flagsCheckEdit in controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().Where(o => o.Value == (long)UserPermissions.Design))
                {
                    // Runs after the group loop so that Design ends up unchecked even though the
                    // loop checked it. This holds in every group, including groups outside the
                    // list, which stay cleared anyway.
                    flagsCheckEdit.Checked = false;
                }
            }
            finally
            {
                controlSheetPermissions.ResumeDrawing();
            }
        }

        /// <summary>
        /// Clears everything and then checks only View and Execute on reports-style groups, plus
        /// View on InsOuts. Each lookup uses Single, so each pair must exist exactly once or the
        /// handler throws.
        /// </summary>
        public void ButtonExSetReportsOnlyPermissions_Click(object sender, EventArgs e)
        {
            // The lookups are all collected before any box is checked, so a pair that Single
            // cannot find throws while the sheet is still only cleared.
            List<FlagsCheckEdit> permissionCheckEdits = new List<FlagsCheckEdit>();
            controlSheetPermissions.SuspendDrawing();
            try
            {
                SetAllPermissionsChecked(false);

                // DocumentPermissions and SpreadsheetPermissions have Execute in FillPermissions,
                // so these lookups find exactly one control. Removing Execute from a group's flags
                // would make them throw.
                permissionCheckEdits.Add(GetPermissionCheckEdit("DocumentPermissions", UserPermissions.View));
                permissionCheckEdits.Add(GetPermissionCheckEdit("DocumentPermissions", UserPermissions.Execute));
                // TimeCardPermissions also has Execute in FillPermissions, so its pair resolves
                // the same way.
                permissionCheckEdits.Add(GetPermissionCheckEdit("TimeCardPermissions", UserPermissions.View));
                permissionCheckEdits.Add(GetPermissionCheckEdit("TimeCardPermissions", UserPermissions.Execute));
                permissionCheckEdits.Add(GetPermissionCheckEdit("SpreadsheetPermissions", UserPermissions.View));
                permissionCheckEdits.Add(GetPermissionCheckEdit("SpreadsheetPermissions", UserPermissions.Execute));
                // InsOutsPermissions carries only View, so this is its root check and the group
                // has no children.
                permissionCheckEdits.Add(GetPermissionCheckEdit("InsOutsPermissions", UserPermissions.View));

                foreach (FlagsCheckEdit permissionCheckEdit in permissionCheckEdits)
                {
                    // Each Execute check is checked along with its group's View root, so the
                    // parent rule in OnOKClick keeps it.
                    permissionCheckEdit.Checked = true;
                }
            }
            finally
            {
                controlSheetPermissions.ResumeDrawing();
            }
        }

        /// <summary>
        /// Shows or hides permission checks by ProductFeature flags, then tidies the labels left
        /// around hidden groups and resizes the canvas.
        /// </summary>
        public void EnforceDigitalRights()
        {
            // Layout, not drawing, is suspended here, so the many Visible changes and the canvas
            // resize lay out once when ResumeLayout runs.
            controlSheetPermissions.SuspendLayout();

            // Every check in a listed group, root and children alike, takes the feature's value;
            // groups not named here keep the visibility they already had.
            foreach (var flagsCheckEdit in controlSheetPermissions.GetAllControls<FlagsCheckEdit>())
            {
                if (flagsCheckEdit.GroupIdentifier == "MessagePermissions" || flagsCheckEdit.GroupIdentifier == "NoticePermissions")
                {
                    // Both message groups follow the same feature flag.
                    flagsCheckEdit.Visible = ProductFeature.MessageAndNotice;
                }
                else if (flagsCheckEdit.GroupIdentifier == "DocumentPermissions")
                {
                    flagsCheckEdit.Visible = ProductFeature.Document;
                }
                else if (flagsCheckEdit.GroupIdentifier == "CompanyPermissions")
                {
                    flagsCheckEdit.Visible = ProductFeature.Company;
                }
                else if (flagsCheckEdit.GroupIdentifier == "BranchPermissions")
                {
                    flagsCheckEdit.Visible = ProductFeature.Branch;
                }
                else if (flagsCheckEdit.GroupIdentifier == "SpreadsheetPermissions")
                {
                    flagsCheckEdit.Visible = ProductFeature.Branch;
                }
            }

            // Only visible controls, ordered top to bottom, and FlowLayoutPanels are skipped so
            // that the label walk below sees the sheet's rows in display order.
            var visibleControls = controlSheetPermissions.GetAllControls().Where(o => o.Visible && (o is FlowLayoutPanel) == false).OrderBy(o => o.Top);

            // Elimina los LabelControls que están en la parte inferior de un GroupBox
            // porque en realidad no pertenecen al grupo.
            bool isFirstControlWithoutGroupControl = true;
            // A label is hidden when it is the first visible control or follows another label, so
            // a label with nothing between it and the next label is dropped. For example, rows of
            // label, label, check leave only the second label visible.
            foreach (var control in visibleControls.Where(o => o.Visible))
            {
                if (isFirstControlWithoutGroupControl && (control is LabelControl))
                {
                    control.Visible = false;
                }

                // The flag comes from the control just processed, hidden or not, so in a run of
                // labels only the one that follows a visible non-label survives: check, label,
                // label, check keeps the first label and hides the second, and labels before any
                // non-label at the very top are all hidden.
                isFirstControlWithoutGroupControl = control is LabelControl;
            }

            // Recomputes the canvas size after the visibility changes so that no gaps remain for
            // the hidden rows.
            controlSheetPermissions.AutosizeCanvas();
            controlSheetPermissions.ResumeLayout();
        }

        public void LayoutControlProfile_Paint(object sender, PaintEventArgs e)
        {
            // The handler is public and can be called directly, so a null argument is rejected
            // instead of failing on e.Graphics.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // The sheet's border is drawn by the layout control on each paint rather than by the
            // sheet itself.
            controlSheetPermissions.DrawFlatOuterBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        /// <summary>
        /// Attached in InitializeComponent to the Specific check alone, so the filters follow that
        /// check's state.
        /// </summary>
        public void RadioCheckEditAllowedEmployeesSpecific_CheckedChanged(object sender, EventArgs e)
        {
            // The employee filters apply only to the Specific option. RefreshEnableds lets the
            // filter control update its inner controls to match.
            employeeFiltersEmployeeFiltersEmployeesFilters.Enabled = radioCheckEditAllowedEmployeesSpecific.Checked;
            employeeFiltersEmployeeFiltersEmployeesFilters.RefreshEnableds();
        }

        public void ValidationErrorOccurred(ValidationError validationError)
        {
            if (validationError == null)
            {
                throw new ArgumentNullException("validationError");
            }

            // Only the two reasons tested below set a hint.
            string showHint = null;

            // Reason is compared with Equals because it comes through ValidationError, not as a
            // typed enum.
            if (UserValidationErrorReason.NoAllowedEmployeesSelected.Equals(validationError.Reason))
            {
                // Unlike the permission case, focus is not moved for this reason.
                showHint = Local.GetString("Debe marcarse al menos un criterio de selección de empleados.");
            }
            else if (UserValidationErrorReason.NoPermissionSelected.Equals(validationError.Reason))
            {
                // Moves focus to the permission sheet so that the user lands where the missing
                // selection is.
                controlSheetPermissions.FocusEx();
                showHint = Local.GetString("Debe seleccionarse al menos un permiso.");
            }

            // The alert is shown with this form as its owner.
            MsgBox.Alert(this, showHint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // These three check edits are held in fields and had handlers attached in
            // FillPermissions, so they are disposed here as well as through the container.
            if (disposing && (FlagsCheckEditEmployeeView != null))
            {
                FlagsCheckEditEmployeeView.Dispose();
            }

            if (disposing && (FlagsCheckEditEmployeeEdit != null))
            {
                FlagsCheckEditEmployeeEdit.Dispose();
            }

            if (disposing && (FlagsCheckEditEmployeeEnrollFingerprint != null))
            {
                FlagsCheckEditEmployeeEnrollFingerprint.Dispose();
            }

            // Base disposal runs last, after the container and the three employee checks.
            base.Dispose(disposing);
        }

        protected override void FromObject(IDataItem dbObject)
        {
            // The base load runs first, so textEditPassword already holds the loaded password when
            // it is copied below.
            base.FromObject(dbObject);
            // The confirmation box is not bound to the object. Copying the loaded password keeps
            // an unchanged password equal to its confirmation.
            textEditConfirmPassword.Text = textEditPassword.Text;
        }

        protected override Type GetEditObjectType()
        {
            // EditUser's cast assumes the edited object is of this type.
            return typeof(DbUser);
        }

        protected override void Localize()
        {
            // The base captions are set first; the lines below replace designer placeholders such
            // as "#Identity" and "#Name" with localized text.
            base.Localize();

            Text = Local.GetString("Usuario");
            xtraTabPageProfile.Text = Local.GetString("Perfil");
            layoutControlGroupIdentification.Text = Local.GetString("Identificación");
            layoutControlItemName.Text = Local.GetString("Nombre");
            layoutControlItemPassword.Text = Local.GetString("Contraseña");
            layoutControlItemConfirmPassword.Text = Local.GetString("Confirmar contraseña");
            layoutControlItemDescription.Text = Local.GetString("Descripción");
            layoutControlItemEMail.Text = Local.GetString("Correo electrónico");
            layoutControlGroupPermissions.Text = Local.GetString("Permisos");
            buttonExSetAllPermissions.Text = Local.GetString("Conceder todos los permisos");
            buttonExSetLimitedAdministratorPermissions.Text = Local.GetString("Administrador limitado");
            buttonExSetReportsOnlyPermissions.Text = Local.GetString("Solo reportes");
            buttonExRemoveAllPermissions.Text = Local.GetString("Denegar todos los permisos");
            xtraTabPageEmployees.Text = Local.GetString("Empleados");
            layoutControlGroupAllowedEmployees.Text = Local.GetString("Empleados a administrar");
            radioCheckEditAllowedEmployeesAll.Text = Local.GetString("El usuario puede ver o editar información de todos los empleados");
            radioCheckEditAllowedEmployeesSpecific.Text = Local.GetString("El usuario puede ver o editar información de algunos empleados");
            radioCheckEditAllowedEmployeesNone.Text = Local.GetString("El usuario no puede ver ni editar información de empleados");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The administrator keeps its name, description, permissions and employee scope. Only
            // password and e-mail stay editable.
            if (EditUser.IsAdministrator)
            {
                // ReadOnly is set on the editor properties, so the values stay on screen while
                // typing into them is blocked.
                foreach (var textEdit in new[] { textEditName, textEditDescription })
                {
                    textEdit.Properties.ReadOnly = true;
                }

                // The permissions group contains the sheet and all four preset buttons, and the
                // employees group contains the three radio checks and the filters, so each line
                // covers all of those controls at once.
                layoutControlGroupPermissions.Enabled = false;
                layoutControlGroupAllowedEmployees.Enabled = false;

                // Display values replace the bound ones after base.OnLoad has filled the fields.
                textEditName.Text = EditUser.DisplayName;
                textEditDescription.Text = EditUser.DisplayDescription;
            }

            // The sheet's back color is taken from the current skin at load time, replacing the
            // designer's SystemColors.Control.
            controlSheetPermissions.BackColor = SkinHelper.WindowColor;
        }

        protected override void OnOKClick(EventArgs e)
        {
            // Before saving, any check whose parent is unchecked is cleared, so no stored flag
            // survives without the flag above it. For example, Edit checked under an unchecked
            // View is dropped. This must run before base.OnOKClick, which saves.
            foreach (var childControl in controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>())
            {
                // Group roots were added with a null parent, so the null test leaves them as they
                // are; every other parent is a check made by FillPermissions, so the cast holds.
                FlagsCheckEdit parentControl = (FlagsCheckEdit)controlSheetPermissions.GetParentControl(childControl);
                // Each test reads the parent's current state, so a chain such as View, Design, Add
                // clears fully in one pass only when a parent is visited before its children.
                if ((parentControl != null) && (parentControl.Checked == false))
                {
                    childControl.Checked = false;
                }
            }

            base.OnOKClick(e);
        }

        protected override void ToObject(IDataItem dbObject)
        {
            // The base copies bound fields first; the confirmation is then set on the object
            // because it has no binding of its own.
            base.ToObject(dbObject);

            if (dbObject == null)
            {
                throw new ArgumentNullException("dbObject");
            }

            ((DbUser)dbObject).ConfirmPassword = textEditConfirmPassword.Text;
        }

        /// <summary>
        /// Builds the permission tree. Each key becomes a GroupIdentifier, and each flag in the
        /// item's set becomes a check edit whose Value is that flag.
        /// </summary>
        private void FillPermissions()
        {
            // Each key doubles as the GroupIdentifier that the presets, EnforceDigitalRights and
            // the employee lookups search for, so a renamed key must be renamed in those places
            // too.
            Dictionary<string, PermissionItem> items = new Dictionary<string, PermissionItem>();

            void add(string key, Image icon, string text, UserPermissions permissions)
            {
                // Dictionary.Add throws on a duplicate key, so each group identifier may appear
                // only once.
                items.Add(key, new PermissionItem(icon, text, permissions));
            }

            void addProgramMenuItem(string key, ProgramMenuItem programMenuItem, UserPermissions userPermissions)
            {
                // Menu-backed groups take their caption and icon from ProgramMenu, so their text
                // follows the menu's localization.
                var menuItem = ProgramMenu.GetItemByProgramMenuItem(programMenuItem);
                // The returned menu item is used without a null test, so each ProgramMenuItem
                // passed here must resolve to an item in the menu.
                add(key, menuItem.SmallImage, menuItem.Caption, userPermissions);
            }

            // Groups without Execute, like this one, get View as root with Add, Edit and Delete
            // directly under it.
            addProgramMenuItem("SorterPermissions", ProgramMenuItem.Sorters, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("NonWorkingDayPermissions", ProgramMenuItem.NonWorkingDays, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("CompanyPermissions", ProgramMenuItem.Companies, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("SchedulePermissions", ProgramMenuItem.Schedules, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("PolicyPermissions", ProgramMenuItem.Policies, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("BranchPermissions", ProgramMenuItem.Branches, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            addProgramMenuItem("UserPermissions", ProgramMenuItem.Users, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            // The two extra flags become checks directly under View.
            addProgramMenuItem("EventPermissions", ProgramMenuItem.Events, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.ChangeTimeScale | UserPermissions.ChangeSmartPolicy);
            // CollectFromFlashDisk nests under CollectLogs; SyncTime, SendNames, CopyEmployees and
            // ClearLog sit directly under View.
            addProgramMenuItem("StandaloneTimeClockPermissions", ProgramMenuItem.StandaloneTimeClocks, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.CollectLogs | UserPermissions.CollectFromFlashDisk | UserPermissions.SyncTime | UserPermissions.SendNames | UserPermissions.CopyEmployees | UserPermissions.ClearLog);
            // Save is the only flag given, yet the group still gets a View root, because the root
            // is added for every group regardless of its flags.
            add("NoticePermissions", Bitmap16x16.Mail, Local.GetString("Avisos generales"), UserPermissions.Save);
            add("MessagePermissions", Bitmap16x16.Mail, Local.GetString("Mensajes personales"), UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            // Here Import nests under Add, MassiveChange under Edit, and EnrollFingerprint
            // directly under View; the View, Edit and EnrollFingerprint checks of this group are
            // the ones wired up after the loop.
            addProgramMenuItem("EmployeePermissions", ProgramMenuItem.Employees, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.EnrollFingerprint | UserPermissions.Import | UserPermissions.MassiveChange);
            // BatchCreate nests under Add in this group.
            addProgramMenuItem("PermissionPermissions", ProgramMenuItem.Permissions, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.BatchCreate);
            // Groups with Execute get Execute and Design under View, and Add, Edit and Delete
            // under Design instead of under View.
            addProgramMenuItem("DocumentPermissions", ProgramMenuItem.DocumentReports, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.Execute);
            addProgramMenuItem("TimeCardPermissions", ProgramMenuItem.TimeCards, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.Execute);
            addProgramMenuItem("SpreadsheetPermissions", ProgramMenuItem.Spreadsheets, UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete | UserPermissions.Execute);
            // View-only groups, like this one and the next two, get just the root check with no
            // children.
            add("DirectQueryPermissions", Bitmap16x16.Scripts, Local.GetString("Consulta directa"), UserPermissions.View);
            add("SettingsPermissions", Bitmap16x16.PageSetup, Local.GetString("Configuración"), UserPermissions.View);
            add("ServicePermissions", Bitmap16x16.GearIn, Local.ServiceAppName, UserPermissions.View);
            add("KnownPlacePermissions", Bitmap16x16.Map, Local.GetString("Lugares conocidos"), UserPermissions.View | UserPermissions.Add | UserPermissions.Edit | UserPermissions.Delete);
            // The four extra checks all hang directly under View.
            add("MobilePermissions", Bitmap16x16.PhoneAndroid, Local.MobileServiceName, UserPermissions.View | UserPermissions.OngoingReg | UserPermissions.EditOngoingReg | UserPermissions.DeleteOngoingReg | UserPermissions.BuyCredits);
            // Only View is given, so this group shows as a single check.
            addProgramMenuItem("InsOutsPermissions", ProgramMenuItem.InsOuts, UserPermissions.View);

            // BeginInit and EndInit bracket the bulk insert so that the sheet lays itself out
            // once.
            controlSheetPermissions.BeginInit();

            // Groups are shown in caption order, not in the order they were added, so the order
            // changes with the language.
            foreach (var kvpPermissionItem in items.OrderBy(o => o.Value.Caption))
            {
                string key = kvpPermissionItem.Key;
                PermissionItem permissionItem = kvpPermissionItem.Value;

                // A separator goes between groups only, never before the first one.
                if (controlSheetPermissions.InnerControls.Any())
                {
                    controlSheetPermissions.AddSeparator();
                }

                // The root check of every group carries View. Every other check in the group hangs
                // under it, directly or through Design, Add, Edit or CollectLogs.
                var cbRequestAccess = controlSheetPermissions.AddFlagsCheckEdit(null, permissionItem.Icon, key, (long)UserPermissions.View);
                // The root shows the group caption; each child below shows a fixed action name
                // through Local.GetString.
                cbRequestAccess.Text = permissionItem.Caption;

                // Worked example for DocumentPermissions, whose flags are View, Add, Edit, Delete
                // and Execute: the tree becomes View with Execute and Design under it, and Add,
                // Edit and Delete under Design.
                if (permissionItem.Permissions.HasFlag(UserPermissions.Execute))
                {
                    FlagsCheckEdit cbAccess = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.NextGreen, key, (long)UserPermissions.Execute);
                    cbAccess.Text = Local.GetString("Ejecutar");
                }

                FlagsCheckEdit cbConfiguration;
                // Design exists only in groups that have Execute. Add, Edit and Delete then nest
                // under Design; in other groups they nest under View.
                if (permissionItem.Permissions.HasFlag(UserPermissions.Execute))
                {
                    cbConfiguration = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Design, key, (long)UserPermissions.Design);
                    cbConfiguration.Text = Local.GetString("Diseño");
                }
                else
                {
                    // Null here makes the ?? fallbacks below attach Add, Edit and Delete to the
                    // root.
                    cbConfiguration = null;
                }

                FlagsCheckEdit cbAdd;
                if (permissionItem.Permissions.HasFlag(UserPermissions.Add))
                {
                    cbAdd = controlSheetPermissions.AddFlagsCheckEdit(cbConfiguration ?? cbRequestAccess, Bitmap16x16.Add, key, (long)UserPermissions.Add);
                    cbAdd.Text = Local.GetString("Nuevo");
                }
                else
                {
                    cbAdd = null;
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.Import))
                {
                    // Import and BatchCreate nest under Add when the group has Add, otherwise
                    // under View.
                    var cbImport = controlSheetPermissions.AddFlagsCheckEdit(cbAdd ?? cbRequestAccess, Bitmap16x16.DrillDown, key, (long)UserPermissions.Import);
                    cbImport.Text = Local.GetString("Importar");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.BatchCreate))
                {
                    var cbBatchCreate = controlSheetPermissions.AddFlagsCheckEdit(cbAdd ?? cbRequestAccess, Bitmap16x16.Team, key, (long)UserPermissions.BatchCreate);
                    cbBatchCreate.Text = Local.GetString("Crear en grupo");
                }

                FlagsCheckEdit cbEdition;
                if (permissionItem.Permissions.HasFlag(UserPermissions.Edit))
                {
                    cbEdition = controlSheetPermissions.AddFlagsCheckEdit(cbConfiguration ?? cbRequestAccess, Bitmap16x16.Edit, key, (long)UserPermissions.Edit);
                    cbEdition.Text = Local.GetString("Editar");
                }
                else
                {
                    cbEdition = null;
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.MassiveChange))
                {
                    // MassiveChange nests under Edit when present, otherwise under View.
                    var cbMassiveChange = controlSheetPermissions.AddFlagsCheckEdit(cbEdition ?? cbRequestAccess, Bitmap16x16.Team, key, (long)UserPermissions.MassiveChange);
                    cbMassiveChange.Text = Local.GetString("Edición en grupo");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.Delete))
                {
                    // Delete never has children, so it is not kept in a local.
                    var cbDelete = controlSheetPermissions.AddFlagsCheckEdit(cbConfiguration ?? cbRequestAccess, Bitmap16x16.Clear, key, (long)UserPermissions.Delete);
                    cbDelete.Text = Local.GetString("Borrar");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.EnrollFingerprint))
                {
                    // Enrollment hangs under View, not Edit; its tie to Edit is kept by the
                    // handlers wired after the loop.
                    var cbEnrollFingerprint = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Fingerprint, key, (long)UserPermissions.EnrollFingerprint);
                    cbEnrollFingerprint.Text = Local.GetString("Registrar huella digital por primera vez");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.Save))
                {
                    var cbSave = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Save, key, (long)UserPermissions.Save);
                    cbSave.Text = Local.GetString("Guardar");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.ChangeTimeScale))
                {
                    var cbChangeTimeScales = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.SwitchTimeScalesTo, key, (long)UserPermissions.ChangeTimeScale);
                    cbChangeTimeScales.Text = Local.GetString("Cambiar horario");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.ChangeSmartPolicy))
                {
                    var cbChangeSmartPolicy = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.ShowWorkTimeOnly, key, (long)UserPermissions.ChangeSmartPolicy);
                    cbChangeSmartPolicy.Text = Local.GetString("Cambiar políticas");
                }

                FlagsCheckEdit cbCollectLog;
                if (permissionItem.Permissions.HasFlag(UserPermissions.CollectLogs))
                {
                    // Kept in a local so that CollectFromFlashDisk can nest under it.
                    cbCollectLog = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Download, key, (long)UserPermissions.CollectLogs);
                    cbCollectLog.Text = Local.GetString("Recolectar e importar registros");
                }
                else
                {
                    cbCollectLog = null;
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.CollectFromFlashDisk))
                {
                    // CollectFromFlashDisk nests under CollectLogs when present.
                    var cbCollectFromFlashDisk = controlSheetPermissions.AddFlagsCheckEdit(cbCollectLog ?? cbRequestAccess, Bitmap16x16.FlashdiskLogo, key, (long)UserPermissions.CollectFromFlashDisk);
                    cbCollectFromFlashDisk.Text = Local.GetString("Recolectar desde memoria USB");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.SyncTime))
                {
                    var cbSyncTime = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.HistoryItem, key, (long)UserPermissions.SyncTime);
                    cbSyncTime.Text = Local.GetString("Syncronizar tiempo");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.SendNames))
                {
                    var cbSendEmployeeNames = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.PublicFix, key, (long)UserPermissions.SendNames);
                    cbSendEmployeeNames.Text = Local.GetString("Enviar nombres");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.CopyEmployees))
                {
                    var cbCopyEmployees = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Redo, key, (long)UserPermissions.CopyEmployees);
                    cbCopyEmployees.Text = Local.GetString("Copiar empleados");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.ClearLog))
                {
                    var cbClearLog = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.DeleteList2, key, (long)UserPermissions.ClearLog);
                    cbClearLog.Text = Local.GetString("Borrar registros");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.OngoingReg))
                {
                    var cbAddOngoingReg = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.AddGreen, key, (long)UserPermissions.OngoingReg);
                    cbAddOngoingReg.Text = Local.GetString("Agregar empleado móvil");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.EditOngoingReg))
                {
                    var cbAddEmployeeMobile = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Edit, key, (long)UserPermissions.EditOngoingReg);
                    cbAddEmployeeMobile.Text = Local.GetString("Configurar empleado móvil");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.DeleteOngoingReg))
                {
                    var cbDeleteOngoingReg = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Delete, key, (long)UserPermissions.DeleteOngoingReg);
                    cbDeleteOngoingReg.Text = Local.GetString("Remover empleado móvil");
                }

                if (permissionItem.Permissions.HasFlag(UserPermissions.BuyCredits))
                {
                    var cbBuyCredits = controlSheetPermissions.AddFlagsCheckEdit(cbRequestAccess, Bitmap16x16.Cart, key, (long)UserPermissions.BuyCredits);
                    cbBuyCredits.Text = Local.GetString("Comprar créditos");
                }
            }

            // Permisos de empleado: Ver, Editar y huella digital.
            FlagsCheckEditEmployeeView = controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().Single(o => (o.GroupIdentifier == "EmployeePermissions") && (o.Value == (long)UserPermissions.View));
            // Single throws unless EmployeePermissions has exactly one View, one Edit and one
            // EnrollFingerprint check, which the flags at the EmployeePermissions entry provide.
            FlagsCheckEditEmployeeView.CheckedChanged += FlagsCheckEditEmployeeView_CheckedChanged;

            // Edit's handler can force enrollment on, while View's handler only recomputes whether
            // enrollment is enabled.
            FlagsCheckEditEmployeeEdit = controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().Single(o => (o.GroupIdentifier == "EmployeePermissions") && (o.Value == (long)UserPermissions.Edit));
            FlagsCheckEditEmployeeEdit.CheckedChanged += FlagsCheckEditEmployeeEdit_CheckedChanged;

            FlagsCheckEditEmployeeEnrollFingerprint = controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().Single(ol => (ol.GroupIdentifier == "EmployeePermissions") && (ol.Value == (long)UserPermissions.EnrollFingerprint));
            // Reapplies the rule whenever Enabled is changed from elsewhere, so the fingerprint
            // check's enabled state always follows View and Edit.
            FlagsCheckEditEmployeeEnrollFingerprint.EnabledChanged += FlagsCheckEditEmployeeEnrollFingerprint_EnabledChanged;

            controlSheetPermissions.EndInit();
        }

        /// <summary>
        /// Edit implies fingerprint enrollment: checking Edit also checks enrollment, and the
        /// refresh then disables it so it cannot be unchecked while Edit stays on.
        /// </summary>
        private void FlagsCheckEditEmployeeEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Edit leaves enrollment checked; only its Enabled state changes, and it
            // becomes editable again if View is on.
            if (FlagsCheckEditEmployeeEdit.Checked)
            {
                FlagsCheckEditEmployeeEnrollFingerprint.Checked = true;
            }

            RefreshEmployeeEnrollFingerprintEnabled();
        }

        private void FlagsCheckEditEmployeeEnrollFingerprint_EnabledChanged(object sender, EventArgs e)
        {
            // Setting Enabled inside the refresh raises EnabledChanged again only when the value
            // changes, and that rerun computes the same value, so the handler does not loop.
            RefreshEmployeeEnrollFingerprintEnabled();
        }

        private void FlagsCheckEditEmployeeView_CheckedChanged(object sender, EventArgs e)
        {
            // With View unchecked, enrollment is disabled whatever Edit holds.
            RefreshEmployeeEnrollFingerprintEnabled();
        }

        private FlagsCheckEdit GetPermissionCheckEdit(string identifier, UserPermissions value)
        {
            // Single throws when no check or more than one matches; as FillPermissions builds the
            // sheet, each flag appears at most once per group, so any existing pair is unique.
            return controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>().Single(o => (o.GroupIdentifier == identifier) && (o.Value == (long)value));
        }

        private void RefreshEmployeeEnrollFingerprintEnabled()
        {
            // Enrollment can be toggled only when employees are viewable and not editable. With
            // View on and Edit off it is enabled; with Edit on it is disabled and checked.
            FlagsCheckEditEmployeeEnrollFingerprint.Enabled = FlagsCheckEditEmployeeView.Checked && (!FlagsCheckEditEmployeeEdit.Checked);
        }

        /// <summary>
        /// Sets every check edit in the sheet, roots and children alike, in one repaint.
        /// </summary>
        private void SetAllPermissionsChecked(bool @checked)
        {
            // Used alone by the grant-all and deny-all buttons and as the first step of both
            // presets; the employee handlers run as their checks change.
            controlSheetPermissions.SuspendDrawing();
            try
            {
                foreach (var checkEdit in controlSheetPermissions.InnerControls.OfType<FlagsCheckEdit>())
                {
                    // With true, the Edit handler may check enrollment before or after the loop
                    // reaches it, and either way enrollment ends checked.
                    checkEdit.Checked = @checked;
                }
            }
            finally
            {
                controlSheetPermissions.ResumeDrawing();
            }
        }

        #endregion Métodos

        #region Diseñador

        /// <summary>
        /// Designer layout code: it creates and places the controls, wires the Click, Paint and
        /// CheckedChanged handlers, and fills placeholder texts such as "#Name" that Localize later
        /// replaces. layoutControlMain, layoutControlButtons, panelExtra and the OK, Cancel and
        /// Close buttons are inherited, so only their sizes and positions are set here.
        /// </summary>
        private void InitializeComponent()
        {
            xtraTabControlMainTab = new XtraTabControl();
            xtraTabPageProfile = new XtraTabPage();
            layoutControlProfile = new LayoutControl();
            textEditEMail = new TextEdit();
            buttonExSetLimitedAdministratorPermissions = new ButtonEx();
            buttonExSetReportsOnlyPermissions = new ButtonEx();
            buttonExRemoveAllPermissions = new ButtonEx();
            buttonExSetAllPermissions = new ButtonEx();
            controlSheetPermissions = new ControlSheet();
            textEditConfirmPassword = new TextEdit();
            textEditPassword = new TextEdit();
            textEditName = new TextEdit();
            textEditDescription = new TextEdit();
            layoutControlGroupProfile = new LayoutControlGroup();
            layoutControlGroupPermissions = new LayoutControlGroup();
            layoutControlItemPermissions = new LayoutControlItem();
            layoutControlItemSetAllPermissions = new LayoutControlItem();
            layoutControlItemSetReportsOnlyPermissions = new LayoutControlItem();
            layoutControlItemRemoveAllPermissions = new LayoutControlItem();
            layoutControlItemSetLimitedAdministratorPermissions = new LayoutControlItem();
            layoutControlGroupIdentification = new LayoutControlGroup();
            layoutControlItemName = new LayoutControlItem();
            layoutControlItemDescription = new LayoutControlItem();
            layoutControlItemPassword = new LayoutControlItem();
            layoutControlItemConfirmPassword = new LayoutControlItem();
            layoutControlItemEMail = new LayoutControlItem();
            emptySpaceItemEmptySpace = new EmptySpaceItem();
            xtraTabPageEmployees = new XtraTabPage();
            layoutControlEmployees = new LayoutControl();
            employeeFiltersEmployeeFiltersEmployeesFilters = new EmployeeFilters();
            radioCheckEditAllowedEmployeesNone = new RadioCheckEdit();
            radioCheckEditAllowedEmployeesSpecific = new RadioCheckEdit();
            radioCheckEditAllowedEmployeesAll = new RadioCheckEdit();
            layoutControlGroupEmployees = new LayoutControlGroup();
            layoutControlGroupAllowedEmployees = new LayoutControlGroup();
            layoutControlItemAllowSpecific = new LayoutControlItem();
            layoutControlItemAllowAll = new LayoutControlItem();
            layoutControlItemAllowedEmployeesNone = new LayoutControlItem();
            layoutControlItemEmployeesFilters = new LayoutControlItem();
            emptySpaceItemSpace = new EmptySpaceItem();
            layoutControlItemMain = new LayoutControlItem();
            ((ISupportInitialize)(layoutControlMain)).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)(layoutControlGroupMain)).BeginInit();
            ((ISupportInitialize)(layoutControlButtons)).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize)(xtraTabControlMainTab)).BeginInit();
            xtraTabControlMainTab.SuspendLayout();
            xtraTabPageProfile.SuspendLayout();
            ((ISupportInitialize)(layoutControlProfile)).BeginInit();
            layoutControlProfile.SuspendLayout();
            ((ISupportInitialize)(textEditEMail.Properties)).BeginInit();
            ((ISupportInitialize)(textEditConfirmPassword.Properties)).BeginInit();
            ((ISupportInitialize)(textEditPassword.Properties)).BeginInit();
            ((ISupportInitialize)(textEditName.Properties)).BeginInit();
            ((ISupportInitialize)(textEditDescription.Properties)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupProfile)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlItemPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlItemSetAllPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlItemSetReportsOnlyPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlItemRemoveAllPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlItemSetLimitedAdministratorPermissions)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupIdentification)).BeginInit();
            ((ISupportInitialize)(layoutControlItemName)).BeginInit();
            ((ISupportInitialize)(layoutControlItemDescription)).BeginInit();
            ((ISupportInitialize)(layoutControlItemPassword)).BeginInit();
            ((ISupportInitialize)(layoutControlItemConfirmPassword)).BeginInit();
            ((ISupportInitialize)(layoutControlItemEMail)).BeginInit();
            ((ISupportInitialize)(emptySpaceItemEmptySpace)).BeginInit();
            xtraTabPageEmployees.SuspendLayout();
            ((ISupportInitialize)(layoutControlEmployees)).BeginInit();
            layoutControlEmployees.SuspendLayout();
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesNone.Properties)).BeginInit();
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesSpecific.Properties)).BeginInit();
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesAll.Properties)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupEmployees)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupAllowedEmployees)).BeginInit();
            ((ISupportInitialize)(layoutControlItemAllowSpecific)).BeginInit();
            ((ISupportInitialize)(layoutControlItemAllowAll)).BeginInit();
            ((ISupportInitialize)(layoutControlItemAllowedEmployeesNone)).BeginInit();
            ((ISupportInitialize)(layoutControlItemEmployeesFilters)).BeginInit();
            ((ISupportInitialize)(emptySpaceItemSpace)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMain)).BeginInit();
            SuspendLayout();
            //
            // layoutControlMain
            //
            layoutControlMain.Controls.Add(xtraTabControlMainTab);
            layoutControlMain.Size = new Size(594, 579);
            //
            // layoutControlGroupMain
            //
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] { layoutControlItemMain });
            layoutControlGroupMain.Size = new Size(594, 579);
            //
            // layoutControlButtons
            //
            layoutControlButtons.Location = new Point(200, 579);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new Size(594, 57);
            layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            //
            // buttonExCancel
            //
            buttonExCancel.Location = new Point(488, 16);
            //
            // buttonExOK
            //
            buttonExOK.Location = new Point(394, 16);
            //
            // buttonExClose
            //
            buttonExClose.Location = new Point(300, 16);
            //
            // panelExtra
            //
            panelExtra.Size = new Size(280, 25);
            //
            // xtraTabControlMainTab
            //
            xtraTabControlMainTab.Location = new Point(16, 16);
            xtraTabControlMainTab.Name = "xtraTabControlMainTab";
            xtraTabControlMainTab.SelectedTabPage = xtraTabPageProfile;
            xtraTabControlMainTab.Size = new Size(562, 561);
            xtraTabControlMainTab.TabIndex = 4;
            xtraTabControlMainTab.TabPages.AddRange(new XtraTabPage[] { xtraTabPageProfile, xtraTabPageEmployees });
            //
            // xtraTabPageProfile
            //
            xtraTabPageProfile.Controls.Add(layoutControlProfile);
            xtraTabPageProfile.Name = "xtraTabPageProfile";
            xtraTabPageProfile.Size = new Size(556, 533);
            xtraTabPageProfile.Text = "#Identity";
            //
            // layoutControlProfile
            //
            layoutControlProfile.Controls.Add(textEditEMail);
            layoutControlProfile.Controls.Add(buttonExSetLimitedAdministratorPermissions);
            layoutControlProfile.Controls.Add(buttonExSetReportsOnlyPermissions);
            layoutControlProfile.Controls.Add(buttonExRemoveAllPermissions);
            layoutControlProfile.Controls.Add(buttonExSetAllPermissions);
            layoutControlProfile.Controls.Add(controlSheetPermissions);
            layoutControlProfile.Controls.Add(textEditConfirmPassword);
            layoutControlProfile.Controls.Add(textEditPassword);
            layoutControlProfile.Controls.Add(textEditName);
            layoutControlProfile.Controls.Add(textEditDescription);
            layoutControlProfile.Dock = DockStyle.Fill;
            layoutControlProfile.Location = new Point(0, 0);
            layoutControlProfile.Name = "layoutControlProfile";
            layoutControlProfile.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(504, 231, 250, 350);
            layoutControlProfile.Root = layoutControlGroupProfile;
            layoutControlProfile.Size = new Size(556, 533);
            layoutControlProfile.TabIndex = 0;
            layoutControlProfile.Paint += LayoutControlProfile_Paint;
            //
            // textEditEMail
            //
            textEditEMail.Location = new Point(24, 139);
            textEditEMail.Name = "textEditEMail";
            textEditEMail.Size = new Size(208, 20);
            textEditEMail.StyleController = layoutControlProfile;
            textEditEMail.TabIndex = 19;
            //
            // buttonExSetLimitedAdministratorPermissions
            //
            buttonExSetLimitedAdministratorPermissions.AllowFocus = false;
            buttonExSetLimitedAdministratorPermissions.ImageToTextIndent = 10;
            buttonExSetLimitedAdministratorPermissions.Location = new Point(345, 238);
            buttonExSetLimitedAdministratorPermissions.Name = "buttonExSetLimitedAdministratorPermissions";
            buttonExSetLimitedAdministratorPermissions.ShowFocusRectangle = DefaultBoolean.False;
            buttonExSetLimitedAdministratorPermissions.Size = new Size(187, 20);
            buttonExSetLimitedAdministratorPermissions.StyleController = layoutControlProfile;
            buttonExSetLimitedAdministratorPermissions.TabIndex = 17;
            buttonExSetLimitedAdministratorPermissions.Click += ButtonExSetLimitedAdministratorPermissions_Click;
            //
            // buttonExSetReportsOnlyPermissions
            //
            buttonExSetReportsOnlyPermissions.AllowFocus = false;
            buttonExSetReportsOnlyPermissions.ImageToTextIndent = 10;
            buttonExSetReportsOnlyPermissions.Location = new Point(345, 262);
            buttonExSetReportsOnlyPermissions.Name = "buttonExSetReportsOnlyPermissions";
            buttonExSetReportsOnlyPermissions.ShowFocusRectangle = DefaultBoolean.False;
            buttonExSetReportsOnlyPermissions.Size = new Size(187, 20);
            buttonExSetReportsOnlyPermissions.StyleController = layoutControlProfile;
            buttonExSetReportsOnlyPermissions.TabIndex = 18;
            buttonExSetReportsOnlyPermissions.Click += ButtonExSetReportsOnlyPermissions_Click;
            //
            // buttonExRemoveAllPermissions
            //
            buttonExRemoveAllPermissions.AllowFocus = false;
            buttonExRemoveAllPermissions.ImageToTextIndent = 10;
            buttonExRemoveAllPermissions.Location = new Point(345, 286);
            buttonExRemoveAllPermissions.Name = "buttonExRemoveAllPermissions";
            buttonExRemoveAllPermissions.ShowFocusRectangle = DefaultBoolean.False;
            buttonExRemoveAllPermissions.Size = new Size(187, 20);
            buttonExRemoveAllPermissions.StyleController = layoutControlProfile;
            buttonExRemoveAllPermissions.TabIndex = 15;
            buttonExRemoveAllPermissions.Click += ButtonExRemoveAllPermissions_Click;
            //
            // buttonExSetAllPermissions
            //
            buttonExSetAllPermissions.AllowFocus = false;
            buttonExSetAllPermissions.ImageToTextIndent = 10;
            buttonExSetAllPermissions.Location = new Point(345, 214);
            buttonExSetAllPermissions.Name = "buttonExSetAllPermissions";
            buttonExSetAllPermissions.ShowFocusRectangle = DefaultBoolean.False;
            buttonExSetAllPermissions.Size = new Size(187, 20);
            buttonExSetAllPermissions.StyleController = layoutControlProfile;
            buttonExSetAllPermissions.TabIndex = 13;
            buttonExSetAllPermissions.Click += ButtonExSetAllPermissions_Click;
            //
            // controlSheetPermissions
            //
            controlSheetPermissions.Appearance.BackColor = SystemColors.Control;
            controlSheetPermissions.Appearance.Options.UseBackColor = true;
            controlSheetPermissions.InnerPadding = new Padding(15);
            controlSheetPermissions.Location = new Point(24, 214);
            controlSheetPermissions.Name = "controlSheetPermissions";
            controlSheetPermissions.Size = new Size(307, 295);
            controlSheetPermissions.TabIndex = 12;
            controlSheetPermissions.TabStop = false;
            //
            // textEditConfirmPassword
            //
            textEditConfirmPassword.Location = new Point(386, 59);
            textEditConfirmPassword.Name = "textEditConfirmPassword";
            textEditConfirmPassword.Properties.UseSystemPasswordChar = true;
            textEditConfirmPassword.Size = new Size(146, 20);
            textEditConfirmPassword.StyleController = layoutControlProfile;
            textEditConfirmPassword.TabIndex = 11;
            //
            // textEditPassword
            //
            textEditPassword.Location = new Point(236, 59);
            textEditPassword.Name = "textEditPassword";
            textEditPassword.Properties.UseSystemPasswordChar = true;
            textEditPassword.Size = new Size(146, 20);
            textEditPassword.StyleController = layoutControlProfile;
            textEditPassword.TabIndex = 10;
            //
            // textEditName
            //
            textEditName.Location = new Point(24, 59);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(208, 20);
            textEditName.StyleController = layoutControlProfile;
            textEditName.TabIndex = 0;
            //
            // textEditDescription
            //
            textEditDescription.Location = new Point(24, 99);
            textEditDescription.Name = "textEditDescription";
            textEditDescription.Size = new Size(508, 20);
            textEditDescription.StyleController = layoutControlProfile;
            textEditDescription.TabIndex = 8;
            //
            // layoutControlGroupProfile
            //
            layoutControlGroupProfile.CustomizationFormText = "layoutControlGroupProfile";
            layoutControlGroupProfile.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupProfile.GroupBordersVisible = false;
            layoutControlGroupProfile.Items.AddRange(new BaseLayoutItem[] { layoutControlGroupPermissions, layoutControlGroupIdentification });
            layoutControlGroupProfile.Location = new Point(0, 0);
            layoutControlGroupProfile.Name = "layoutControlGroupProfile";
            layoutControlGroupProfile.Size = new Size(556, 533);
            layoutControlGroupProfile.TextVisible = false;
            //
            // layoutControlGroupPermissions
            //
            layoutControlGroupPermissions.CustomizationFormText = "#Permissions";
            layoutControlGroupPermissions.Items.AddRange(new BaseLayoutItem[] { layoutControlItemPermissions, layoutControlItemSetAllPermissions, layoutControlItemSetReportsOnlyPermissions, layoutControlItemRemoveAllPermissions, layoutControlItemSetLimitedAdministratorPermissions });
            layoutControlGroupPermissions.Location = new Point(0, 171);
            layoutControlGroupPermissions.Name = "layoutControlGroupPermissions";
            layoutControlGroupPermissions.Size = new Size(536, 342);
            layoutControlGroupPermissions.Text = "#Permissions";
            //
            // layoutControlItemPermissions
            //
            layoutControlItemPermissions.Control = controlSheetPermissions;
            layoutControlItemPermissions.CustomizationFormText = "layoutControlItemPermissions";
            layoutControlItemPermissions.Location = new Point(0, 0);
            layoutControlItemPermissions.Name = "layoutControlItemPermissions";
            layoutControlItemPermissions.Size = new Size(321, 299);
            layoutControlItemPermissions.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            layoutControlItemPermissions.TextSize = new Size(0, 0);
            layoutControlItemPermissions.TextVisible = false;
            //
            // layoutControlItemSetAllPermissions
            //
            layoutControlItemSetAllPermissions.Control = buttonExSetAllPermissions;
            layoutControlItemSetAllPermissions.CustomizationFormText = "layoutControlItemSetAllPermissions";
            layoutControlItemSetAllPermissions.Location = new Point(321, 0);
            layoutControlItemSetAllPermissions.Name = "layoutControlItemSetAllPermissions";
            layoutControlItemSetAllPermissions.Size = new Size(191, 24);
            layoutControlItemSetAllPermissions.TextSize = new Size(0, 0);
            layoutControlItemSetAllPermissions.TextVisible = false;
            //
            // layoutControlItemSetReportsOnlyPermissions
            //
            layoutControlItemSetReportsOnlyPermissions.Control = buttonExSetReportsOnlyPermissions;
            layoutControlItemSetReportsOnlyPermissions.CustomizationFormText = "layoutControlItemSetReportsOnlyPermissions";
            layoutControlItemSetReportsOnlyPermissions.Location = new Point(321, 48);
            layoutControlItemSetReportsOnlyPermissions.Name = "layoutControlItemSetReportsOnlyPermissions";
            layoutControlItemSetReportsOnlyPermissions.Size = new Size(191, 24);
            layoutControlItemSetReportsOnlyPermissions.TextSize = new Size(0, 0);
            layoutControlItemSetReportsOnlyPermissions.TextVisible = false;
            //
            // layoutControlItemRemoveAllPermissions
            //
            layoutControlItemRemoveAllPermissions.Control = buttonExRemoveAllPermissions;
            layoutControlItemRemoveAllPermissions.CustomizationFormText = "layoutControlItemRemoveAllPermissions";
            layoutControlItemRemoveAllPermissions.Location = new Point(321, 72);
            layoutControlItemRemoveAllPermissions.Name = "layoutControlItemRemoveAllPermissions";
            layoutControlItemRemoveAllPermissions.Size = new Size(191, 227);
            layoutControlItemRemoveAllPermissions.TextSize = new Size(0, 0);
            layoutControlItemRemoveAllPermissions.TextVisible = false;
            //
            // layoutControlItemSetLimitedAdministratorPermissions
            //
            layoutControlItemSetLimitedAdministratorPermissions.Control = buttonExSetLimitedAdministratorPermissions;
            layoutControlItemSetLimitedAdministratorPermissions.Location = new Point(321, 24);
            layoutControlItemSetLimitedAdministratorPermissions.Name = "layoutControlItemSetLimitedAdministratorPermissions";
            layoutControlItemSetLimitedAdministratorPermissions.Size = new Size(191, 24);
            layoutControlItemSetLimitedAdministratorPermissions.TextSize = new Size(0, 0);
            layoutControlItemSetLimitedAdministratorPermissions.TextVisible = false;
            //
            // layoutControlGroupIdentification
            //
            layoutControlGroupIdentification.CustomizationFormText = "#Identification";
            layoutControlGroupIdentification.Items.AddRange(new BaseLayoutItem[] { layoutControlItemName, layoutControlItemDescription, layoutControlItemPassword, layoutControlItemConfirmPassword, layoutControlItemEMail, emptySpaceItemEmptySpace });
            layoutControlGroupIdentification.Location = new Point(0, 0);
            layoutControlGroupIdentification.Name = "layoutControlGroupIdentification";
            layoutControlGroupIdentification.Size = new Size(536, 171);
            layoutControlGroupIdentification.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            layoutControlGroupIdentification.Text = "#Identification";
            //
            // layoutControlItemName
            //
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.CustomizationFormText = "#Name";
            layoutControlItemName.Location = new Point(0, 0);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new Size(212, 40);
            layoutControlItemName.Text = "#Name";
            layoutControlItemName.TextLocation = Locations.Top;
            layoutControlItemName.TextSize = new Size(91, 13);
            //
            // layoutControlItemDescription
            //
            layoutControlItemDescription.Control = textEditDescription;
            layoutControlItemDescription.CustomizationFormText = "#Description";
            layoutControlItemDescription.Location = new Point(0, 40);
            layoutControlItemDescription.Name = "layoutControlItemDescription";
            layoutControlItemDescription.Size = new Size(512, 40);
            layoutControlItemDescription.Text = "#Description";
            layoutControlItemDescription.TextLocation = Locations.Top;
            layoutControlItemDescription.TextSize = new Size(91, 13);
            //
            // layoutControlItemPassword
            //
            layoutControlItemPassword.Control = textEditPassword;
            layoutControlItemPassword.CustomizationFormText = "#Password";
            layoutControlItemPassword.Location = new Point(212, 0);
            layoutControlItemPassword.Name = "layoutControlItemPassword";
            layoutControlItemPassword.Size = new Size(150, 40);
            layoutControlItemPassword.Text = "#Password";
            layoutControlItemPassword.TextLocation = Locations.Top;
            layoutControlItemPassword.TextSize = new Size(91, 13);
            //
            // layoutControlItemConfirmPassword
            //
            layoutControlItemConfirmPassword.Control = textEditConfirmPassword;
            layoutControlItemConfirmPassword.CustomizationFormText = "#ConfirmPassword";
            layoutControlItemConfirmPassword.Location = new Point(362, 0);
            layoutControlItemConfirmPassword.Name = "layoutControlItemConfirmPassword";
            layoutControlItemConfirmPassword.Size = new Size(150, 40);
            layoutControlItemConfirmPassword.Text = "#ConfirmPassword";
            layoutControlItemConfirmPassword.TextLocation = Locations.Top;
            layoutControlItemConfirmPassword.TextSize = new Size(91, 13);
            //
            // layoutControlItemEMail
            //
            layoutControlItemEMail.Control = textEditEMail;
            layoutControlItemEMail.CustomizationFormText = "#EMail";
            layoutControlItemEMail.Location = new Point(0, 80);
            layoutControlItemEMail.Name = "layoutControlItemEMail";
            layoutControlItemEMail.Size = new Size(212, 40);
            layoutControlItemEMail.Text = "#EMail";
            layoutControlItemEMail.TextLocation = Locations.Top;
            layoutControlItemEMail.TextSize = new Size(91, 13);
            //
            // emptySpaceItemEmptySpace
            //
            emptySpaceItemEmptySpace.AllowHotTrack = false;
            emptySpaceItemEmptySpace.CustomizationFormText = "emptySpaceItemEmptySpace";
            emptySpaceItemEmptySpace.Location = new Point(212, 80);
            emptySpaceItemEmptySpace.Name = "emptySpaceItemEmptySpace";
            emptySpaceItemEmptySpace.Size = new Size(300, 40);
            emptySpaceItemEmptySpace.TextSize = new Size(0, 0);
            //
            // xtraTabPageEmployees
            //
            xtraTabPageEmployees.Controls.Add(layoutControlEmployees);
            xtraTabPageEmployees.Name = "xtraTabPageEmployees";
            xtraTabPageEmployees.Size = new Size(556, 533);
            xtraTabPageEmployees.Text = "#Employees";
            //
            // layoutControlEmployees
            //
            layoutControlEmployees.Controls.Add(employeeFiltersEmployeeFiltersEmployeesFilters);
            layoutControlEmployees.Controls.Add(radioCheckEditAllowedEmployeesNone);
            layoutControlEmployees.Controls.Add(radioCheckEditAllowedEmployeesSpecific);
            layoutControlEmployees.Controls.Add(radioCheckEditAllowedEmployeesAll);
            layoutControlEmployees.Dock = DockStyle.Fill;
            layoutControlEmployees.Location = new Point(0, 0);
            layoutControlEmployees.Name = "layoutControlEmployees";
            layoutControlEmployees.Root = layoutControlGroupEmployees;
            layoutControlEmployees.Size = new Size(556, 533);
            layoutControlEmployees.TabIndex = 0;
            layoutControlEmployees.Text = "LayoutControl1";
            //
            // employeeFiltersEmployeeFiltersEmployeesFilters
            //
            employeeFiltersEmployeeFiltersEmployeesFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            employeeFiltersEmployeeFiltersEmployeesFilters.Location = new Point(54, 89);
            employeeFiltersEmployeeFiltersEmployeesFilters.MaximumSize = new Size(0, 168);
            employeeFiltersEmployeeFiltersEmployeesFilters.Name = "employeeFiltersEmployeeFiltersEmployeesFilters";
            employeeFiltersEmployeeFiltersEmployeesFilters.Size = new Size(458, 168);
            employeeFiltersEmployeeFiltersEmployeesFilters.TabIndex = 23;
            //
            // radioCheckEditAllowedEmployeesNone
            //
            radioCheckEditAllowedEmployeesNone.Location = new Point(24, 261);
            radioCheckEditAllowedEmployeesNone.Name = "radioCheckEditAllowedEmployeesNone";
            radioCheckEditAllowedEmployeesNone.Properties.Caption = "#None";
            radioCheckEditAllowedEmployeesNone.Properties.CheckStyle = (CheckStyles)(-1);
            radioCheckEditAllowedEmployeesNone.Selected = false;
            radioCheckEditAllowedEmployeesNone.Size = new Size(508, 19);
            radioCheckEditAllowedEmployeesNone.StyleController = layoutControlEmployees;
            radioCheckEditAllowedEmployeesNone.TabIndex = 22;
            radioCheckEditAllowedEmployeesNone.Value = 0;
            //
            // radioCheckEditAllowedEmployeesSpecific
            //
            radioCheckEditAllowedEmployeesSpecific.Location = new Point(24, 66);
            radioCheckEditAllowedEmployeesSpecific.Name = "radioCheckEditAllowedEmployeesSpecific";
            radioCheckEditAllowedEmployeesSpecific.Properties.Caption = "#Specific";
            radioCheckEditAllowedEmployeesSpecific.Properties.CheckStyle = (CheckStyles)(-1);
            radioCheckEditAllowedEmployeesSpecific.Selected = false;
            radioCheckEditAllowedEmployeesSpecific.Size = new Size(508, 19);
            radioCheckEditAllowedEmployeesSpecific.StyleController = layoutControlEmployees;
            radioCheckEditAllowedEmployeesSpecific.TabIndex = 22;
            radioCheckEditAllowedEmployeesSpecific.Value = 0;
            radioCheckEditAllowedEmployeesSpecific.CheckedChanged += RadioCheckEditAllowedEmployeesSpecific_CheckedChanged;
            //
            // radioCheckEditAllowedEmployeesAll
            //
            radioCheckEditAllowedEmployeesAll.EditValue = true;
            radioCheckEditAllowedEmployeesAll.Location = new Point(24, 43);
            radioCheckEditAllowedEmployeesAll.Name = "radioCheckEditAllowedEmployeesAll";
            radioCheckEditAllowedEmployeesAll.Properties.Caption = "#All";
            radioCheckEditAllowedEmployeesAll.Properties.CheckStyle = (CheckStyles)(-1);
            radioCheckEditAllowedEmployeesAll.Selected = true;
            radioCheckEditAllowedEmployeesAll.Size = new Size(508, 19);
            radioCheckEditAllowedEmployeesAll.StyleController = layoutControlEmployees;
            radioCheckEditAllowedEmployeesAll.TabIndex = 21;
            radioCheckEditAllowedEmployeesAll.Value = 0;
            //
            // layoutControlGroupEmployees
            //
            layoutControlGroupEmployees.CustomizationFormText = "layoutControlGroupEmployees";
            layoutControlGroupEmployees.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupEmployees.GroupBordersVisible = false;
            layoutControlGroupEmployees.Items.AddRange(new BaseLayoutItem[] { layoutControlGroupAllowedEmployees, emptySpaceItemSpace });
            layoutControlGroupEmployees.Location = new Point(0, 0);
            layoutControlGroupEmployees.Name = "layoutControlGroupEmployees";
            layoutControlGroupEmployees.Size = new Size(556, 533);
            layoutControlGroupEmployees.TextVisible = false;
            //
            // layoutControlGroupAllowedEmployees
            //
            layoutControlGroupAllowedEmployees.CustomizationFormText = "#AllowedEmployees";
            layoutControlGroupAllowedEmployees.Items.AddRange(new BaseLayoutItem[] { layoutControlItemAllowSpecific, layoutControlItemAllowAll, layoutControlItemAllowedEmployeesNone, layoutControlItemEmployeesFilters });
            layoutControlGroupAllowedEmployees.Location = new Point(0, 0);
            layoutControlGroupAllowedEmployees.Name = "layoutControlGroupAllowedEmployees";
            layoutControlGroupAllowedEmployees.Size = new Size(536, 284);
            layoutControlGroupAllowedEmployees.Text = "#AllowedEmployees";
            //
            // layoutControlItemAllowSpecific
            //
            layoutControlItemAllowSpecific.Control = radioCheckEditAllowedEmployeesSpecific;
            layoutControlItemAllowSpecific.CustomizationFormText = "layoutControlItemAllowSpecific";
            layoutControlItemAllowSpecific.Location = new Point(0, 23);
            layoutControlItemAllowSpecific.Name = "layoutControlItemAllowSpecific";
            layoutControlItemAllowSpecific.Size = new Size(512, 23);
            layoutControlItemAllowSpecific.TextSize = new Size(0, 0);
            layoutControlItemAllowSpecific.TextVisible = false;
            //
            // layoutControlItemAllowAll
            //
            layoutControlItemAllowAll.Control = radioCheckEditAllowedEmployeesAll;
            layoutControlItemAllowAll.CustomizationFormText = "layoutControlItemAllowAll";
            layoutControlItemAllowAll.Location = new Point(0, 0);
            layoutControlItemAllowAll.Name = "layoutControlItemAllowAll";
            layoutControlItemAllowAll.Size = new Size(512, 23);
            layoutControlItemAllowAll.TextSize = new Size(0, 0);
            layoutControlItemAllowAll.TextVisible = false;
            //
            // layoutControlItemAllowedEmployeesNone
            //
            layoutControlItemAllowedEmployeesNone.Control = radioCheckEditAllowedEmployeesNone;
            layoutControlItemAllowedEmployeesNone.Location = new Point(0, 218);
            layoutControlItemAllowedEmployeesNone.Name = "layoutControlItemAllowedEmployeesNone";
            layoutControlItemAllowedEmployeesNone.Size = new Size(512, 23);
            layoutControlItemAllowedEmployeesNone.TextSize = new Size(0, 0);
            layoutControlItemAllowedEmployeesNone.TextVisible = false;
            //
            // layoutControlItemEmployeesFilters
            //
            layoutControlItemEmployeesFilters.Control = employeeFiltersEmployeeFiltersEmployeesFilters;
            layoutControlItemEmployeesFilters.Location = new Point(0, 46);
            layoutControlItemEmployeesFilters.Name = "layoutControlItemEmployeesFilters";
            layoutControlItemEmployeesFilters.Size = new Size(512, 172);
            layoutControlItemEmployeesFilters.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 20, 0, 0);
            layoutControlItemEmployeesFilters.TextSize = new Size(0, 0);
            layoutControlItemEmployeesFilters.TextVisible = false;
            //
            // emptySpaceItemSpace
            //
            emptySpaceItemSpace.AllowHotTrack = false;
            emptySpaceItemSpace.CustomizationFormText = "emptySpaceItemSpace";
            emptySpaceItemSpace.Location = new Point(0, 284);
            emptySpaceItemSpace.MinSize = new Size(104, 24);
            emptySpaceItemSpace.Name = "emptySpaceItemSpace";
            emptySpaceItemSpace.Size = new Size(536, 229);
            emptySpaceItemSpace.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItemSpace.TextSize = new Size(0, 0);
            //
            // layoutControlItemMain
            //
            layoutControlItemMain.Control = xtraTabControlMainTab;
            layoutControlItemMain.Location = new Point(0, 0);
            layoutControlItemMain.Name = "layoutControlItemMain";
            layoutControlItemMain.Size = new Size(566, 565);
            layoutControlItemMain.TextSize = new Size(0, 0);
            layoutControlItemMain.TextVisible = false;
            //
            // User
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            ClientSize = new Size(794, 636);
            Location = new Point(0, 0);
            Name = "User";
            ((ISupportInitialize)(layoutControlMain)).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlGroupMain)).EndInit();
            ((ISupportInitialize)(layoutControlButtons)).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize)(xtraTabControlMainTab)).EndInit();
            xtraTabControlMainTab.ResumeLayout(false);
            xtraTabPageProfile.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlProfile)).EndInit();
            layoutControlProfile.ResumeLayout(false);
            ((ISupportInitialize)(textEditEMail.Properties)).EndInit();
            ((ISupportInitialize)(textEditConfirmPassword.Properties)).EndInit();
            ((ISupportInitialize)(textEditPassword.Properties)).EndInit();
            ((ISupportInitialize)(textEditName.Properties)).EndInit();
            ((ISupportInitialize)(textEditDescription.Properties)).EndInit();
            ((ISupportInitialize)(layoutControlGroupProfile)).EndInit();
            ((ISupportInitialize)(layoutControlGroupPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlItemPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlItemSetAllPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlItemSetReportsOnlyPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlItemRemoveAllPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlItemSetLimitedAdministratorPermissions)).EndInit();
            ((ISupportInitialize)(layoutControlGroupIdentification)).EndInit();
            ((ISupportInitialize)(layoutControlItemName)).EndInit();
            ((ISupportInitialize)(layoutControlItemDescription)).EndInit();
            ((ISupportInitialize)(layoutControlItemPassword)).EndInit();
            ((ISupportInitialize)(layoutControlItemConfirmPassword)).EndInit();
            ((ISupportInitialize)(layoutControlItemEMail)).EndInit();
            ((ISupportInitialize)(emptySpaceItemEmptySpace)).EndInit();
            xtraTabPageEmployees.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlEmployees)).EndInit();
            layoutControlEmployees.ResumeLayout(false);
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesNone.Properties)).EndInit();
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesSpecific.Properties)).EndInit();
            ((ISupportInitialize)(radioCheckEditAllowedEmployeesAll.Properties)).EndInit();
            ((ISupportInitialize)(layoutControlGroupEmployees)).EndInit();
            ((ISupportInitialize)(layoutControlGroupAllowedEmployees)).EndInit();
            ((ISupportInitialize)(layoutControlItemAllowSpecific)).EndInit();
            ((ISupportInitialize)(layoutControlItemAllowAll)).EndInit();
            ((ISupportInitialize)(layoutControlItemAllowedEmployeesNone)).EndInit();
            ((ISupportInitialize)(layoutControlItemEmployeesFilters)).EndInit();
            ((ISupportInitialize)(emptySpaceItemSpace)).EndInit();
            ((ISupportInitialize)(layoutControlItemMain)).EndInit();
            ResumeLayout(false);
        }

        #endregion Diseñador

        #region Tipos anidados

        /// <summary>
        /// One permission group: its icon, caption and the flag set that decides which child checks
        /// FillPermissions creates.
        /// </summary>
        private class PermissionItem
        {
            public PermissionItem(Image icon, string caption, UserPermissions permissions)
            {
                // The cast throws if the image passed is not a Bitmap.
                Icon = (Bitmap)icon;
                Caption = caption;
                Permissions = permissions;
            }

            /// <summary>
            /// Serves both as the root check's text and as the sort key that orders the groups.
            /// </summary>
            public string Caption { get; }

            /// <summary>
            /// Given to the root check; child checks use fixed Bitmap16x16 images instead.
            /// </summary>
            public Bitmap Icon { get; }

            /// <summary>
            /// FillPermissions tests only the presence of single flags here with HasFlag; View is
            /// never tested, since every group gets a View root anyway.
            /// </summary>
            public UserPermissions Permissions { get; }
        }

        #endregion Tipos anidados
    }
}
