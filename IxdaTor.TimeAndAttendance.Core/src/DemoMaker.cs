/*
 * Fills an empty database with sample time-and-attendance data: schedules, policies, employees,
 * non-working days, vacations, event sources, known places and clock punches. CreateDemo is the
 * entry point. It checks IsDatabaseEmpty and then runs the Create steps inside one explicit
 * transaction. The order matters because later steps read what earlier ones stored: employees need
 * the first schedule and the policies, vacations need non-working days and employees, and events
 * need all of these plus the sources and places. All dates come from the Today value captured in
 * the constructor, and random values come from Dice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Globalization;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Holds the session and a single Today value that every Create step shares, so each date
    /// computed during a run comes from the same day.
    /// </summary>
    public class DemoMaker
    {
        /// <summary>
        /// Ten people, five of each gender, sorted by first name and then last name.
        /// CreateEmployees walks this sorted order, so it also fixes each person's employee number,
        /// from 1 for the first name alphabetically to 10. Counting the sequence enumerates it,
        /// which runs the sort again.
        /// </summary>
        public static readonly IOrderedEnumerable<(string, string, Gender gender)> DemoEmployeeDefinitions = new[]
        {
            ("Alfredo", "Gutiérrez", Gender.Male),
            ("Alicia", "Flores", Gender.Female),
            ("Francisco", "Cruz", Gender.Male),
            ("Juan", "García", Gender.Male),
            ("Leticia", "Morales", Gender.Female),
            ("Manuel", "Pérez", Gender.Male),
            ("María", "Vázquez", Gender.Female),
            ("Martha", "González", Gender.Female),
            ("Miguel", "Jiménez", Gender.Male),
            ("Yolanda", "Hernández", Gender.Female)
        }.OrderBy(o => o.Item1).ThenBy(o => o.Item2);

        private readonly Session Session;

        public DemoMaker(Session session)
        {
            Session = session;
            // Taking the date once keeps the start and end of the window consistent for the whole
            // run, even if midnight passes while events are being generated.
            Today   = DateTime.Today;
        }

        /// <summary>
        /// Ten with the current definitions.
        /// </summary>
        public static int DemoEmployeesCount => DemoEmployeeDefinitions.Count();

        /// <summary>
        /// Five more than the demo count, which is 15 with the current definitions.
        /// </summary>
        public static int MaxAllowedEmployeesCount => DemoEmployeeDefinitions.Count() + 5;

        /// <summary>
        /// Both bounds fall on the first of a month. For a Today in mid-March, the end is 1 March
        /// of the next year and the start (next line) is 1 December of the previous year, a window
        /// of about fifteen months.
        /// </summary>
        private DateTime TimeClockEndDate => new DateTime((Today.AddYears(1)).Year,   (Today.AddYears(1)).Month, 1);
        private DateTime TimeClockStartDate => new DateTime((Today.AddMonths(-3)).Year, (Today.AddMonths(-3)).Month, 1);

        private DateTime Today { get; }

        /// <summary>
        /// Validates the three reference arguments, then does nothing unless the database is empty.
        /// The picture sequences must each hold at least as many images as there are demo employees
        /// of that gender (five each); otherwise ElementAt throws while employees are created.
        /// </summary>
        public static void CreateDemo(IProcessor backgroundProcessor, Session session, IEnumerable<Bitmap> malePictures, IEnumerable<Bitmap> femalePictures)
        {
            if (backgroundProcessor == null)
            {
                throw new ArgumentNullException(nameof(backgroundProcessor));
            }

            if (femalePictures == null)
            {
                throw new ArgumentNullException(nameof(femalePictures));
            }

            if (malePictures == null)
            {
                throw new ArgumentNullException(nameof(malePictures));
            }

            DemoMaker demoMaker = new DemoMaker(session);

            // Only an empty database is filled, so calling this again on a populated database adds
            // nothing.
            if (demoMaker.IsDatabaseEmpty())
            {
                // Commit is reached only after every step has returned. A failed ValidateFields
                // anywhere throws before that point.
                using (ExplicitTransaction transaction = new ExplicitTransaction(session))
                {
                    // The system record with key 1 must already exist; it is marked as demo here
                    // and later receives MaxDemoEventID.
                    DbSystem dbSystem = session.GetByKey<DbSystem>(1);

                    dbSystem.Demo = true;
                    dbSystem.Store();

                    backgroundProcessor.Caption = Local.GetString("Generando datos muestra...");

                    // With true, CreateSchedules stores only the daytime schedule and skips the
                    // night and rotary ones.
                    bool createSingle = true;
                    // Schedules and policies must exist before employees are created, because
                    // CreateEmployees takes the first schedule by ID and picks among the stored
                    // policies.
                    demoMaker.CreateSchedules(createSingle);
                    demoMaker.CreatePolicies();
                    demoMaker.CreateEmployees(malePictures, femalePictures);
                    demoMaker.CreateNonWorkingDays();
                    demoMaker.CreateVacations();
                    demoMaker.CreateEventSources();
                    demoMaker.CreateKnownPlaces();
                    demoMaker.CreateEvents(backgroundProcessor);

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns true when no table outside the excepted list holds a row. It evaluates an Exists
        /// aggregate per table type and stops at the first table that has data.
        /// </summary>
        public bool IsDatabaseEmpty()
        {
            // Rows in these types do not make the database count as populated. DbSystem in
            // particular is expected to already hold the key-1 record that CreateDemo reads.
            Type[] exceptedTables =
            {
                typeof(DbNotice),
                typeof(DbService),
                typeof(DbSettings),
                typeof(DbSorter),
                typeof(DbSpreadsheet),
                typeof(DbSystem),
                typeof(DbTimeCard),
                typeof(DbUser)
            };

            foreach (Type type in DatabaseDescription.GetTableTypes())
            {
                if (!exceptedTables.Contains(type) && (bool)Session.Evaluate(type, new AggregateOperand(string.Empty, Aggregate.Exists), null))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsSaturdayOrSunday(DateTime day)
        {
            return day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
        }

        /// <summary>
        /// Creates one employee per definition. Each gets the lowest-ID schedule and a random
        /// policy from the window start, a gender-matched picture, an optional sorter and default
        /// payroll settings. Number and password are both the running number, from 1 upward.
        /// </summary>
        private void CreateEmployees(IEnumerable<Bitmap> malePictures, IEnumerable<Bitmap> femalePictures)
        {
            // First throws if no schedule exists, which is why CreateSchedules runs earlier.
            DbSchedule             first    = Session.GetQuery<DbSchedule>().OrderBy(o => o.ID).First();
            IEnumerable<int>       sorters1 = Session.Where<DbSorter>(o => o.SorterIndex == 1).Select(o => o.ID);
            IEnumerable<DbPolicy>  policies;
            // The policies are copied into an array before the collection is disposed, so the
            // later PickRandom calls work on that copy.
            using (XPCollection<DbPolicy> policyCollection = Session.GetCollection<DbPolicy>())
            {
                policies = policyCollection.ToArray();
            }

            int                    femalePictureIndex = 0;
            int                    malePictureIndex   = 0;
            int                    number             = 1;
            foreach ((string name, string lastName, Gender gender) in DemoEmployeeDefinitions)
            {
                // Birth months 1, 7, 9 and 11 and days 14, 24 and 29 are combined freely; every
                // such month has at least 29 days, so each combination is a valid date. Employment
                // begins a random whole number of years (Dice between 1 and 10) before the clock
                // start.
                DbEmployee db = new DbEmployee(Session)
                {
                    BirthDate = new DateTime(Today.Year - Dice.Next(20, 40, true), Dice.PickRandom(new[] { 1, 7, 9, 11 }), Dice.PickRandom(new[] { 14, 24, 29 })),
                    Demo = true,
                    EmploymentBeginDate = TimeClockStartDate.AddYears(Dice.Next(1, 10, true) * -1),
                    Gender = gender,
                    LastName = lastName,
                    Name = name,
                    Number = number,
                    Password = number.ToString(CultureInfo.InvariantCulture),
                    TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice,
                    TimeClockStartDate = TimeClockStartDate,
                    TimeClockStatus = EmployeeTimeClockStatuses.Enabled,
                    VisibleInTimeClock = true
                };
                db.ScheduleAssignments.Add(new ScheduleAssignment { Start = TimeClockStartDate, Schedule = first });
                db.PolicyAssignments.Add(new PolicyAssignment { Start = TimeClockStartDate, Policy = Dice.PickRandom(policies) });

                // Male and female pictures are consumed by separate counters, so the third man
                // receives male picture index 2 whatever the women before him took.
                if (db.Gender == Gender.Male)
                {
                    db.Picture = malePictures.ElementAt(malePictureIndex++);
                }
                else
                {
                    db.Picture = femalePictures.ElementAt(femalePictureIndex++);
                }

                // A first-level sorter is assigned only when the feature is on and at least one
                // sorter with index 1 exists.
                if (ProductFeature.Sorter && sorters1.Any())
                {
                    db.Sorter1 = Session.GetByKey<DbSorter>(Dice.PickRandom(sorters1));
                }

                // The payroll defaults are keyed by the employee number written with invariant
                // culture, so number 7 becomes "7".
                db.PayrollSettings = EmployeePayrollSettings.GetDefault(db.Number.ToString(CultureInfo.InvariantCulture));

                // A record that fails its own field validation stops the whole demo with
                // InvalidOperationException, before the transaction commits.
                if (!db.ValidateFields())
                {
                    throw new InvalidOperationException();
                }

                db.Store();

                number++;
            }
        }

        /// <summary>
        /// Generates punches day by day for every employee. Each employee gets random tendencies
        /// for absence, delay, early leave, early meal, late return from meal, overtime and
        /// permissions, each between zero and the given maximum. For every workable day these
        /// decide whether there are four punches and how they shift; absences and delays may also
        /// get a same-day permission.
        /// </summary>
        private void CreateEvents(IProcessor backgroundProcessor)
        {
            /* rates */
            var employees = GetFillableEmployees().Select(employee => new
            {
                AbsenceRate = CreateRate(0.1),
                DelayRate = CreateRate(0.5),
                EarlyLeaveRate = CreateRate(0.2),
                EarlyMealStart = CreateRate(0.15),
                Employee = employee,
                LateMealEnd = CreateRate(0.15),
                OvertimeRate = CreateRate(0.3),
                PermissionRate = CreateRate(0.3)
            });

            /* progress */
            int    totalDays              = ((int)TimeClockEndDate.Subtract(TimeClockStartDate).TotalDays) * employees.Count() - 1;
            // Progress is processDayCount divided by totalDays, where totalDays is the window's
            // day count times the employee count, minus one. For example, 450 days and 10
            // employees give 4499, and the 2250th employee-day reports about 0.5.
            int    processDayCount     = 0;

            /* create events */
            IEnumerable<DateTime> nonWorkingDays = Session.GetQuery<DbNonWorkingDay>().Select(o => o.Date);
            // These are the vacations stored by CreateVacations; days inside them are skipped for
            // the matching employee.
            IEnumerable<DbPermission> permissions = Session.Where<DbPermission>(o => o.Type == PermissionTypes.Vacation);
            // Single expects exactly one source of each demo type, as created by
            // CreateEventSources.
            DbEventSource demoSource = Session.Single<DbEventSource>(o => o.Type == EventSourceTypes.Demo);
            DbEventSource mobileDemoSource = Session.Single<DbEventSource>(o => o.Type == EventSourceTypes.MobileDemo);
            DbKnownPlace[] knownPlaces = Session.GetArray<DbKnownPlace>(o => true);
            // Day is advanced before it is used, and the do-while test comes after processing. The
            // days processed therefore run from the day after the start up to and including the
            // day after the end.
            DateTime day = TimeClockStartDate;
            DbSystem dbSystem = Session.GetByKey<DbSystem>(1);
            do
            {
                day = day.AddDays(1.0);
                foreach (var employee in employees)
                {
                    processDayCount++;
                    // Set once per employee-day, skipped days included, so the bar advances
                    // evenly.
                    backgroundProcessor.Percent = ((double)processDayCount / totalDays);

                    // Weekends, stored non-working days and the employee's own vacation ranges
                    // produce no punches. Vacations are matched by employee number, and day is
                    // always at midnight, so it compares equal to the stored dates.
                    bool notWorkable = IsSaturdayOrSunday(day) || nonWorkingDays.Contains(day) || permissions.Any(o => o.Employee.Number == employee.Employee.Number && day.IsBetween(o.Start, o.End));
                    if (notWorkable)
                    {
                        continue;
                    }

                    // When true, the employee is absent: none of the shifts below are drawn and no
                    // punches are stored for the day.
                    bool     absenceWorkable    = employee.AbsenceRate > Dice.NextDouble();
                    TimeSpan earlyArrivingDelay = TimeSpan.Zero;
                    TimeSpan earlyLeavingDelay  = TimeSpan.Zero;
                    TimeSpan earlyMealOut       = TimeSpan.Zero;
                    TimeSpan lateMealOut        = TimeSpan.Zero;
                    TimeSpan overtimeExtra      = TimeSpan.Zero;
                    if (!absenceWorkable)
                    {
                        // A delay of 10, 20 or 30 minutes is added to the 9:00 arrival.
                        if (Dice.FlipCoin(employee.DelayRate))
                        {
                            earlyArrivingDelay = TimeSpan.FromMinutes(Dice.PickRandom(new[] { 10, 20, 30 }));
                        }

                        if (Dice.FlipCoin(employee.EarlyLeaveRate))
                        {
                            earlyLeavingDelay = TimeSpan.FromMinutes(Dice.PickRandom(new[] { 10, 20 }));
                        }

                        if (Dice.FlipCoin(employee.EarlyMealStart))
                        {
                            earlyMealOut = TimeSpan.FromMinutes(Dice.PickRandom(new[] { 5, 10 }));
                        }

                        if (Dice.FlipCoin(employee.LateMealEnd))
                        {
                            lateMealOut = TimeSpan.FromMinutes(Dice.PickRandom(new[] { 5, 10, 15 }));
                        }

                        if (Dice.FlipCoin(employee.OvertimeRate))
                        {
                            overtimeExtra = TimeSpan.FromMinutes(Dice.PickRandom(new[] { 60, 120 }));
                        }
                    }

                    /* permissions */
                    DbPermission permission2 = null;
                    // A permission is created only for an absence or for a drawn delay. When the
                    // coin succeeds but neither applies, nothing is stored.
                    if (Dice.FlipCoin(employee.PermissionRate))
                    {
                        if (absenceWorkable)
                        {
                            permission2 = new DbPermission(Session) { AbsenceAction = PermissionAbsenceActions.FillAttendance, Type = PermissionTypes.Absence };
                        }
                        else if (earlyArrivingDelay > TimeSpan.Zero)
                        {
                            permission2 = new DbPermission(Session) { DelayAction = PermissionDelayAction.NoDelay, Type = PermissionTypes.Delay };
                        }

                        if (permission2 != null)
                        {
                            permission2.Employee = employee.Employee;
                            // The interval starts and ends on the same day, covering only this
                            // date.
                            permission2.Interval = new Interval(day, day);

                            if (!permission2.ValidateFields())
                            {
                                throw new InvalidOperationException();
                            }

                            permission2.Store();
                        }
                    }

                    /* events */
                    if (!absenceWorkable)
                    {
                        // The four punches follow the 9-to-6 schedule with a 2-to-3 meal. Overtime
                        // replaces early leaving when both are drawn. For example, delay 20, early
                        // meal 5, late meal 10 and overtime 60 give 9:20, 13:55, 15:10 and 19:00.
                        DateTime[] events =
                        {
                            day.AddHours(9).Add(earlyArrivingDelay),
                            day.AddHours(14).Add(earlyMealOut.Negate()),
                            day.AddHours(15).Add(lateMealOut),
                            day.AddHours(18).Add(overtimeExtra > TimeSpan.Zero ? overtimeExtra : earlyLeavingDelay.Negate())
                        };

                        foreach (DateTime dateTime in events)
                        {
                            // About a quarter of the punches are attributed to the mobile source;
                            // the rest go to the clock source.
                            DbEvent dbEvent = new DbEvent(Session)
                            {
                                DateTime = dateTime,
                                Employee = employee.Employee,
                                Source = Dice.FlipCoin(0.25) ? mobileDemoSource : demoSource
                            };
                            dbEvent.Store();

                            // Overwritten on every store, so after the loop it holds the ID of the
                            // last event created. It relies on the ID being assigned by Store.
                            dbSystem.MaxDemoEventID = dbEvent.ID;

                            if (dbEvent.Source == mobileDemoSource)
                            {
                                // A mobile punch gets a geo record near a random known place,
                                // offset by up to 0.001 degrees in each axis.
                                DbKnownPlace knownPlace = Dice.PickRandom(knownPlaces);
                                new DbGeoEvent(Session)
                                {
                                    DateTime = dateTime,
                                    Event = dbEvent,
                                    EventSource = mobileDemoSource,
                                    Latitude = knownPlace.Latitude + Dice.Next(-0.001f, 0.001f),
                                    Longitude = knownPlace.Longitude + Dice.Next(-0.001f, 0.001f),
                                    ServerIdPunch = 0
                                }.Store();
                            }
                        }
                    }
                }
            } while (day <= TimeClockEndDate);

            // Stored once after all days, which persists the final MaxDemoEventID.
            dbSystem.Store();
        }

        /// <summary>
        /// Creates exactly one source of each demo type. The Single lookups in CreateEvents depend
        /// on this.
        /// </summary>
        private void CreateEventSources()
        {
            new DbEventSource(Session) { Identifier = Local.GetString("Reloj checador"), Type = EventSourceTypes.Demo }.Store();
            new DbEventSource(Session) { Identifier = string.Empty, Type = EventSourceTypes.MobileDemo }.Store();
        }

        private void CreateKnownPlaces()
        {
            // Spanish installations get places around Spanish cities; every other country falls
            // through to the Mexican set.
            if (LocalBase.Country == Country.Spain)
            {
                CreateKnownPlacesES();
            }
            else
            {
                CreateKnownPlacesMX();
            }
        }

        /// <summary>
        /// Ten named places, each moved at random by up to 0.05 degrees from its base point with a
        /// 50-metre radius. The first four share one base point, so they differ only by that
        /// offset. These names are stored as written, without Local.GetString.
        /// </summary>
        private void CreateKnownPlacesES()
        {
            (float latitude, float longitude, string name)[] knownPlaces =
            {
                // Madrid
                (40.416775f, -3.703790f, "Casa matriz"),
                (40.416775f, -3.703790f, "Almacén principal"),
                (40.416775f, -3.703790f, "Planta de producción"),
                (40.416775f, -3.703790f, "Sucursal centro"),
                // Barcelona
                (41.385063f, 2.173404f, "Sucursal Barcelona"),
                // Valencia
                (39.469906f, -0.376288f, "Sucursal Valencia"),
                // Sevilla
                (37.382640f, -5.996300f, "Sucursal Sevilla"),
                // Zaragoza
                (41.656840f, -0.879430f, "Sucursal Zaragoza"),
                // Málaga
                (36.764748f, -4.564272f, "Sucursal Málaga"),
                // Murcia
                (37.980526f, -1.162194f, "Sucursal Murcia")
            };

            foreach ((float latitude, float longitude, string name) in knownPlaces)
            {
                DbKnownPlace knownPlace = new DbKnownPlace(Session)
                {
                    Latitude = Dice.Next(latitude - 0.05f, latitude + 0.05f),
                    Longitude = Dice.Next(longitude - 0.05f, longitude + 0.05f),
                    Name = name,
                    RadiusM = 50
                };
                knownPlace.Store();
            }
        }

        /// <summary>
        /// Ten places with a 50-metre radius. Each first gets a coordinate from the broad range on
        /// the next line. Indexes 0 to 2 keep it, and indexes 3 to 9 replace it with a narrower box
        /// for their named branch.
        /// </summary>
        private void CreateKnownPlacesMX()
        {
            for (int i = 0; i < 10; i++)
            {
                DbKnownPlace knownPlace = new DbKnownPlace(Session) { Latitude = Dice.Next(19.3F, 19.5F), Longitude = Dice.Next(-99.0F, -99.3F), RadiusM = 50 };
                switch (i)
                {
                    case 0:
                        knownPlace.Name = Local.GetString("Casa matriz");
                        break;
                    case 1:
                        knownPlace.Name = Local.GetString("Almacén principal");
                        break;
                    case 2:
                        knownPlace.Name = Local.GetString("Planta de producción");
                        break;
                    case 3:
                        knownPlace.Latitude = Dice.Next(19.4285F, 19.4365F);
                        knownPlace.Longitude = Dice.Next(-99.1285F, -99.1379F);
                        knownPlace.Name = Local.GetString("Sucursal Centro");
                        break;
                    case 4:
                        knownPlace.Latitude = Dice.Next(19.4297F, 19.4421F);
                        knownPlace.Longitude = Dice.Next(-99.1368F, -99.1510F);
                        knownPlace.Name = Local.GetString("Sucursal Alameda");
                        break;
                    case 5:
                        knownPlace.Latitude = Dice.Next(19.4163F, 19.4313F);
                        knownPlace.Longitude = Dice.Next(-99.1703F, -99.1809F);
                        knownPlace.Name = Local.GetString("Sucursal Chapultepec");
                        break;
                    case 6:
                        knownPlace.Latitude = Dice.Next(19.4729F, 19.5025F);
                        knownPlace.Longitude = Dice.Next(-99.2265F, -99.2615F);
                        knownPlace.Name = Local.GetString("Sucursal Estado de México");
                        break;
                    case 7:
                        knownPlace.Latitude = Dice.Next(25.6506F, 25.6857F);
                        knownPlace.Longitude = Dice.Next(-100.2865F, -100.3304F);
                        knownPlace.Name = Local.GetString("Sucursal Monterrey");
                        break;
                    case 8:
                        knownPlace.Latitude = Dice.Next(20.6776F, 20.6897F);
                        knownPlace.Longitude = Dice.Next(-103.3405F, -103.3588F);
                        knownPlace.Name = Local.GetString("Sucursal Guadalajara");
                        break;
                    case 9:
                        knownPlace.Latitude = Dice.Next(19.0363F, 19.0513F);
                        knownPlace.Longitude = Dice.Next(-98.1866F, -98.2079F);
                        knownPlace.Name = Local.GetString("Sucursal Puebla");
                        break;
                }
                knownPlace.Store();
            }
        }

        /// <summary>
        /// Adds 1 January and 1 May for every calendar year from the start year through the end
        /// year. For a window from December of one year to March two years later, that is three
        /// years and six days. The dictionary keeps a date from being added twice.
        /// </summary>
        private void CreateNonWorkingDays()
        {
            Dictionary<DateTime, string> days = new Dictionary<DateTime, string>();
            int index = TimeClockStartDate.Year;
            while (index <= TimeClockEndDate.Year)
            {
                days[new DateTime(index, 1, 1)] = Local.GetString("Año nuevo");
                days[new DateTime(index, 5, 1)] = Local.GetString("Día del trabajo");

                index++;
            }

            foreach (KeyValuePair<DateTime, string> pair in days)
            {
                // Dates can fall outside the clock window, such as 1 January of the start year;
                // they are stored anyway.
                DbNonWorkingDay dbNonWorkingDay = new DbNonWorkingDay(Session) { Comment = pair.Value, Date = pair.Key };

                if (!dbNonWorkingDay.ValidateFields())
                {
                    throw new InvalidOperationException();
                }

                dbNonWorkingDay.Store();
            }
        }

        /// <summary>
        /// Exactly two policies are created; CreateEmployees assigns one of them at random to each
        /// employee.
        /// </summary>
        private void CreatePolicies()
        {
            DbPolicy dbPolicy = new DbPolicy(Session)
            {
                LateLeaveTimePolicy = PositiveBalanceTimePolicy.Overtime,
                Name = Local.GetString("Tiempo extra después de salida")
            };

            if (!dbPolicy.ValidateFields())
            {
                throw new InvalidOperationException();
            }

            dbPolicy.Store();

            DbPolicy dbPolicy2 = new DbPolicy(Session)
            {
                AllowDelayTolerance = true,
                DelayToleranceTime = TimeSpan.FromMinutes(10),
                Name = Local.GetString("Tolerancia de retardo de hasta 10 minutos"),
            };

            if (!dbPolicy2.ValidateFields())
            {
                throw new InvalidOperationException();
            }

            dbPolicy2.Store();
        }

        /// <summary>
        /// Builds the day schedule and, unless createSingle is true, a night schedule and a
        /// two-week rotary schedule. Every day is anchored on a fixed base date offset by its
        /// WeekDay value, and each schedule must pass ValidateFields before it is stored.
        /// </summary>
        private void CreateSchedules(bool createSingle)
        {
            DbSchedule createSchedule(string name, ScheduleTypes scheduleType, ScheduleMealType mealType) => new DbSchedule(Session)
            {
                Days = new List<ScheduleDay>(),
                MealType = mealType,
                Name = name,
                ScheduleType = scheduleType
            };

            DbSchedule dbSchedule;
            {
                dbSchedule = createSchedule(Local.GetString("Diurno de lunes a viernes de 9am a 6pm, comida de 2pm a 3pm"), ScheduleTypes.Regular, ScheduleMealType.Fixed);

                // One ScheduleDay per WeekDay value from Sunday to Saturday. Whether a day is
                // workable is decided by testing its Date with IsSaturdayOrSunday.
                for (WeekDay weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
                {
                    ScheduleDay scheduleDay = new ScheduleDay
                    {
                        WeekDay = weekDay,
                        DayStart = new DateTime(1996, 1, 1).AddDays((int)weekDay)
                    };
                    scheduleDay.DayEnd = scheduleDay.DayStart.LastSecondOfDay();
                    scheduleDay.Workable = !IsSaturdayOrSunday(scheduleDay.Date);

                    if (scheduleDay.Workable)
                    {
                        // Work runs 9:00 to 18:00 with a fixed meal from 14:00 to 15:00, so
                        // MealDurationMinutes comes out as 60.
                        scheduleDay.WorkStart = scheduleDay.Date.AddHours(9);
                        scheduleDay.WorkEnd = scheduleDay.Date.AddHours(18);
                        scheduleDay.Meal = true;
                        scheduleDay.MealStart = scheduleDay.Date.AddHours(14);
                        scheduleDay.MealEnd = scheduleDay.Date.AddHours(15);
                        scheduleDay.MealDurationMinutes = (int)scheduleDay.MealEnd.Subtract(scheduleDay.MealStart).TotalMinutes;
                    }

                    dbSchedule.Days.Add(scheduleDay);
                }

                if (!dbSchedule.ValidateFields())
                {
                    throw new InvalidOperationException();
                }

                dbSchedule.Store();
            }

            // With createSingle the method stops here and only the daytime schedule exists.
            if (createSingle)
            {
                return;
            }

            // night
            {
                dbSchedule = createSchedule(Local.GetString("Nocturno de lunes a viernes de 8:00pm a 8:00am del día siguiente"), ScheduleTypes.Regular, ScheduleMealType.None);

                for (WeekDay weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
                {
                    ScheduleDay scheduleDay = new ScheduleDay
                    {
                        WeekDay = weekDay,
                        DayStart = new DateTime(1996, 1, 1).AddDays((int)weekDay)
                    };

                    switch (weekDay)
                    {
                        case WeekDay.Sunday:
                            break;
                        case WeekDay.Saturday:
                            break;
                        default:
                            // Weekday entries start their day at noon, and their day end is pushed
                            // twelve hours past the last minute, to 11:59 the next day. This lets
                            // the 20:00-to-8:00 shift fit inside one schedule day.
                            scheduleDay.DayStart = scheduleDay.DayStart.AddHours(12);
                            break;
                    }

                    scheduleDay.DayEnd = new DateTime(1996, 1, 1).AddDays((int)weekDay).LastMinuteOfDay();

                    if (!IsSaturdayOrSunday(scheduleDay.Date))
                    {
                        scheduleDay.DayEnd = scheduleDay.DayEnd.AddHours(12);
                    }

                    scheduleDay.Workable = !IsSaturdayOrSunday(scheduleDay.Date);

                    if (scheduleDay.Workable)
                    {
                        scheduleDay.WorkStart = scheduleDay.Date.AddHours(20);
                        // 32 hours after midnight is 8:00 the following day.
                        scheduleDay.WorkEnd = scheduleDay.Date.AddHours(32);
                    }

                    dbSchedule.Days.Add(scheduleDay);
                }

                if (!dbSchedule.ValidateFields())
                {
                    throw new InvalidOperationException();
                }

                dbSchedule.Store();
            }

            // rotary
            {
                // Alternating 24-hour shifts across a 14-day cycle, defined as week 0 and week 1.
                dbSchedule = createSchedule(Local.GetString("24 x 24 de 7am a 7am del día siguiente, 1 hora de comida variable"), ScheduleTypes.Rotary, ScheduleMealType.Variable);

                for (int week = 0; week < 2; week++)
                {
                    for (WeekDay weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
                    {
                        // Index week*7 + weekday value, and even indexes are work days. Because 7
                        // is odd, week 1 is the mirror of week 0: a weekday value of 2 gives index
                        // 2 (work) in week 0 but 9 (rest) in week 1.
                        bool       workable    = (week * 7 + (int)weekDay) % 2 == 0;
                        ScheduleDay scheduleDay = new ScheduleDay { Week = week, WeekDay = weekDay };
                        scheduleDay.DayStart = new DateTime(1996, 1, 1);
                        scheduleDay.DayStart = scheduleDay.DayStart.AddDays(week * 7 + (int)weekDay);

                        if (workable)
                        {
                            // A work day runs 7:00 to 7:00 the next day with a one-hour variable
                            // meal, and its schedule day ends at 11:59 the next day.
                            scheduleDay.DayEnd = scheduleDay.Date.AddDays(1).AddHours(11).AddMinutes(59);
                            scheduleDay.WorkStart = scheduleDay.Date.AddHours(7);
                            scheduleDay.WorkEnd = scheduleDay.WorkStart.AddHours(24);
                            scheduleDay.Meal = true;
                            scheduleDay.MealDuration = TimeSpan.FromHours(1);
                        }
                        else
                        {
                            // A rest day covers only noon to 23:59, after the previous shift's day
                            // end of 11:59.
                            scheduleDay.DayStart = scheduleDay.DayStart.AddHours(12);
                            scheduleDay.DayEnd = scheduleDay.Date.AddHours(23).AddMinutes(59);
                        }

                        scheduleDay.Workable = workable;
                        dbSchedule.Days.Add(scheduleDay);
                    }
                }

                if (!dbSchedule.ValidateFields())
                {
                    throw new InvalidOperationException();
                }

                dbSchedule.Store();
            }
        }

        /// <summary>
        /// For each employee and each employment year up to the window end, spreads that year's
        /// vacation allowance, adjusted by a small random amount, over random date ranges. Ranges
        /// that touch a blocked day are redrawn. Only weekdays count against the allowance.
        /// </summary>
        private void CreateVacations()
        {
            DateTime day;
            foreach (DbEmployee employee in GetFillableEmployees())
            {
                // Rebuilt for each employee from the stored non-working days only, then grown with
                // this employee's own vacation days, so one person's ranges never overlap each
                // other or a non-working day.
                HashSet<DateTime> nonWorkingDays = new HashSet<DateTime>();
                using (XPCollection<DbNonWorkingDay> collection = new XPCollection<DbNonWorkingDay>(Session))
                {
                    foreach (DbNonWorkingDay dbNonWorkingDay in collection)
                    {
                        nonWorkingDays.Add(dbNonWorkingDay.Date);
                    }
                }

                for (DateTime anniversaryDate = employee.EmploymentBeginDate; anniversaryDate < TimeClockEndDate; anniversaryDate = anniversaryDate.AddYears(1))
                {
                    int yearIndex = anniversaryDate.Year - employee.EmploymentBeginDate.Year;
                    // Single requires the employee's Vacations list to hold exactly one entry for
                    // this year index (0 for the first year); otherwise it throws.
                    int vacationDays    = employee.Vacations.Single(o => o.Year == yearIndex).Days;
                    int restVacationDays = vacationDays + Dice.Next(-1, 1, true);
                    // Loops until the remaining balance reaches zero or below. A rejected range
                    // only triggers another draw.
                    while (restVacationDays > 0)
                    {
                        int days       = Dice.Next(1, restVacationDays, true);
                        // The start is offset from the anniversary by 0 up to 365 minus twice the
                        // allowance, so 12 days allow offsets up to 341.
                        DateTime vacationsStart = anniversaryDate.AddDays(Dice.Next(0, (365 - vacationDays * 2), true));
                        DateTime vacationsEnd   = vacationsStart.AddDays(days - 1);

                        if (nonWorkingDays.Any(o => o.IsBetween(vacationsStart, vacationsEnd)))
                        {
                            continue;
                        }

                        int d = 0;
                        // Counts only weekdays in the inclusive range: a range from Friday to
                        // Monday is 4 days but counts 2.
                        for (int i = 0; i <= vacationsEnd.Subtract(vacationsStart).TotalDays; i++)
                        {
                            day = vacationsStart.AddDays(i);
                            if (!IsSaturdayOrSunday(day))
                            {
                                d++;
                            }
                        }

                        // A range made only of weekend days is discarded without changing the
                        // balance.
                        if (d > 0)
                        {
                            restVacationDays -= d;
                            DbPermission dbPermission = new DbPermission(Session)
                            {
                                Employee = employee,
                                End = vacationsEnd,
                                Start = vacationsStart,
                                Type = PermissionTypes.Vacation
                            };

                            if (!dbPermission.ValidateFields())
                            {
                                throw new InvalidOperationException();
                            }

                            dbPermission.Store();

                            // Every day in the stored range, weekends included, is blocked for
                            // this employee's later ranges.
                            for (int i = 0; i <= vacationsEnd.Subtract(vacationsStart).TotalDays; i++)
                            {
                                day = vacationsStart.AddDays(i);
                                nonWorkingDays.Add(day);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All employees in the session are filled; no filter applies.
        /// </summary>
        private IEnumerable<DbEmployee> GetFillableEmployees()
        {
            return Session.GetCollection<DbEmployee>();
        }

        /// <summary>
        /// Returns a random probability from Dice between zero and maxPercent, used by CreateEvents
        /// as an employee's tendency.
        /// </summary>
        internal static double CreateRate(double maxPercent)
        {
            return Dice.Next(0d, maxPercent);
        }

        /// <summary>
        /// Builds an unsaved schedule with an empty day list; callers add days and store it.
        /// </summary>
        private DbSchedule CreateSchedule(string name, ScheduleTypes scheduleType, ScheduleMealType mealType) => new DbSchedule(Session)
        {
            Days = new List<ScheduleDay>(),
            MealType = mealType,
            Name = name,
            ScheduleType = scheduleType
        };
    }
}
