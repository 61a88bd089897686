/*
 * Edits a schedule record in a dialog. The user picks the schedule type, the meal rule and the
 * week count, and each change is passed on to the ScheduleDays grid, which holds the days
 * themselves. The DataForm base loads EditObject and then calls OnObjectLoaded, which copies the
 * stored week count into the spin edit. The change handlers then keep the grid in step with the
 * controls. When _TemporaryInfo is set, the dialog edits a temporary schedule for one employee:
 * the name field is swapped for an info label, and saving a range longer than one day asks for
 * confirmation. GetNewTemporary runs this whole flow and returns the saved copy.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using BoolExtensions = IxdaTor.WinForms.BoolExtensions;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Edit dialog for a DbSchedule. Validation errors are handed on to the day grid, which shows
    /// them.
    /// </summary>
    public class Schedule : DataForm, IValidationErrorAware<ScheduleValidationErrorReason>
    {
        /// <summary>
        /// Backing field for TemporaryInfo. It stays null for an ordinary schedule, and
        /// ValidateFields checks it to decide whether to ask for confirmation.
        /// </summary>
        private TemporaryInfoClass _TemporaryInfo;
        private IContainer components;
        private RadioGroupEx radioGroupExScheduleType;
        private TextEdit textEditName;
        private SpinEdit spinEditWeekCount;
        private RadioGroupEx radioGroupExMealType;
        private LabelControl labelControlTemporaryInfo;
        private ScheduleDays scheduleDaysDays;
        private LayoutControlItem layoutControlItemScheduleType;
        private LayoutControlItem layoutControlItemName;
        private LayoutControlItem layoutControlItemWeekCount;
        private LayoutControlItem layoutControlItemMeal;
        private LayoutControlItem layoutControlItemTemporaryInfo;
        private LayoutControlItem layoutControlItemDays;

        public Schedule()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.SwitchTimeScalesTo);
            // The choices are added only when Runtime.IsRunning() returns true. Localize and the
            // type handlers use the enum indexers on the radio groups, so they rely on these
            // entries being present.
            if (Runtime.IsRunning())
            {
                radioGroupExScheduleType.AddValue(ScheduleTypes.Regular, true);
                radioGroupExScheduleType.AddValue(ScheduleTypes.Rotary);
                radioGroupExScheduleType.AddValue(ScheduleTypes.Variable);
                radioGroupExMealType.AddValue(ScheduleMealType.Exact, true);
                radioGroupExMealType.AddValue(ScheduleMealType.Anytime);
                radioGroupExMealType.AddValue(ScheduleMealType.None);
            }
        }

        /// <summary>
        /// Unboxes the radio group's value, so the group must hold a ScheduleTypes value whenever
        /// this getter is read.
        /// </summary>
        private ScheduleTypes ScheduleType
        {
            get
            {
                return (ScheduleTypes) radioGroupExScheduleType.Value;
            }
        }

        private TemporaryInfoClass TemporaryInfo
        {
            get
            {
                return _TemporaryInfo;
            }
            set
            {
                _TemporaryInfo = value;
                // A single day shows one date; a longer range shows "start - end". The label
                // allows HTML, so the <b> tags render the name in bold.
                if (value.Start == value.End)
                {
                    labelControlTemporaryInfo.Text = $"<b>{value.Employee.FullName}</b>\n{value.Start:D}";
                }
                else
                {
                    labelControlTemporaryInfo.Text = $"<b>{value.Employee.FullName}</b>\n{value.Start:D} - {value.End:D}";
                }
                // The info label and the name field are never visible at the same time.
                layoutControlItemTemporaryInfo.Visibility = (value != null).ToLayoutVisibility();
                layoutControlItemName.Visibility = (value == null).ToLayoutVisibility();
            }
        }

        /// <summary>
        /// Opens the dialog on baseSchedule as a temporary schedule for one employee between
        /// startDate and endDate. Returns the resulting schedule or null.
        /// </summary>
        public static DbSchedule GetNewTemporary(
            Form owner,
            DbEmployee employee,
            DbSchedule baseSchedule,
            DateTime startDate,
            DateTime endDate)
        {
            // The using block disposes the form after the result has been read from EditObject, so
            // the returned DbSchedule can still be used after the dialog is gone.
            using (var frm = new Schedule())
            {
                // FromObject fills the controls from baseSchedule. The Temporary flag, the name
                // and TemporaryInfo are set after that call, so these values are the ones shown in
                // the dialog.
                frm.EditObject = baseSchedule;
                frm.FromObject(frm.EditObject);
                ((DbSchedule) frm.EditObject).Temporary = true;
                // A new GUID gives the temporary schedule a unique name, because the name field is
                // hidden while TemporaryInfo is set.
                frm.textEditName.Text = Guid.NewGuid().ToString();
                // Setting this property writes the label text and switches which layout item is
                // visible, before the dialog is shown.
                frm.TemporaryInfo = new TemporaryInfoClass(employee, startDate, endDate);
                // Temporary schedules cannot be rotary.
                frm.radioGroupExScheduleType[ScheduleTypes.Rotary].Enabled = false;
                // ShowDialog blocks until the user closes the form, so the checks below see the
                // final state of EditObject.
                frm.ShowDialog(owner);
                // If Ws.EnsureValidConnection fails, null is returned whatever happened in the
                // dialog.
                if (!Ws.EnsureValidConnection(employee))
                {
                    return null;
                }
                // Only a schedule that is no longer new and raised no unhandled exception is
                // returned.
                return (DbSchedule) (frm.UnhandledException == null && !((DbSchedule) frm.EditObject).IsNew ? frm.EditObject : null);
            }
        }

        /// <summary>
        /// Implements IValidationErrorAware by handing each error straight to the day grid, which
        /// is the control that shows it.
        /// </summary>
        public void ValidationErrorOccurred(ValidationError validationError)
        {
            scheduleDaysDays.ValidationErrorOccurred(validationError);
        }

        /// <summary>
        /// Tells the DataForm base which record type this dialog edits.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbSchedule);
        }

        /// <summary>
        /// Each label goes through Local.GetString, with the source text as the key. The base
        /// strings are localized first, and the titles and radio descriptions of this dialog are
        /// set after that.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Horario");
            layoutControlItemName.Text = Local.GetString("Nombre");
            layoutControlItemScheduleType.Text = Local.GetString("Tipo de horario");
            radioGroupExScheduleType[ScheduleTypes.Regular].Description =
                Local.GetString("Regular: los días de trabajo y las horas de entrada y salida se repiten todas las semanas");
            radioGroupExScheduleType[ScheduleTypes.Rotary].Description =
                Local.GetString("Rotativo: los días de trabajo y las horas de entrada y salida cambian cada semana en un ciclo continuo");
            radioGroupExScheduleType[ScheduleTypes.Variable].Description =
                Local.GetString("Variable: sin días de trabajo ni horas de entrada y salida definidas");
            layoutControlItemMeal.Text = Local.GetString("Registro de comida");
            radioGroupExMealType[ScheduleMealType.Exact].Description = Local.GetString("A una hora exacta");
            radioGroupExMealType[ScheduleMealType.Anytime].Description = Local.GetString("A cualquier hora");
            radioGroupExMealType[ScheduleMealType.None].Description = Local.GetString("Sin tiempo de comida");
            layoutControlItemWeekCount.Text = Local.GetString("Semanas a rotar");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The wheel handler is attached to the spin edit's inner control, where wheel events
            // arrive.
            spinEditWeekCount.Controls[0].MouseWheel += SpinEditWeekCount_MouseWheel;
            // A schedule with no days yet starts the grid at one week.
            if (((DbSchedule) EditObject).Days == null)
            {
                scheduleDaysDays.RegularOrRotaryWeekCount = 1;
            }
            // Hooked only after the setup above, so value changes made earlier are not forwarded
            // to the day grid through this handler.
            spinEditWeekCount.ValueChanged += SpinEditWeekCount_ValueChanged;
        }

        /// <summary>
        /// Runs after the base has loaded EditObject into the controls.
        /// </summary>
        protected override void OnObjectLoaded(object sender, EventArgs e)
        {
            base.OnObjectLoaded(sender, e);
            // Regular and rotary schedules take their week count from the stored schedule.
            if (((DbSchedule) EditObject).IsRegularOrRotary)
            {
                spinEditWeekCount.Value = ((DbSchedule) EditObject).WeekCount;
            }
            else if (ScheduleType == ScheduleTypes.Variable)
            {
                radioGroupExMealType.Value = 1;
                // For a variable schedule the grid's week count is set directly from the spin edit
                // here, instead of being taken from the stored record.
                scheduleDaysDays.RegularOrRotaryWeekCount = (int) spinEditWeekCount.Value;
            }
        }

        /// <summary>
        /// Confirmation is asked only after the base validation has passed, so the user is never
        /// asked to confirm data that would be rejected anyway.
        /// </summary>
        protected override bool ValidateFields(IDataItem editObject)
        {
            var valid = base.ValidateFields(editObject);
            // Only a range longer than one day asks for confirmation. Answering No makes
            // validation fail.
            if (valid && TemporaryInfo != null && TemporaryInfo.Start != TemporaryInfo.End)
            {
                var message = Local.GetString("Esta acción cambiará el horario del empleado \"{0}\" para todos los días entre el {1:D} y el {2:D}.\n\n¿Confirma que desea hacer el cambio para los {3} días señalados?");
                // The count includes both end days and ignores time of day and order. For example,
                // Start on day 10 and End on day 12 give 2 + 1 = 3 days, and swapping them gives
                // the same.
                message = string.Format(CultureInfo.CurrentCulture, message, TemporaryInfo.Employee.FullName, TemporaryInfo.Start, TemporaryInfo.End, (TemporaryInfo.End.Date - TemporaryInfo.Start.Date).Duration().TotalDays + 1);
                if (!MsgBox.AskNoOrYes(this, message)) valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Draws a flat border around the day grid each time the layout control paints, using the
        /// skin's darker control color.
        /// </summary>
        private void LayoutControlMain_Paint(object sender, PaintEventArgs e)
        {
            scheduleDaysDays.DrawFlatOuterBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        /// <summary>
        /// Passes the chosen meal rule to the grid, which applies it to regular and rotary
        /// schedules.
        /// </summary>
        private void RadioGroupExMealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            scheduleDaysDays.RegularOrRotaryMealType = (ScheduleMealType) radioGroupExMealType.Value;
        }

        private void RadioGroupExScheduleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The meal rule applies only to regular and rotary schedules. The week count is
            // editable only for rotary schedules.
            radioGroupExMealType.Enabled = ScheduleType == ScheduleTypes.Regular || ScheduleType == ScheduleTypes.Rotary;
            spinEditWeekCount.Enabled = ScheduleType == ScheduleTypes.Rotary;
            // A rotary schedule needs at least two weeks. Every other type is reset to exactly one
            // week.
            if (ScheduleType == ScheduleTypes.Rotary)
            {
                spinEditWeekCount.Properties.MinValue = 2;
            }
            else
            {
                spinEditWeekCount.Properties.MinValue = 1;
                // When the ValueChanged handler is attached, this reset reaches the grid through
                // SpinEditWeekCount_ValueChanged. For example, switching from a rotary schedule of
                // 3 weeks to a regular one sends 1 to the grid.
                spinEditWeekCount.Value = 1;
            }
            // The grid is given the new type only after the week count and its minimum have been
            // adjusted.
            scheduleDaysDays.ScheduleType = ScheduleType;
        }

        private void SpinEditWeekCount_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking wheel events handled stops the wheel from changing the week count.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        /// <summary>
        /// The decimal value is cast to int before being passed on. The spin edit's "d" mask and
        /// MaxLength of 1 keep typed input to a single digit, such as 2 to 9 for a rotary schedule.
        /// </summary>
        private void SpinEditWeekCount_ValueChanged(object sender, EventArgs e)
        {
            scheduleDaysDays.RegularOrRotaryWeekCount = (int) spinEditWeekCount.Value;
        }


        /// <summary>
        /// Disposes the components container when it exists, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout. The layout control, group and buttons used here come from the
        /// DataForm base. Every BeginInit and SuspendLayout call is paired with an EndInit and
        /// ResumeLayout at the end, so layout is deferred until all properties are set. The
        /// TemporaryInfo item starts out hidden, and the grid starts as a Regular schedule with an
        /// Exact meal rule and a week count of 0. The spin edit starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            radioGroupExMealType = new RadioGroupEx();
            radioGroupExScheduleType = new RadioGroupEx();
            scheduleDaysDays = new ScheduleDays();
            spinEditWeekCount = new SpinEdit();
            labelControlTemporaryInfo = new LabelControl();
            textEditName = new TextEdit();
            layoutControlItemScheduleType = new LayoutControlItem();
            layoutControlItemName = new LayoutControlItem();
            layoutControlItemWeekCount = new LayoutControlItem();
            layoutControlItemMeal = new LayoutControlItem();
            layoutControlItemTemporaryInfo = new LayoutControlItem();
            layoutControlItemDays = new LayoutControlItem();
            ((ISupportInitialize) layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize) layoutControlGroupMain).BeginInit();
            ((ISupportInitialize) layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize) radioGroupExMealType.Properties).BeginInit();
            ((ISupportInitialize) radioGroupExScheduleType.Properties).BeginInit();
            ((ISupportInitialize) spinEditWeekCount.Properties).BeginInit();
            ((ISupportInitialize) textEditName.Properties).BeginInit();
            ((ISupportInitialize) layoutControlItemScheduleType).BeginInit();
            ((ISupportInitialize) layoutControlItemName).BeginInit();
            ((ISupportInitialize) layoutControlItemWeekCount).BeginInit();
            ((ISupportInitialize) layoutControlItemMeal).BeginInit();
            ((ISupportInitialize) layoutControlItemTemporaryInfo).BeginInit();
            ((ISupportInitialize) layoutControlItemDays).BeginInit();
            SuspendLayout();
            //
            // layoutControlMain
            //
            layoutControlMain.Controls.Add(radioGroupExScheduleType);
            layoutControlMain.Controls.Add(textEditName);
            layoutControlMain.Controls.Add(spinEditWeekCount);
            layoutControlMain.Controls.Add(radioGroupExMealType);
            layoutControlMain.Controls.Add(labelControlTemporaryInfo);
            layoutControlMain.Controls.Add(scheduleDaysDays);
            layoutControlMain.Size = new System.Drawing.Size(859, 559);
            layoutControlMain.Paint += LayoutControlMain_Paint;
            //
            // layoutControlGroupMain
            //
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] {layoutControlItemScheduleType, layoutControlItemName, layoutControlItemWeekCount, layoutControlItemMeal, layoutControlItemTemporaryInfo, layoutControlItemDays});
            layoutControlGroupMain.Size = new System.Drawing.Size(859, 559);
            //
            // layoutControlButtons
            //
            layoutControlButtons.Location = new System.Drawing.Point(200, 559);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new System.Drawing.Size(859, 57);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            //
            // buttonExCancel
            // 
            buttonExCancel.Location = new System.Drawing.Point(753, 16);
            //
            // buttonExOK
            // 
            buttonExOK.Location = new System.Drawing.Point(659, 16);
            //
            // buttonExClose
            // 
            buttonExClose.Location = new System.Drawing.Point(565, 16);
            //
            // radioGroupExMealType
            //
            radioGroupExMealType.Location = new System.Drawing.Point(633, 72);
            radioGroupExMealType.Name = "radioGroupExMealType";
            radioGroupExMealType.Size = new System.Drawing.Size(210, 13);
            radioGroupExMealType.StyleController = layoutControlMain;
            radioGroupExMealType.TabIndex = 8;
            radioGroupExMealType.SelectedIndexChanged += RadioGroupExMealType_SelectedIndexChanged;
            //
            // radioGroupExScheduleType
            //
            radioGroupExScheduleType.Location = new System.Drawing.Point(16, 72);
            radioGroupExScheduleType.Margin = new Padding(3, 3, 3, 16);
            radioGroupExScheduleType.Name = "radioGroupExScheduleType";
            radioGroupExScheduleType.Properties.Columns = 1;
            radioGroupExScheduleType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            radioGroupExScheduleType.Size = new System.Drawing.Size(613, 13);
            radioGroupExScheduleType.StyleController = layoutControlMain;
            radioGroupExScheduleType.TabIndex = 5;
            radioGroupExScheduleType.SelectedIndexChanged += RadioGroupExScheduleType_SelectedIndexChanged;
            //
            // scheduleDaysDays
            //
            scheduleDaysDays.Location = new System.Drawing.Point(16, 128);
            scheduleDaysDays.Name = "scheduleDaysDays";
            scheduleDaysDays.RegularOrRotaryMealType = ScheduleMealType.Exact;
            scheduleDaysDays.RegularOrRotaryWeekCount = 0;
            scheduleDaysDays.ScheduleType = ScheduleTypes.Regular;
            scheduleDaysDays.Size = new System.Drawing.Size(827, 429);
            scheduleDaysDays.TabIndex = 0;
            //
            // spinEditWeekCount
            //
            spinEditWeekCount.EditValue = new decimal(new int[] {1, 0, 0, 0});
            spinEditWeekCount.Location = new System.Drawing.Point(95, 94);
            spinEditWeekCount.MaximumSize = new System.Drawing.Size(50, 0);
            spinEditWeekCount.Name = "spinEditWeekCount";
            spinEditWeekCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditWeekCount.Properties.Mask.EditMask = "d";
            spinEditWeekCount.Properties.MaxLength = 1;
            spinEditWeekCount.Size = new System.Drawing.Size(50, 20);
            spinEditWeekCount.StyleController = layoutControlMain;
            spinEditWeekCount.TabIndex = 6;
            //
            // labelControlTemporaryInfo
            //
            labelControlTemporaryInfo.AllowHtmlString = true;
            labelControlTemporaryInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTemporaryInfo.Location = new System.Drawing.Point(433, 16);
            labelControlTemporaryInfo.Name = "labelControlTemporaryInfo";
            labelControlTemporaryInfo.Size = new System.Drawing.Size(410, 13);
            labelControlTemporaryInfo.StyleController = layoutControlMain;
            labelControlTemporaryInfo.TabIndex = 9;
            labelControlTemporaryInfo.Text = "TemporaryInfo";
            //
            // textEditName
            //
            textEditName.Location = new System.Drawing.Point(16, 32);
            textEditName.Name = "textEditName";
            textEditName.Size = new System.Drawing.Size(413, 20);
            textEditName.StyleController = layoutControlMain;
            textEditName.TabIndex = 4;
            //
            // layoutControlItemScheduleType
            //
            layoutControlItemScheduleType.Control = radioGroupExScheduleType;
            layoutControlItemScheduleType.CustomizationFormText = "#ScheduleType";
            layoutControlItemScheduleType.Location = new System.Drawing.Point(0, 40);
            layoutControlItemScheduleType.Name = "layoutControlItemScheduleType";
            layoutControlItemScheduleType.Size = new System.Drawing.Size(617, 33);
            layoutControlItemScheduleType.Text = "#ScheduleType";
            layoutControlItemScheduleType.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemScheduleType.TextSize = new System.Drawing.Size(75, 13);
            //
            // layoutControlItemName
            //
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.CustomizationFormText = "#Name";
            layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new System.Drawing.Size(417, 40);
            layoutControlItemName.Text = "#Name";
            layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemName.TextSize = new System.Drawing.Size(75, 13);
            //
            // layoutControlItemWeekCount
            //
            layoutControlItemWeekCount.Control = spinEditWeekCount;
            layoutControlItemWeekCount.CustomizationFormText = "#WeekCount";
            layoutControlItemWeekCount.Location = new System.Drawing.Point(0, 73);
            layoutControlItemWeekCount.Name = "layoutControlItemWeekCount";
            layoutControlItemWeekCount.Size = new System.Drawing.Size(831, 39);
            layoutControlItemWeekCount.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 10);
            layoutControlItemWeekCount.Text = "#WeekCount";
            layoutControlItemWeekCount.TextSize = new System.Drawing.Size(75, 13);
            //
            // layoutControlItemMeal
            //
            layoutControlItemMeal.Control = radioGroupExMealType;
            layoutControlItemMeal.CustomizationFormText = "#Meal";
            layoutControlItemMeal.Location = new System.Drawing.Point(617, 40);
            layoutControlItemMeal.Name = "layoutControlItemMeal";
            layoutControlItemMeal.Size = new System.Drawing.Size(214, 33);
            layoutControlItemMeal.Text = "#Meal";
            layoutControlItemMeal.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemMeal.TextSize = new System.Drawing.Size(75, 13);
            //
            // layoutControlItemTemporaryInfo
            //
            layoutControlItemTemporaryInfo.Control = labelControlTemporaryInfo;
            layoutControlItemTemporaryInfo.CustomizationFormText = "lciTemporaryInfo";
            layoutControlItemTemporaryInfo.Location = new System.Drawing.Point(417, 0);
            layoutControlItemTemporaryInfo.Name = "layoutControlItemTemporaryInfo";
            layoutControlItemTemporaryInfo.Size = new System.Drawing.Size(414, 40);
            layoutControlItemTemporaryInfo.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTemporaryInfo.TextVisible = false;
            layoutControlItemTemporaryInfo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItemDays
            //
            layoutControlItemDays.Control = scheduleDaysDays;
            layoutControlItemDays.CustomizationFormText = "lciDays";
            layoutControlItemDays.Location = new System.Drawing.Point(0, 112);
            layoutControlItemDays.Name = "layoutControlItemDays";
            layoutControlItemDays.Size = new System.Drawing.Size(831, 433);
            layoutControlItemDays.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDays.TextVisible = false;
            //
            // Schedule
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            ClientSize = new System.Drawing.Size(1059, 616);
            Location = new System.Drawing.Point(0, 0);
            Name = "Schedule";
            ((ISupportInitialize) layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize) layoutControlGroupMain).EndInit();
            ((ISupportInitialize) layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize) radioGroupExMealType.Properties).EndInit();
            ((ISupportInitialize) radioGroupExScheduleType.Properties).EndInit();
            ((ISupportInitialize) spinEditWeekCount.Properties).EndInit();
            ((ISupportInitialize) textEditName.Properties).EndInit();
            ((ISupportInitialize) layoutControlItemScheduleType).EndInit();
            ((ISupportInitialize) layoutControlItemName).EndInit();
            ((ISupportInitialize) layoutControlItemWeekCount).EndInit();
            ((ISupportInitialize) layoutControlItemMeal).EndInit();
            ((ISupportInitialize) layoutControlItemTemporaryInfo).EndInit();
            ((ISupportInitialize) layoutControlItemDays).EndInit();
            ResumeLayout(false);
        }


        /// <summary>
        /// Employee and inclusive date range of a temporary schedule. Start equal to End means a
        /// single day.
        /// </summary>
        private class TemporaryInfoClass
        {
            /// <summary>
            /// The employee whose name appears in the info label and in the confirmation message.
            /// </summary>
            public DbEmployee Employee;
            public DateTime End;
            public DateTime Start;

            /// <summary>
            /// Stores the values as given, without putting the dates in order. ValidateFields takes
            /// the absolute difference, so a range entered backwards still counts the same number
            /// of days.
            /// </summary>
            public TemporaryInfoClass(
                DbEmployee employee,
                DateTime start,
                DateTime end)
            {
                Employee = employee;
                Start = start;
                End = end;
            }
        }
    }
}
