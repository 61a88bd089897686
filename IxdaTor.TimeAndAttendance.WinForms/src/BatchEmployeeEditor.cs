/*
 * Runs a four-page wizard that applies one chosen field value to many employees at once: pick a
 * field, pick employees, enter the value, then apply. Each selectable field is an EditionItem that
 * pairs an employee property name with the editor control shown on the value page. Moving onto the
 * completion page triggers Apply, which asks for confirmation. It then either assigns a schedule
 * or policy through the assignment itself or sets the property on each employee inside one session
 * transaction. Every page change first checks the connection, and losing the connection closes the
 * form.
 */
using ConceptCave.WaitCursor;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
  public class BatchEmployeeEditor : FormBase {

    /// <summary>
    /// Captured right after InitializeComponent so the wizard's Next caption can be restored
    /// whenever it is not showing the apply label.
    /// </summary>
    private readonly string OriginalNextText;
    /// <summary>
    /// Set by AttemptShowDialog before the dialog opens and reloaded after each apply attempt, so
    /// it must not be null when Apply runs.
    /// </summary>
    private GridEmployees EmployeesGridToReload;

    private IContainer components;
    private WizardControl wizardControlMain;
    private WelcomeWizardPage welcomeWizardPageWelcome;
    private WizardPage wizardPageEmployees;
    private CompletionWizardPage completionWizardPageResult;
    internal EmployeeSelector employeeSelectorEmployees;
    private LayoutControl layoutControlField;
    private LayoutControlGroup layoutControlGroupField;
    internal ComboBoxEx comboBoxExField;
    private LayoutControlItem layoutControlItemField;
    private WizardPage wizardPageEditor;
    private LayoutControl layoutControlEditor;
    private LayoutControlGroup layoutControlGroupEditor;
    internal PanelControl panelEditor;
    private LayoutControlItem layoutControlItemEditor;

    public BatchEmployeeEditor() {
      InitializeComponent();
      // The handler is removed in Dispose, so the connection event keeps no reference to a
      // disposed form.
      Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
      OriginalNextText = wizardControlMain.NextText;
      SetIcon(Bitmap16x16.Team);
      Localize();
    }

    /// <summary>
    /// Null while the blank first combo entry is selected, and also if the combo itself is null.
    /// </summary>
    private EditionItem SelectedEditionItem {
      get {
        return (EditionItem)comboBoxExField?.Value;
      }
    }

    /// <summary>
    /// ForceInitialize loads the selector before RowCount is read; with no rows the user gets an
    /// alert and the wizard never opens. The using block disposes the form after the modal dialog
    /// closes.
    /// </summary>
    public static void AttemptShowDialog(Form owner, GridEmployees employeesGridToReload) {
      using (BatchEmployeeEditor batchEmployeeEditor = new BatchEmployeeEditor()) {
        batchEmployeeEditor.employeeSelectorEmployees.ForceInitialize();
        batchEmployeeEditor.EmployeesGridToReload = employeesGridToReload;
        if (batchEmployeeEditor.employeeSelectorEmployees.RowCount == 0) {
          MsgBox.Alert(owner, Core.Local.NoEmployeesFoundString);
          return;
        }
        batchEmployeeEditor.ShowDialog(owner);
      }
    }

    /// <summary>
    /// Returns false to keep the wizard from advancing, either when nothing is selected or when the
    /// user declines. Once the user confirms, it returns true even if the edit threw, so the
    /// completion page still opens.
    /// </summary>
    protected bool Apply() {
      if (employeeSelectorEmployees.SelectedEmployees.IsEmpty()) return false;
      if (!ValidateFields()) return false;
      string message = null;
      // A zero-length selection has already returned above, so one of these two branches always
      // sets the confirmation text.
      if (employeeSelectorEmployees.SelectedEmployees.Length == 1) {
        message = Core.Local.GetString("¿Confirma que desea editar el campo \"{0}\" en el empleado \"{1}\"?");
        message = string.Format(System.Globalization.CultureInfo.CurrentCulture, message, comboBoxExField.Text, employeeSelectorEmployees.SelectedEmployees.First().FullName);
      } else if (employeeSelectorEmployees.SelectedEmployees.Length > 1) {
        message = Core.Local.GetString("¿Confirma que desea editar el campo \"{0}\" en los {1:N0} empleados seleccionados?");
        message = string.Format(System.Globalization.CultureInfo.CurrentCulture, message, comboBoxExField.Text, employeeSelectorEmployees.SelectedEmployees.Length);
      }
      if (MsgBox.AskNoOrYes(this, message)) {
        try {
          IEnumerable<DbEmployee> employeesSuccess;
          // Schedule and policy values are applied through the assignment object. Every other
          // value is written to the property named by the item, for example "Sorter2" or
          // "Vacations".
          if (SelectedEditionItem.GetValue() is ScheduleAssignment || SelectedEditionItem.GetValue() is PolicyAssignment) {
            employeesSuccess = AddScheduleOrPolicyAssignmentToEmployees(employeeSelectorEmployees.SelectedEmployees, (Assignment)SelectedEditionItem.GetValue());
          } else {
            employeesSuccess = SetPropertyToEmployees(employeeSelectorEmployees.SelectedEmployees, SelectedEditionItem.EmployeePropertyName, SelectedEditionItem.GetValue());
          }
          InformResult(employeesSuccess);
          // Back stays available only when fewer employees succeeded than were selected, so the
          // user can return and retry; a full success leaves the completion page final.
          completionWizardPageResult.AllowBack = employeesSuccess.Count() != employeeSelectorEmployees.SelectedRowsCount;
          EmployeesGridToReload.Reload();
        } catch (Exception ex) {
          if (ex is RequiredObjectMissingException) {
            MsgBox.Alert(this, Core.Local.CannotLoadObjectsExceptionMessage);
          } else {
            MsgBox.Alert(this, ex);
          }
        }
        return true;
      }
      return false;
    }

    protected override void Localize() {
      base.Localize();
      Text = Core.Local.GetString("Edición en grupo");
      welcomeWizardPageWelcome.Text = Text;
      welcomeWizardPageWelcome.IntroductionText = Core.Local.GetString("Este asistente le ayudará a cambiar el valor de un campo a varios empleados.");
      layoutControlItemField.Text = Core.Local.GetString("¿Cuál es el campo que desea cambiar?");
      wizardPageEmployees.Text = Core.Local.GetString("Selección de empleados");
      wizardPageEmployees.DescriptionText = Core.Local.GetString("Seleccione los empleados cuyo valor desea cambiar. Puede seleccionar varios trabajadores haciendo clic sobre ellos mientras mantiene presionada la tecla CTRL.");
      wizardPageEditor.Text = Core.Local.GetString("Nuevo valor");
      wizardPageEditor.DescriptionText = Core.Local.GetString("Ingrese el nuevo valor para el campo seleccionado.");
      // Copies the selected field's caption onto the editor page label. The field-change handler
      // calls Localize again for this reason.
      layoutControlItemEditor.Text = comboBoxExField.Text;
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      IEnumerable<EditionItem> editionItemsItems = EditionItem.CreateAll();
      // Any editor that is a ComboBoxEx is widened to match the field selector, so the value page
      // lines up with the first page.
      foreach (ComboBoxEx comboBoxExItem in editionItemsItems.Select(o => o.Editor).OfType<ComboBoxEx>()) {
        comboBoxExItem.Width = comboBoxExField.Width;
      }
      // A leading entry with a null value means no field is selected at first. RefreshEnableds
      // keeps Next disabled on the welcome page until a real field is picked.
      comboBoxExField.AddItem(null, 0, string.Empty);
      comboBoxExField.AddItems(editionItemsItems);
      RefreshEnableds();
    }

    /// <summary>
    /// The assignment decides which employees succeeded; the returned sequence is what InformResult
    /// and the Back rule count.
    /// </summary>
    private IEnumerable<DbEmployee> AddScheduleOrPolicyAssignmentToEmployees(IEnumerable<DbEmployee> employees, Assignment scheduleOrPolicyAssignment) {
      return scheduleOrPolicyAssignment.AssignToEmployees(employees);
    }

    private void ComboBoxExField_EditValueChanged(object sender, EventArgs e) {
      // Clearing first removes the previous field's editor, so only the newly selected editor sits
      // in the panel.
      panelEditor.Controls.Clear();
      if (SelectedEditionItem != null) {
        panelEditor.Controls.Add(SelectedEditionItem.Editor);
        // The field caption is hidden for assigner, vacation and check box editors, and shown
        // above every other editor.
        layoutControlItemEditor.TextVisible = !(SelectedEditionItem.Editor is Assigner) && !(SelectedEditionItem.Editor is VacationsConfiguration) && !(SelectedEditionItem.Editor is CheckEdit);
      }
      Localize();
      RefreshEnableds();
    }

    private void EmployeeSelectorEmployees_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      RefreshEnableds();
    }

    /// <summary>
    /// Title and text are chosen separately. For example, with 5 selected and 3 succeeding, the
    /// title reports partial success and the text reports 3 employees edited; with 0 succeeding,
    /// both report failure.
    /// </summary>
    private void InformResult(IEnumerable<DbEmployee> employeesSuccess) {
      if (employeesSuccess.IsEmpty()) {
        completionWizardPageResult.Text = Core.Local.GetString("Error");
      } else if (employeesSuccess.Count() == employeeSelectorEmployees.SelectedRowsCount) {
        completionWizardPageResult.Text = Core.Local.GetString("Cambios realizados con éxito");
      } else {
        completionWizardPageResult.Text = Core.Local.GetString("Algunos cambios realizados con éxito");
      }
      if (employeesSuccess.Count() == 1) {
        completionWizardPageResult.FinishText = Core.Local.GetString("Se editó correctamente al empleado \"{0}\".", employeesSuccess.First().FullName);
      } else if (employeesSuccess.Count() > 1) {
        completionWizardPageResult.FinishText = Core.Local.GetString("Se editaron correctamente {0:N0} empleados.", employeesSuccess.Count());
      } else {
        completionWizardPageResult.FinishText = Core.Local.GetString("La edición no pudo realizarse.");
      }
    }

    /// <summary>
    /// Gates the Next button on the first two pages: the welcome page needs a field value, and the
    /// employee page needs at least one selected employee.
    /// </summary>
    private void RefreshEnableds() {
      welcomeWizardPageWelcome.AllowNext = comboBoxExField.Value != null;
      wizardPageEmployees.AllowNext = employeeSelectorEmployees.SelectedEmployees.Any();
    }

    private IEnumerable<DbEmployee> SetPropertyToEmployees(IEnumerable<DbEmployee> employees, string propertyName, object value) {
      List<DbEmployee> employeesSuccess = new List<DbEmployee>();
      // All stores share one transaction. An employee that fails validation is reloaded to drop
      // the in-memory change, and it is left out of the result without aborting the others.
      Ws.Session.BeginTransaction();
      try {
        foreach (DbEmployee employee in employees) {
          // Each employee gets a list of its own, so a later edit of one employee's vacations
          // leaves the others as they are.
          VacationAssignments vacations = null;
          if (value is VacationAssignments) {
            vacations = new VacationAssignments();
            vacations.Set((VacationAssignments)value);
          }
          // Writes the employee's own vacation copy when one was made; otherwise the shared value
          // is written.
          Mirror.SetValue(employee, propertyName, vacations ?? value);
          if (employee.ValidateFields()) {
            employee.Store();
            employeesSuccess.Add(employee);
          } else {
            employee.Reload();
          }
        }
        Ws.Session.CommitTransaction();
      } catch {
        // Any exception rolls back every store made so far and is rethrown to Apply, which shows
        // the alert.
        if (Ws.Session.InTransaction) Ws.Session.RollbackTransaction();
        throw;
      }
      return employeesSuccess.AsEnumerable();
    }

    private bool ValidateFields() {
      return true;
    }

    /// <summary>
    /// The connection check runs before anything else, so an invalid connection blocks every page
    /// move, including the apply step.
    /// </summary>
    private void WizardControlMain_SelectedPageChanging(object sender, WizardPageChangingEventArgs e) {
      if (!Ws.EnsureValidConnection(employeeSelectorEmployees.DataSource)) {
        e.Cancel = true;
        return;
      }
      // Entering the completion page is the only point where changes are written. A declined
      // confirmation cancels the move and leaves the user on the value page.
      if (e.Page == completionWizardPageResult) {
        e.Cancel = !Apply();
      } else if(e.Page == wizardPageEmployees) {
        // Reloads the employee list each time that page is entered, so the list reflects the
        // current data.
        employeeSelectorEmployees.Reload();
      }
      string nextText = Core.Local.GetString("Aplicar");
      // Next reads as the apply label only while the value page is being entered, because the next
      // step from there writes the changes. Every other page, or a cancelled move, restores the
      // original caption.
      wizardControlMain.NextText = e.Page == wizardPageEditor && !e.Cancel ? nextText : OriginalNextText;
    }

    private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e) {
      // HasFlag lets the form close whenever the disconnected flag is present, even alongside
      // other status flags.
      if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected)) {
        Close();
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
      }
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Page order in Pages sets the navigation sequence: welcome, employees, value editor,
    /// completion. The order of Controls.Add does not affect it.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchEmployeeEditor));
      wizardControlMain = new WizardControl();
      welcomeWizardPageWelcome = new WelcomeWizardPage();
      layoutControlField = new LayoutControl();
      comboBoxExField = new ComboBoxEx();
      layoutControlGroupField = new LayoutControlGroup();
      layoutControlItemField = new LayoutControlItem();
      wizardPageEmployees = new WizardPage();
      employeeSelectorEmployees = new EmployeeSelector();
      completionWizardPageResult = new CompletionWizardPage();
      wizardPageEditor = new WizardPage();
      layoutControlEditor = new LayoutControl();
      panelEditor = new PanelControl();
      layoutControlGroupEditor = new LayoutControlGroup();
      layoutControlItemEditor = new LayoutControlItem();
      ((ISupportInitialize)wizardControlMain).BeginInit();
      wizardControlMain.SuspendLayout();
      welcomeWizardPageWelcome.SuspendLayout();
      ((ISupportInitialize)layoutControlField).BeginInit();
      layoutControlField.SuspendLayout();
      ((ISupportInitialize)comboBoxExField.Properties).BeginInit();
      ((ISupportInitialize)layoutControlGroupField).BeginInit();
      ((ISupportInitialize)layoutControlItemField).BeginInit();
      wizardPageEmployees.SuspendLayout();
      wizardPageEditor.SuspendLayout();
      ((ISupportInitialize)layoutControlEditor).BeginInit();
      layoutControlEditor.SuspendLayout();
      ((ISupportInitialize)panelEditor).BeginInit();
      ((ISupportInitialize)layoutControlGroupEditor).BeginInit();
      ((ISupportInitialize)layoutControlItemEditor).BeginInit();
      SuspendLayout();
      // wizardControlMain
      wizardControlMain.Controls.Add(welcomeWizardPageWelcome);
      wizardControlMain.Controls.Add(wizardPageEmployees);
      wizardControlMain.Controls.Add(completionWizardPageResult);
      wizardControlMain.Controls.Add(wizardPageEditor);
      wizardControlMain.Dock = DockStyle.Fill;
      wizardControlMain.Location = new Point(0, 0);
      wizardControlMain.Name = "wizardControlMain";
      wizardControlMain.Pages.AddRange(new BaseWizardPage[] { welcomeWizardPageWelcome, wizardPageEmployees, wizardPageEditor, completionWizardPageResult });
      wizardControlMain.Size = new Size(784, 561);
      wizardControlMain.SelectedPageChanging += WizardControlMain_SelectedPageChanging;
      // welcomeWizardPageWelcome
      welcomeWizardPageWelcome.Controls.Add(layoutControlField);
      welcomeWizardPageWelcome.Name = "welcomeWizardPageWelcome";
      welcomeWizardPageWelcome.Size = new Size(567, 428);
      // layoutControlField
      layoutControlField.Controls.Add(comboBoxExField);
      layoutControlField.Dock = DockStyle.Fill;
      layoutControlField.Location = new Point(0, 0);
      layoutControlField.Name = "layoutControlField";
      layoutControlField.Root = layoutControlGroupField;
      layoutControlField.Size = new Size(567, 428);
      layoutControlField.TabIndex = 0;
      layoutControlField.Text = "layoutControl1";
      // comboBoxExField
      comboBoxExField.Location = new Point(12, 78);
      comboBoxExField.MaximumSize = new Size(300, 0);
      comboBoxExField.MinimumSize = new Size(300, 0);
      comboBoxExField.Name = "comboBoxExField";
      comboBoxExField.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      comboBoxExField.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
      comboBoxExField.Size = new Size(300, 20);
      comboBoxExField.StyleController = layoutControlField;
      comboBoxExField.TabIndex = 5;
      comboBoxExField.EditValueChanged += ComboBoxExField_EditValueChanged;
      // layoutControlGroupField
      layoutControlGroupField.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      layoutControlGroupField.GroupBordersVisible = false;
      layoutControlGroupField.Items.AddRange(new BaseLayoutItem[] { layoutControlItemField });
      layoutControlGroupField.Location = new Point(0, 0);
      layoutControlGroupField.Name = "layoutControlGroupField";
      layoutControlGroupField.Size = new Size(567, 428);
      layoutControlGroupField.TextVisible = false;
      // layoutControlItemField
      layoutControlItemField.Control = comboBoxExField;
      layoutControlItemField.Location = new Point(0, 0);
      layoutControlItemField.Name = "layoutControlItemField";
      layoutControlItemField.Size = new Size(547, 408);
      layoutControlItemField.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 50, 0);
      layoutControlItemField.TextLocation = DevExpress.Utils.Locations.Top;
      layoutControlItemField.TextSize = new Size(109, 13);
      // wizardPageEmployees
      wizardPageEmployees.Controls.Add(employeeSelectorEmployees);
      wizardPageEmployees.Name = "wizardPageEmployees";
      wizardPageEmployees.Size = new Size(752, 416);
      // employeeSelectorEmployees
      employeeSelectorEmployees.BackColor = Color.FromArgb(211, 212, 215);
      employeeSelectorEmployees.Dock = DockStyle.Fill;
      employeeSelectorEmployees.Location = new Point(0, 0);
      employeeSelectorEmployees.MultiSelect = true;
      employeeSelectorEmployees.Name = "employeeSelectorEmployees";
      employeeSelectorEmployees.SelectedEmployees = new DbEmployee[0];
      employeeSelectorEmployees.ShowBottomBar = true;
      employeeSelectorEmployees.Size = new Size(752, 416);
      employeeSelectorEmployees.StatusCaption = "\uFFFC";
      employeeSelectorEmployees.StatusGlymp = (Image)resources.GetObject("employeeSelectorEmployees.StatusGlymp");
      employeeSelectorEmployees.TabIndex = 1;
      employeeSelectorEmployees.SelectionChanged += EmployeeSelectorEmployees_SelectionChanged;
      // completionWizardPageResult
      completionWizardPageResult.AllowCancel = false;
      completionWizardPageResult.Name = "completionWizardPageResult";
      completionWizardPageResult.Size = new Size(567, 428);
      // wizardPageEditor
      wizardPageEditor.Controls.Add(layoutControlEditor);
      wizardPageEditor.Name = "wizardPageEditor";
      wizardPageEditor.Size = new Size(752, 416);
      // layoutControlEditor
      layoutControlEditor.Controls.Add(panelEditor);
      layoutControlEditor.Dock = DockStyle.Fill;
      layoutControlEditor.Location = new Point(0, 0);
      layoutControlEditor.Name = "layoutControlEditor";
      layoutControlEditor.Root = layoutControlGroupEditor;
      layoutControlEditor.Size = new Size(752, 416);
      layoutControlEditor.TabIndex = 0;
      layoutControlEditor.Text = "layoutControl2";
      // panelEditor
      panelEditor.Appearance.Options.UseBackColor = true;
      panelEditor.BorderStyle = BorderStyles.NoBorder;
      panelEditor.Location = new Point(12, 28);
      panelEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      panelEditor.LookAndFeel.UseDefaultLookAndFeel = false;
      panelEditor.Name = "panelEditor";
      panelEditor.Size = new Size(728, 376);
      panelEditor.TabIndex = 6;
      // layoutControlGroupEditor
      layoutControlGroupEditor.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      layoutControlGroupEditor.GroupBordersVisible = false;
      layoutControlGroupEditor.Items.AddRange(new BaseLayoutItem[] { layoutControlItemEditor });
      layoutControlGroupEditor.Location = new Point(0, 0);
      layoutControlGroupEditor.Name = "layoutControlGroupEditor";
      layoutControlGroupEditor.Size = new Size(752, 416);
      layoutControlGroupEditor.TextVisible = false;
      // layoutControlItemEditor
      layoutControlItemEditor.Control = panelEditor;
      layoutControlItemEditor.Location = new Point(0, 0);
      layoutControlItemEditor.Name = "layoutControlItemEditor";
      layoutControlItemEditor.Size = new Size(732, 396);
      layoutControlItemEditor.TextLocation = DevExpress.Utils.Locations.Top;
      layoutControlItemEditor.TextSize = new Size(115, 13);
      // BatchEmployeeEditor
      AutoScaleDimensions = new SizeF(6F, 13F);
      ClientSize = new Size(784, 561);
      Controls.Add(wizardControlMain);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Location = new Point(0, 0);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BatchEmployeeEditor";
      ShowInTaskbar = false;
      ((ISupportInitialize)wizardControlMain).EndInit();
      wizardControlMain.ResumeLayout(false);
      welcomeWizardPageWelcome.ResumeLayout(false);
      ((ISupportInitialize)layoutControlField).EndInit();
      layoutControlField.ResumeLayout(false);
      ((ISupportInitialize)comboBoxExField.Properties).EndInit();
      ((ISupportInitialize)layoutControlGroupField).EndInit();
      ((ISupportInitialize)layoutControlItemField).EndInit();
      wizardPageEmployees.ResumeLayout(false);
      wizardPageEditor.ResumeLayout(false);
      ((ISupportInitialize)layoutControlEditor).EndInit();
      layoutControlEditor.ResumeLayout(false);
      ((ISupportInitialize)panelEditor).EndInit();
      ((ISupportInitialize)layoutControlGroupEditor).EndInit();
      ((ISupportInitialize)layoutControlItemEditor).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Each instance owns one editor control for its lifetime. The combo lists these items, and
    /// ToString supplies the displayed caption.
    /// </summary>
    private class EditionItem : IValuable {
      public Control Editor { get; set; }
      public string EmployeePropertyName { get; set; }
      /// <summary>
      /// Branch is offered only when the connection is not tied to a branch (IDBranch 0) and the
      /// user is not restricted to one. Time clock fields are added only when that product feature
      /// is on. The list is returned sorted by caption.
      /// </summary>
      public static IEnumerable<EditionItem> CreateAll() {
        List<EditionItem> editionItems = new List<EditionItem> {
          CreateDataItemComboBox("Company", Ws.Session.GetCollection<DbCompany>()),
          CreateDataItemComboBox("Sorter1", DbSorter.GetBySorterIndex(Ws.Session, 1)),
          CreateDataItemComboBox("Sorter2", DbSorter.GetBySorterIndex(Ws.Session, 2)),
          CreateDataItemComboBox("Sorter3", DbSorter.GetBySorterIndex(Ws.Session, 3)),
          CreateDataItemComboBox("Sorter4", DbSorter.GetBySorterIndex(Ws.Session, 4)),
          CreateDataItemComboBox("Sorter5", DbSorter.GetBySorterIndex(Ws.Session, 5)),
          CreateVacations(),
          CreateAssignment("ScheduleAssignments", AssignerType.Schedule),
          CreateAssignment("PolicyAssignments", AssignerType.Policy),
        };
        if (Ws.ConnectionParameters.IDBranch == 0 && !Ws.CurrentUser.AllowSpecificBranchOnly) {
          editionItems.Add(CreateDataItemComboBox("Branch", Ws.Session.GetCollection<DbBranch>()));
        }
        if (ProductFeature.TimeClock) {
          // A temporary employee editor is created only to borrow the check box text and the radio
          // items, and it is disposed at the end of this block. The check box starts checked.
          using (EmployeeEditor employeeEditor = EmployeeEditor.CreateEmptyWithStrings()) {
            editionItems.Add(CreateCheckBox("VisibleInTimeClock", employeeEditor.checkEditVisibleInTimeClock.Text, true));
            editionItems.Add(CreateRadioGroup("TimeClockMode", employeeEditor.radioGroupExTimeClockMode));
          }
        }
        return editionItems.OrderBy(o => o.ToString());
      }
      /// <summary>
      /// The first matching editor type wins, so the order of these checks matters. Any editor not
      /// covered here throws NotSupportedException.
      /// </summary>
      public object GetValue() {
        if (Editor is DataItemComboBox) {
          return ((DataItemComboBox)Editor).Value;
        } else if (Editor is CheckEdit) {
          return ((CheckEdit)Editor).Checked;
        } else if (Editor is IValuable) {
          return ((IValuable)Editor).GetValue();
        } else if (Editor is Assigner) {
          return ((Assigner)Editor).Value;
        } else {
          throw new NotSupportedException();
        }
      }
      /// <summary>
      /// Items are only read from; the wizard never writes a value back into them.
      /// </summary>
      public void SetValue(object value) {
        throw new NotSupportedException();
      }
      /// <summary>
      /// Returns null for any property name not listed here. The caption drives both the combo text
      /// and the CreateAll sort order.
      /// </summary>
      public override string ToString() {
        string caption = null;
        if (EmployeePropertyName == "AllowClockInAnyBranch") {
          caption = Core.Local.GetString("Registro en cualquier sucursal");
        } else if (EmployeePropertyName == "Company") {
          caption = Core.Local.GetString("Empresa");
        } else if (EmployeePropertyName == "Branch") {
          caption = Core.Local.GetString("Sucursal");
        } else if (EmployeePropertyName == "Sorter1") {
          caption = Core.Ws.Settings.SorterName(1);
        } else if (EmployeePropertyName == "Sorter2") {
          caption = Core.Ws.Settings.SorterName(2);
        } else if (EmployeePropertyName == "Sorter3") {
          caption = Core.Ws.Settings.SorterName(3);
        } else if (EmployeePropertyName == "Sorter4") {
          caption = Core.Ws.Settings.SorterName(4);
        } else if (EmployeePropertyName == "Sorter5") {
          caption = Core.Ws.Settings.SorterName(5);
        } else if (EmployeePropertyName == "Vacations") {
          caption = Core.Local.GetString("Vacaciones");
        } else if (EmployeePropertyName == "VisibleInTimeClock") {
          caption = Core.Local.GetString("Visibilidad de registros en software reloj checador");
        } else if (EmployeePropertyName == "PolicyAssignments") {
          caption = Core.Local.GetString("Políticas");
        } else if (EmployeePropertyName == "ScheduleAssignments") {
          caption = Core.Local.GetString("Horario");
        } else if (EmployeePropertyName == "TimeClockMode") {
          caption = Core.Local.GetString("Registro de entradas y salidas");
        }
        return caption;
      }
      private static EditionItem CreateAssignment(string propertyName, AssignerType assignerType) {
        return new EditionItem {
          EmployeePropertyName = propertyName,
          Editor = new Assigner {
            AssignmentType = assignerType,
            Dock = DockStyle.Fill
          }
        };
      }
      private static EditionItem CreateCheckBox(string propertyName, string text, bool @checked) {
        EditionItem editionItem = new EditionItem { EmployeePropertyName = propertyName };
        editionItem.Editor = new CheckEdit { Text = text, Checked = @checked, Properties = { AutoWidth = true } };
        return editionItem;
      }
      private static EditionItem CreateDataItemComboBox(string propertyName, IEnumerable<IDataItem> items) {
        EditionItem editionItem = new EditionItem { EmployeePropertyName = propertyName };
        DataItemComboBox dataItemComboBox = new DataItemComboBox();
        dataItemComboBox.Fill(items, true);
        editionItem.Editor = dataItemComboBox;
        return editionItem;
      }
      /// <summary>
      /// The new radio group gets the source's size, items and current value, so it does not rely
      /// on the source control after the temporary editor is disposed.
      /// </summary>
      private static EditionItem CreateRadioGroup(string propertyName, RadioGroupEx source) {
        EditionItem editionItem = new EditionItem { EmployeePropertyName = propertyName };
        editionItem.Editor = new RadioGroupEx { Size = source.Size };
        ((RadioGroupEx)editionItem.Editor).Properties.Items.AddRange(source.Properties.Items.Cast<RadioGroupItem>().ToArray());
        ((RadioGroupEx)editionItem.Editor).Value = source.Value;
        return editionItem;
      }
      /// <summary>
      /// Copying from another employee is enabled only when more than one employee has time clock
      /// status Enabled; the count is taken once, when the item is created.
      /// </summary>
      private static EditionItem CreateVacations() {
        return new EditionItem {
          EmployeePropertyName = "Vacations",
          Editor = new VacationsConfiguration {
            Dock = DockStyle.Fill,
            CopyFromEmployeeEnabled = Ws.Session.Count<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Enabled) > 1
          }
        };
      }
    }
  }
}
