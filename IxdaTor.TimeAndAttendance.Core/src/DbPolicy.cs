/*
 * Holds one named policy for attendance calculations as a persisted object. Each flag, enum
 * choice, count and time span is stored through GetField and SetField under its own property name.
 * The constructor sets the defaults. Fix and HasDefaultValues each build a throwaway instance in
 * the same session to read those defaults back, so the constructor alone defines what "default"
 * means. Fix overwrites any setting whose controlling option is off with its default. Kill refuses
 * deletion while an employee still has an assignment to this policy.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Linq;
    using global::DevExpress.Xpo;

    /// <summary>
    /// Stored in the table named Policy; the debugger shows each instance by its Name.
    /// </summary>
    [DebuggerDisplay("Name = {Name}")]
    [Persistent("Policy")]
    public class DbPolicy : PersistentObject
    {
        /// <summary>
        /// Every value set here is what Fix resets to and what HasDefaultValues compares against,
        /// so changing a default here changes both. DeleteEventsFromUnknownPlaces, Temporary and
        /// Name are not assigned here and keep whatever an unset field returns.
        /// </summary>
        public DbPolicy(Session session) : base(session)
        {
            this.AbsencePolicy = AbsencePolicy.Absence;
            this.AttendanceInDayShouldNotWorkPolicy = AttendanceInDayShouldNotWorkPolicy.BalanceTime;
            this.EarlyEnterPolicy = EarlyEnterPolicy.Preserve;
            this.EarlyEnterPreserveTime = TimeSpan.FromMinutes(2);
            this.EarlyEnterTimePolicy = PositiveBalanceTimePolicy.BalanceTime;
            this.DelayPolicy = DelayPolicy.Delay;
            this.AllowDelayTolerance = false;
            this.DelayToleranceTime = TimeSpan.FromMinutes(1);
            this.DelayFixIfInTolerance = false;
            this.RegisterUnregisteredMeal = false;
            this.ExtendShortMeal = false;
            this.AttendedMealTimePolicy = PositiveBalanceTimePolicy.BalanceTime;
            this.CalculateEarlyMealStart = true;
            this.CalculateLateMealEnd = true;
            this.LateLeavePolicy = LateLeavePolicy.Preserve;
            this.LateLeavePreserveTime = TimeSpan.FromMinutes(2);
            this.LateLeaveTimePolicy = PositiveBalanceTimePolicy.BalanceTime;
            this.EarlyLeavePolicy = EarlyLeavePolicy.EarlyLeave;
            this.RegisterUnregisteredLeave = false;
            this.DiscardPositiveBalanceTimeIfLittle = false;
            this.DiscardPositiveBalanceTimeIfLittlePreserveTime = TimeSpan.FromMinutes(2);
            this.DiscardOvertimeIfLittle = false;
            this.DiscardOvertimeIfLittlePreserveTime = TimeSpan.FromMinutes(2);
            this.AllowDayOvertimeToReduceNegativeDayBalanceTime = true;
            this.AllowOvertimeToReduceNegativeBalanceTime = true;
            this.LimitDailyOvertime = false;
            this.LimitDailyOvertimeMaxTime = TimeSpan.FromMinutes(1);
            this.OvertimeCategorization = OvertimeCategorization.None;
            this.DailyOvertimeCategoryThreeStartTime = TimeSpan.FromHours(3);
            this.WeeklyOvertimeCategoryThreeStartDayOfWeek = IxdaTor.Util.WeekDay.Sunday;
            this.WeeklyOvertimeCategoryThreeStartTime = TimeSpan.FromHours(9);
            this.DeleteExtraEvents = false;
            this.ConvertDelayInAbsence = false;
            this.ConvertDelayInAbsenceMinDelayTime = TimeSpan.FromMinutes(1);
            this.ConvertDelaysInAbsence = false;
            // 2 is also the lowest value that the AllowedRange on ConvertDelaysInAbsenceMinDelays
            // accepts.
            this.ConvertDelaysInAbsenceMinDelays = 2;
            this.GiveAttendanceReward = false;
            this.AttendanceRewardMaxAbsences = 0;
            this.GivePunctualityReward = false;
            // This defaults to true. So when Fix switches the punctuality reward off, it sets this
            // flag back to true while GivePunctualityReward stays false.
            this.GivePunctualityRewardConsideringDelays = true;
            this.PunctualityRewardMaxDelays = 0;
            this.GivePunctualityRewardConsideringDelaysTime = false;
            this.PunctualityRewardMaxDelaysTime = TimeSpan.Zero;
            this.HandleAttendanceAndPunctualityRewardsAsOne = false;
        }

        public AbsencePolicy AbsencePolicy
        {
            get { return GetField<AbsencePolicy>(nameof(AbsencePolicy)); }
            set { SetField(nameof(AbsencePolicy), value); }
        }

        public bool AllowDayOvertimeToReduceNegativeDayBalanceTime
        {
            get { return GetField<bool>(nameof(AllowDayOvertimeToReduceNegativeDayBalanceTime)); }
            set { SetField(nameof(AllowDayOvertimeToReduceNegativeDayBalanceTime), value); }
        }

        /// <summary>
        /// Fix turns this off whenever DelayPolicy is not Delay. That in turn resets
        /// DelayToleranceTime and DelayFixIfInTolerance in the same Fix call.
        /// </summary>
        public bool AllowDelayTolerance
        {
            get { return GetField<bool>(nameof(AllowDelayTolerance)); }
            set { SetField(nameof(AllowDelayTolerance), value); }
        }

        public bool AllowOvertimeToReduceNegativeBalanceTime
        {
            get { return GetField<bool>(nameof(AllowOvertimeToReduceNegativeBalanceTime)); }
            set { SetField(nameof(AllowOvertimeToReduceNegativeBalanceTime), value); }
        }

        public AttendanceInDayShouldNotWorkPolicy AttendanceInDayShouldNotWorkPolicy
        {
            get { return GetField<AttendanceInDayShouldNotWorkPolicy>(nameof(AttendanceInDayShouldNotWorkPolicy)); }
            set { SetField(nameof(AttendanceInDayShouldNotWorkPolicy), value); }
        }

        /// <summary>
        /// Fix keeps this count only while GiveAttendanceReward is on; otherwise it goes back to 0.
        /// </summary>
        [AllowedRange(0, 999)]
        public int AttendanceRewardMaxAbsences
        {
            get { return GetField<int>(nameof(AttendanceRewardMaxAbsences)); }
            set { SetField(nameof(AttendanceRewardMaxAbsences), value); }
        }

        public PositiveBalanceTimePolicy AttendedMealTimePolicy
        {
            get { return GetField<PositiveBalanceTimePolicy>(nameof(AttendedMealTimePolicy)); }
            set { SetField(nameof(AttendedMealTimePolicy), value); }
        }

        public bool CalculateEarlyMealStart 
        {
            get { return GetField<bool>(nameof(CalculateEarlyMealStart)); }
            set { SetField(nameof(CalculateEarlyMealStart), value); }
        }

        public bool CalculateLateMealEnd
        {
            get { return GetField<bool>(nameof(CalculateLateMealEnd)); }
            set { SetField(nameof(CalculateLateMealEnd), value); }
        }

        public bool ConvertDelayInAbsence
        {
            get { return GetField<bool>(nameof(ConvertDelayInAbsence)); }
            set { SetField(nameof(ConvertDelayInAbsence), value); }
        }

        /// <summary>
        /// Fix resets this to 1 minute whenever ConvertDelayInAbsence is off.
        /// </summary>
        public TimeSpan ConvertDelayInAbsenceMinDelayTime
        {
            get { return GetField<TimeSpan>(nameof(ConvertDelayInAbsenceMinDelayTime)); }
            set { SetField(nameof(ConvertDelayInAbsenceMinDelayTime), value); }
        }

        public bool ConvertDelaysInAbsence
        {
            get { return GetField<bool>(nameof(ConvertDelaysInAbsence)); }
            set { SetField(nameof(ConvertDelaysInAbsence), value); }
        }
        
        /// <summary>
        /// Fix resets this to 2 whenever ConvertDelaysInAbsence is off.
        /// </summary>
        [AllowedRange(2, 999)]
        public int ConvertDelaysInAbsenceMinDelays
        {
            get { return GetField<int>(nameof(ConvertDelaysInAbsenceMinDelays)); }
            set { SetField(nameof(ConvertDelaysInAbsenceMinDelays), value); }
        }

        /// <summary>
        /// Fix keeps this only when OvertimeCategorization is TwoAndThreeDaily; for any other
        /// categorization it becomes 3 hours again.
        /// </summary>
        public TimeSpan DailyOvertimeCategoryThreeStartTime
        {
            get { return GetField<TimeSpan>(nameof(DailyOvertimeCategoryThreeStartTime)); }
            set { SetField(nameof(DailyOvertimeCategoryThreeStartTime), value); }
        }

        /// <summary>
        /// Fix resets this to false whenever AllowDelayTolerance ends up false.
        /// </summary>
        public bool DelayFixIfInTolerance
        {
            get { return GetField<bool>(nameof(DelayFixIfInTolerance)); }
            set { SetField(nameof(DelayFixIfInTolerance), value); }
        }

        public DelayPolicy DelayPolicy
        {
            get { return GetField<DelayPolicy>(nameof(DelayPolicy)); }
            set { SetField(nameof(DelayPolicy), value); }
        }

        /// <summary>
        /// Fix resets this to 1 minute whenever AllowDelayTolerance ends up false.
        /// </summary>
        public TimeSpan DelayToleranceTime
        {
            get { return GetField<TimeSpan>(nameof(DelayToleranceTime)); }
            set { SetField(nameof(DelayToleranceTime), value); }
        }

        public bool DeleteEventsFromUnknownPlaces
        {
            get { return GetField<bool>(nameof(DeleteEventsFromUnknownPlaces)); }
            set { SetField(nameof(DeleteEventsFromUnknownPlaces), value); }
        }

        public bool DeleteExtraEvents
        {
            get { return GetField<bool>(nameof(DeleteExtraEvents)); }
            set { SetField(nameof(DeleteExtraEvents), value); }
        }

        public bool DiscardOvertimeIfLittle
        {
            get { return GetField<bool>(nameof(DiscardOvertimeIfLittle)); }
            set { SetField(nameof(DiscardOvertimeIfLittle), value); }
        }

        /// <summary>
        /// Fix keeps this only when DiscardOvertimeIfLittle is on and the value is at least the
        /// 2-minute default. With the flag on, 1 minute becomes 2 and 5 minutes stays 5.
        /// </summary>
        public TimeSpan DiscardOvertimeIfLittlePreserveTime
        {
            get { return GetField<TimeSpan>(nameof(DiscardOvertimeIfLittlePreserveTime)); }
            set { SetField(nameof(DiscardOvertimeIfLittlePreserveTime), value); }
        }

        public bool DiscardPositiveBalanceTimeIfLittle
        {
            get { return GetField<bool>(nameof(DiscardPositiveBalanceTimeIfLittle)); }
            set { SetField(nameof(DiscardPositiveBalanceTimeIfLittle), value); }
        }

        /// <summary>
        /// Fix resets this to 2 minutes only when DiscardPositiveBalanceTimeIfLittle is off. Unlike
        /// the overtime counterpart, a value below 2 minutes is kept while the flag is on.
        /// </summary>
        public TimeSpan DiscardPositiveBalanceTimeIfLittlePreserveTime
        {
            get { return GetField<TimeSpan>(nameof(DiscardPositiveBalanceTimeIfLittlePreserveTime)); }
            set { SetField(nameof(DiscardPositiveBalanceTimeIfLittlePreserveTime), value); }
        }

        public EarlyEnterPolicy EarlyEnterPolicy
        {
            get { return GetField<EarlyEnterPolicy>(nameof(EarlyEnterPolicy)); }
            set { SetField(nameof(EarlyEnterPolicy), value); }
        }

        /// <summary>
        /// Fix keeps this only when EarlyEnterPolicy is PreserveOnlyIfBeforeCertainTime; otherwise
        /// it becomes 2 minutes again.
        /// </summary>
        public TimeSpan EarlyEnterPreserveTime
        {
            get { return GetField<TimeSpan>(nameof(EarlyEnterPreserveTime)); }
            set { SetField(nameof(EarlyEnterPreserveTime), value); }
        }

        public PositiveBalanceTimePolicy EarlyEnterTimePolicy
        {
            get { return GetField<PositiveBalanceTimePolicy>(nameof(EarlyEnterTimePolicy)); }
            set { SetField(nameof(EarlyEnterTimePolicy), value); }
        }

        public EarlyLeavePolicy EarlyLeavePolicy
        {
            get { return GetField<EarlyLeavePolicy>(nameof(EarlyLeavePolicy)); }
            set { SetField(nameof(EarlyLeavePolicy), value); }
        }

        public bool ExtendShortMeal
        {
            get { return GetField<bool>(nameof(ExtendShortMeal)); }
            set { SetField(nameof(ExtendShortMeal), value); }
        }

        public bool GiveAttendanceReward
        {
            get { return GetField<bool>(nameof(GiveAttendanceReward)); }
            set { SetField(nameof(GiveAttendanceReward), value); }
        }

        public bool GivePunctualityReward
        {
            get { return GetField<bool>(nameof(GivePunctualityReward)); }
            set { SetField(nameof(GivePunctualityReward), value); }
        }

        public bool GivePunctualityRewardConsideringDelays
        {
            get { return GetField<bool>(nameof(GivePunctualityRewardConsideringDelays)); }
            set { SetField(nameof(GivePunctualityRewardConsideringDelays), value); }
        }

        public bool GivePunctualityRewardConsideringDelaysTime
        {
            get { return GetField<bool>(nameof(GivePunctualityRewardConsideringDelaysTime)); }
            set { SetField(nameof(GivePunctualityRewardConsideringDelaysTime), value); }
        }

        /// <summary>
        /// Fix forces this to false unless GiveAttendanceReward and GivePunctualityReward are both
        /// on.
        /// </summary>
        public bool HandleAttendanceAndPunctualityRewardsAsOne
        {
            get { return GetField<bool>(nameof(HandleAttendanceAndPunctualityRewardsAsOne)); }
            set { SetField(nameof(HandleAttendanceAndPunctualityRewardsAsOne), value); }
        }

        public LateLeavePolicy LateLeavePolicy
        {
            get { return GetField<LateLeavePolicy>(nameof(LateLeavePolicy)); }
            set { SetField(nameof(LateLeavePolicy), value); }
        }

        /// <summary>
        /// Fix keeps this only when LateLeavePolicy is PreserveOnlyIfAfterCertainTime; otherwise it
        /// becomes 2 minutes again.
        /// </summary>
        public TimeSpan LateLeavePreserveTime
        {
            get { return GetField<TimeSpan>(nameof(LateLeavePreserveTime)); }
            set { SetField(nameof(LateLeavePreserveTime), value); }
        }

        public PositiveBalanceTimePolicy LateLeaveTimePolicy
        {
            get { return GetField<PositiveBalanceTimePolicy>(nameof(LateLeaveTimePolicy)); }
            set { SetField(nameof(LateLeaveTimePolicy), value); }
        }

        public bool LimitDailyOvertime
        {
            get { return GetField<bool>(nameof(LimitDailyOvertime)); }
            set { SetField(nameof(LimitDailyOvertime), value); }
        }

        /// <summary>
        /// Fix resets this to 1 minute whenever LimitDailyOvertime is off.
        /// </summary>
        public TimeSpan LimitDailyOvertimeMaxTime
        {
            get { return GetField<TimeSpan>(nameof(LimitDailyOvertimeMaxTime)); }
            set { SetField(nameof(LimitDailyOvertimeMaxTime), value); }
        }

        /// <summary>
        /// The column is limited to 100 characters, and its unique index makes the database reject
        /// a second policy with the same name. ToString returns this value.
        /// </summary>
        [Size(100), Indexed(Unique = true), Required]
        public string Name
        {
            get { return GetField<string>(nameof(Name)); }
            set { SetField(nameof(Name), value); }
        }

        public OvertimeCategorization OvertimeCategorization
        {
            get { return GetField<OvertimeCategorization>(nameof(OvertimeCategorization)); }
            set { SetField(nameof(OvertimeCategorization), value); }
        }

        /// <summary>
        /// Fix resets this to 0 unless GivePunctualityReward and
        /// GivePunctualityRewardConsideringDelays are both on after their own normalization.
        /// </summary>
        [AllowedRange(0, 999)]
        public int PunctualityRewardMaxDelays
        {
            get { return GetField<int>(nameof(PunctualityRewardMaxDelays)); }
            set { SetField(nameof(PunctualityRewardMaxDelays), value); }
        }

        /// <summary>
        /// Fix resets this to TimeSpan.Zero unless GivePunctualityReward and
        /// GivePunctualityRewardConsideringDelaysTime are both on after their own normalization.
        /// </summary>
        public TimeSpan PunctualityRewardMaxDelaysTime
        {
            get { return GetField<TimeSpan>(nameof(PunctualityRewardMaxDelaysTime)); }
            set { SetField(nameof(PunctualityRewardMaxDelaysTime), value); }
        }

        public bool RegisterUnregisteredLeave
        {
            get { return GetField<bool>(nameof(RegisterUnregisteredLeave)); }
            set { SetField(nameof(RegisterUnregisteredLeave), value); }
        }

        public bool RegisterUnregisteredMeal
        {
            get { return GetField<bool>(nameof(RegisterUnregisteredMeal)); }
            set { SetField(nameof(RegisterUnregisteredMeal), value); }
        }

        public bool Temporary
        {
            get { return GetField<bool>(nameof(Temporary)); }
            set { SetField(nameof(Temporary), value); }
        }

        /// <summary>
        /// This and WeeklyOvertimeCategoryThreeStartTime are kept only with TwoAndThreeWeekly; for
        /// any other categorization Fix restores Sunday and 9 hours.
        /// </summary>
        public IxdaTor.Util.WeekDay WeeklyOvertimeCategoryThreeStartDayOfWeek
        {
            get { return GetField<IxdaTor.Util.WeekDay>(nameof(WeeklyOvertimeCategoryThreeStartDayOfWeek)); }
            set { SetField(nameof(WeeklyOvertimeCategoryThreeStartDayOfWeek), value); }
        }

        public TimeSpan WeeklyOvertimeCategoryThreeStartTime
        {
            get { return GetField<TimeSpan>(nameof(WeeklyOvertimeCategoryThreeStartTime)); }
            set { SetField(nameof(WeeklyOvertimeCategoryThreeStartTime), value); }
        }

        /// <summary>
        /// Normalizes this policy in place and saves nothing itself. Each step copies a default
        /// over a setting whose controlling option is off. The steps run in order, and several
        /// checks read flags that an earlier step may just have changed, so reordering them changes
        /// the result.
        /// </summary>
        public override void Fix()
        {
            // This instance is built only to read the constructor defaults. Reload is called on it
            // once every default has been read.
            var defaultPolicy = new DbPolicy(Session);

            if (this.EarlyEnterPolicy != EarlyEnterPolicy.PreserveOnlyIfBeforeCertainTime)
                this.EarlyEnterPreserveTime = defaultPolicy.EarlyEnterPreserveTime;

            // This runs before the tolerance check below. So a policy whose DelayPolicy is not
            // Delay also loses its tolerance time and its fix-in-tolerance flag in the same call.
            if (this.DelayPolicy != DelayPolicy.Delay)
                this.AllowDelayTolerance = defaultPolicy.AllowDelayTolerance;

            if (!this.AllowDelayTolerance)
            {
                this.DelayToleranceTime = defaultPolicy.DelayToleranceTime;
                this.DelayFixIfInTolerance = defaultPolicy.DelayFixIfInTolerance;
            }

            if (this.LateLeavePolicy != LateLeavePolicy.PreserveOnlyIfAfterCertainTime)
                this.LateLeavePreserveTime = defaultPolicy.LateLeavePreserveTime;

            if (!this.DiscardPositiveBalanceTimeIfLittle)
                this.DiscardPositiveBalanceTimeIfLittlePreserveTime = defaultPolicy.DiscardPositiveBalanceTimeIfLittlePreserveTime;

            // The value survives only when discarding is on and it is at least the default. With
            // the flag off, any value becomes 2 minutes; with it on, 1 minute becomes 2 and 3
            // minutes stays 3.
            if (!(this.DiscardOvertimeIfLittle && this.DiscardOvertimeIfLittlePreserveTime >= defaultPolicy.DiscardOvertimeIfLittlePreserveTime))
                this.DiscardOvertimeIfLittlePreserveTime = defaultPolicy.DiscardOvertimeIfLittlePreserveTime;

            if (!this.LimitDailyOvertime)
                this.LimitDailyOvertimeMaxTime = defaultPolicy.LimitDailyOvertimeMaxTime;

            if (this.OvertimeCategorization != OvertimeCategorization.TwoAndThreeDaily)
                this.DailyOvertimeCategoryThreeStartTime = defaultPolicy.DailyOvertimeCategoryThreeStartTime;

            if (this.OvertimeCategorization != OvertimeCategorization.TwoAndThreeWeekly)
            {
                this.WeeklyOvertimeCategoryThreeStartDayOfWeek = defaultPolicy.WeeklyOvertimeCategoryThreeStartDayOfWeek;
                this.WeeklyOvertimeCategoryThreeStartTime = defaultPolicy.WeeklyOvertimeCategoryThreeStartTime;
            }

            if (!this.ConvertDelayInAbsence)
                this.ConvertDelayInAbsenceMinDelayTime = defaultPolicy.ConvertDelayInAbsenceMinDelayTime;

            if (!this.ConvertDelaysInAbsence)
                this.ConvertDelaysInAbsenceMinDelays = defaultPolicy.ConvertDelaysInAbsenceMinDelays;

            if (!this.GiveAttendanceReward)
                this.AttendanceRewardMaxAbsences = defaultPolicy.AttendanceRewardMaxAbsences;

            // A punctuality reward that considers neither delay count nor delay time is switched
            // off. Example: GivePunctualityReward true with both flags false becomes false here.
            // The next block then sets ConsideringDelays back to true and ConsideringDelaysTime to
            // false. After that, both maximum values below return to 0 and TimeSpan.Zero.
            if (!this.GivePunctualityRewardConsideringDelays && !this.GivePunctualityRewardConsideringDelaysTime)
                this.GivePunctualityReward = defaultPolicy.GivePunctualityReward;

            if (!this.GivePunctualityReward)
            {
                this.GivePunctualityRewardConsideringDelays = defaultPolicy.GivePunctualityRewardConsideringDelays;
                this.GivePunctualityRewardConsideringDelaysTime = defaultPolicy.GivePunctualityRewardConsideringDelaysTime;
            }

            // Each limit is kept only when the reward and its matching consideration flag are both
            // on, read after the two steps above have settled them.
            if (!this.GivePunctualityReward || !this.GivePunctualityRewardConsideringDelays)
                this.PunctualityRewardMaxDelays = defaultPolicy.PunctualityRewardMaxDelays;

            if (!this.GivePunctualityReward || !this.GivePunctualityRewardConsideringDelaysTime)
                this.PunctualityRewardMaxDelaysTime = defaultPolicy.PunctualityRewardMaxDelaysTime;

            // Treating the two rewards as one requires both of them to be enabled.
            if (!this.GiveAttendanceReward || !this.GivePunctualityReward)
                this.HandleAttendanceAndPunctualityRewardsAsOne = false;

            defaultPolicy.Reload();
        }

        /// <summary>
        /// Returns the result of MemberwiseEquals between this policy and a freshly constructed
        /// default instance, passing excludePropertyNames through. For example,
        /// HasDefaultValues("Name") would leave the name out of the comparison. The result is
        /// captured before the temporary instance is reloaded.
        /// </summary>
        public bool HasDefaultValues(params string[] excludePropertyNames)
        {
            var defaultPolicy = new DbPolicy(Session);
            bool hasDefaultValues = this.MemberwiseEquals(defaultPolicy, excludePropertyNames);

            defaultPolicy.Reload();
           
            return hasDefaultValues;
        }

        /// <summary>
        /// Deletion is refused while any employee holds a policy assignment pointing at this
        /// policy's ID. In that case those employees are carried by ObjectInUseByEmployeeException.
        /// base.Kill runs only when no such employee is found.
        /// </summary>
        public override void Kill()
        {
            // The query projects each employee's ID together with its PolicyAssignments.
            // AsEnumerable moves the IDPolicy test into memory, so every employee row is read
            // before filtering. The sequence is deferred and runs only when it is enumerated.
            var employeeIDs = Session.GetQuery<DbEmployee>()
                                     .Select(employee => new
                                     {
                                         employee.ID,
                                         employee.PolicyAssignments
                                     })
                                     .AsEnumerable()
                                     .Where(o => o.PolicyAssignments.Any(p => p.IDPolicy == this.ID))
                                     .Select(o => o.ID);

            // Turns the matched IDs into DbEmployee objects, looked up by the key property named
            // in DatabaseDescription.KeyPropertyName.
            var employees = Session.GetItemsIn<DbEmployee, int>(DatabaseDescription.KeyPropertyName,
                                                                employeeIDs);

            if (employees.Any())
                throw new ObjectInUseByEmployeeException(employees);

            base.Kill();
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
