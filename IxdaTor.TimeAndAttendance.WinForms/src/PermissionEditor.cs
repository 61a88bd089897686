/*
 * An editor control for one permission record: a date interval, a permission type, per-type action
 * choices on tabs, the authorizing person and comments. At runtime the constructor fills every
 * radio group, sets the action defaults from a fresh DbPermission and loads autocomplete names
 * from saved permissions. Localize then labels those same entries and copies the type captions
 * onto the tabs, so it needs the values the constructor added. Picking a type shows only the tabs
 * matching its flags and collapses the settings area when none match.
 */
using System;
using System.Linq;
using DevExpress.XtraTab;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Runtime = IxdaTor.Util.Runtime;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    [FocusableChildren]
    public partial class PermissionEditor : UserControlEx
    {
        /// <summary>
        /// Builds the designer layout, then adds data-bound content only when the application is
        /// running.
        /// </summary>
        public PermissionEditor()
        {
            InitializeComponent();

            // Everything below needs Ws.Session. Localize uses the same guard, so its indexer
            // lookups never run against radio groups that were left empty.
            if (Runtime.IsRunning())
            {
                // A new DbPermission supplies the default action for each tab. Its enum values are
                // cast to int because the radio groups store int values.
                var session = new DbPermission(Ws.Session);
                // Entries are listed in the order they are added, and
                // RadioGroupExType_SelectedIndexChanged reads the selected one back as a
                // PermissionTypes value. Any type added here must also appear in the array in
                // Localize, or it keeps no caption.
                this.radioGroupExType.AddValue(PermissionTypes.Delay, true);
                this.radioGroupExType.AddValue(PermissionTypes.EarlyLeave);
                this.radioGroupExType.AddValue(PermissionTypes.DelayAndEarlyLeave);
                this.radioGroupExType.AddValue(PermissionTypes.Absence);
                this.radioGroupExType.AddValue(PermissionTypes.DisabilityLeave);
                this.radioGroupExType.AddValue(PermissionTypes.Vacation);
                this.radioGroupExType.AddValue(PermissionTypes.Penalty);

                this.radioGroupExDelayAction.AddValue(PermissionDelayAction.SoloInformar);
                this.radioGroupExDelayAction.AddValue(PermissionDelayAction.AsignarHoraDeEntradaDefinidaEnElHorario);
                this.radioGroupExDelayAction.AddValue(PermissionDelayAction.IgnorarRetardo);
                this.radioGroupExDelayAction.Value = (int)session.DelayAction;

                this.radioGroupExEarlyLeaveAction.AddValue(PermissionEarlyLeaveAction.SoloInformar);
                this.radioGroupExEarlyLeaveAction.AddValue(PermissionEarlyLeaveAction.AsignarHoraDeSalidaDefinidaEnElHorario);
                this.radioGroupExEarlyLeaveAction.AddValue(PermissionEarlyLeaveAction.IgnorarSalidaAntesDeTiempo);
                this.radioGroupExEarlyLeaveAction.Value = (int)session.EarlyLeaveAction;

                this.radioGroupExAbsenceAction.AddValue(PermissionAbsenceActions.SoloInformar);
                this.radioGroupExAbsenceAction.AddValue(PermissionAbsenceActions.RegistrarAsistenciaAutomaticamente);
                this.radioGroupExAbsenceAction.AddValue(PermissionAbsenceActions.IgnorarFaltaYTiempoEnContra);
                this.radioGroupExAbsenceAction.Value = (int)session.AbsenceAction;

                this.radioGroupExVacationAction.AddValue(PermissionVacationAction.AplicarPermisoSolamenteSiNoHayAsistencia);
                this.radioGroupExVacationAction.AddValue(PermissionVacationAction.RemoverAsistenciaSiLaHayYAplicarPermiso);
                this.radioGroupExVacationAction.Value = (int)session.VacationAction;

                this.radioGroupExDisabilityLeaveAction.AddValue(PermissionDisabilityLeaveAction.AplicarPermisoSolamenteSiNoHayAsistencia);
                this.radioGroupExDisabilityLeaveAction.AddValue(PermissionDisabilityLeaveAction.RemoverAsistenciaSiLaHayYAplicarPermiso);
                this.radioGroupExDisabilityLeaveAction.Value = (int)session.DisabilityLeaveAction;

                // Replaces the fixed 2000-01-01 date set in the designer, so the calendar opens on
                // the current day.
                this.intervalDateNavigatorInterval.DateTime = DateTime.Today; 

                this.textEditAuthorizingPerson.MaskBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                this.textEditAuthorizingPerson.MaskBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
                this.textEditAuthorizingPerson.MaskBox.AutoCompleteCustomSource = new System.Windows.Forms.AutoCompleteStringCollection();
                // Gathers each distinct, non-null, non-empty authorizing person from stored
                // permissions. ToArray runs the query once, when the names are added.
                var autoCompleteSource = Ws.Session.Where<DbPermission>(o => o.AuthorizingPerson != null && o.AuthorizingPerson != string.Empty).Select(o => o.AuthorizingPerson).Distinct();
                this.textEditAuthorizingPerson.MaskBox.AutoCompleteCustomSource.AddRange(autoCompleteSource.ToArray());

                session.Reload();
            }
        }

        /// <summary>
        /// Puts keyboard focus on the date navigator, presumably so a caller can start input at the
        /// date.
        /// </summary>
        public void SetFocusToInterval()
        {
            intervalDateNavigatorInterval.Focus();
        }

        /// <summary>
        /// Runs after base.Localize. It returns early at design time because the radio groups have
        /// no entries then.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();
            if (!Runtime.IsRunning())
                return;

            this.layoutControlItemInterval.Text = Local.GetString("Fecha");
            this.layoutControlItemType.Text = Local.GetString("Tipo de permiso");
            this.layoutControlItemAuthorizingPerson.Text = Local.GetString("Persona que autoriza");
            this.layoutControlItemComments.Text = Local.GetString("Comentarios");

            // The indexer looks entries up by enum value, so this list must match the values added
            // in the constructor.
            foreach (var type in new[] { PermissionTypes.Delay, PermissionTypes.EarlyLeave, PermissionTypes.DelayAndEarlyLeave, PermissionTypes.Absence, PermissionTypes.DisabilityLeave, PermissionTypes.Vacation, PermissionTypes.Penalty })
            {
                this.radioGroupExType[type].Description = Local.GetName(type);
            }
            // Each tab title reuses its type's caption, so these lines must run after the loop
            // above.
            xtraTabPageDelay.Text = this.radioGroupExType[PermissionTypes.Delay].Description;
            this.radioGroupExDelayAction[PermissionDelayAction.SoloInformar].Description = Local.GetString("Solo informar");
            this.radioGroupExDelayAction[PermissionDelayAction.AsignarHoraDeEntradaDefinidaEnElHorario].Description = Local.GetString("Asignar la hora de entrada definida en el horario");
            this.radioGroupExDelayAction[PermissionDelayAction.IgnorarRetardo].Description = Local.GetString("Ignorar retardo");

            xtraTabPageEarlyLeave.Text = this.radioGroupExType[PermissionTypes.EarlyLeave].Description;
            this.radioGroupExEarlyLeaveAction[PermissionEarlyLeaveAction.SoloInformar].Description = Local.GetString("Solo informar");
            this.radioGroupExEarlyLeaveAction[PermissionEarlyLeaveAction.AsignarHoraDeSalidaDefinidaEnElHorario].Description = Local.GetString("Asignar la hora de salida definida en el horario");
            this.radioGroupExEarlyLeaveAction[PermissionEarlyLeaveAction.IgnorarSalidaAntesDeTiempo].Description = Local.GetString("Ignorar salida antes de tiempo");

            xtraTabPageAbsence.Text = this.radioGroupExType[PermissionTypes.Absence].Description;
            this.radioGroupExAbsenceAction[PermissionAbsenceActions.SoloInformar].Description = Local.GetString("Solo informar");
            this.radioGroupExAbsenceAction[PermissionAbsenceActions.RegistrarAsistenciaAutomaticamente].Description = Local.GetString("Registrar asistencia automáticamente");
            this.radioGroupExAbsenceAction[PermissionAbsenceActions.IgnorarFaltaYTiempoEnContra].Description = Local.GetString("Ignorar falta y tiempo en contra");

            xtraTabPageVacation.Text = this.radioGroupExType[PermissionTypes.Vacation].Description;
            this.radioGroupExVacationAction[PermissionVacationAction.AplicarPermisoSolamenteSiNoHayAsistencia].Description = Local.GetString("Aplicar permiso solamente si no hay asistencia");
            this.radioGroupExVacationAction[PermissionVacationAction.RemoverAsistenciaSiLaHayYAplicarPermiso].Description = Local.GetString("Remover asistencia si la hay, y aplicar permiso");

            xtraTabPageDisabilityLeave.Text = this.radioGroupExType[PermissionTypes.DisabilityLeave].Description;
            this.radioGroupExDisabilityLeaveAction[PermissionDisabilityLeaveAction.AplicarPermisoSolamenteSiNoHayAsistencia].Description = Local.GetString("Aplicar permiso solamente si no hay asistencia");
            this.radioGroupExDisabilityLeaveAction[PermissionDisabilityLeaveAction.RemoverAsistenciaSiLaHayYAplicarPermiso].Description = Local.GetString("Remover asistencia si la hay, y aplicar permiso");
        }

        /// <summary>
        /// Applies the default tab order once the control has loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetDefaultTabOrder();
        }

        /// <summary>
        /// Whenever the control turns visible, the settings tab control is shown again. This does
        /// not change which pages the type selection has hidden.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                this.xtraTabControlSettings.Visible = true;
            }
        }

        /// <summary>
        /// Treats the selected type as a bit set, and each tab follows one flag. A combined value
        /// such as DelayAndEarlyLeave shows every tab whose bits it contains.
        /// </summary>
        private void RadioGroupExType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PermissionTypes value = (PermissionTypes)this.radioGroupExType.Value;
            this.xtraTabPageDelay.PageVisible = value.HasFlag(PermissionTypes.Delay);
            this.xtraTabPageEarlyLeave.PageVisible = value.HasFlag(PermissionTypes.EarlyLeave);
            this.xtraTabPageAbsence.PageVisible = value.HasFlag(PermissionTypes.Absence);
            this.xtraTabPageVacation.PageVisible = value.HasFlag(PermissionTypes.Vacation);
            this.xtraTabPageDisabilityLeave.PageVisible = value.HasFlag(PermissionTypes.DisabilityLeave);

            // Selects the first visible page, so a page that was just hidden never stays selected.
            // Pages are checked in their order in TabPages.
            if (this.xtraTabControlSettings.TabPages.Any(o => o.PageVisible))
            {
                this.xtraTabControlSettings.SelectedTabPage = this.xtraTabControlSettings.TabPages.First(o => o.PageVisible);
                this.layoutControlItemSettings.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                // When the type matches none of the five tab flags, the settings item is set to
                // Never and leaves the layout instead of showing an empty tab control.
                this.layoutControlItemSettings.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
    }
}
