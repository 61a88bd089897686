using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The set-up of the tests on databases: a temporary folder of their own, new databases in it through Ws,
    /// Config.ini beside the program put back as it was, the stand-in devices' files, and employees with a
    /// schedule and a policy. Ws is static, so the classes that derive from this one run one at a time.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string Folder;

        protected readonly string ConfigIniPath = Dir.GetFullPathInAppFolder("Config.ini");

        private readonly bool KeepConfigIni;

        private readonly string ConfigIniBefore;

        private readonly bool Devices;

        /// <param name="keepConfigIni">The test changes Config.ini, which is put back after it.</param>
        /// <param name="devices">The stand-in devices keep their state in files of the folder.</param>
        protected TestDatabase(bool keepConfigIni = false, bool devices = false)
        {
            Folder = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            KeepConfigIni = keepConfigIni;
            if (keepConfigIni)
            {
                // The test starts from the default settings, whatever the program's own Config.ini holds.
                ConfigIniBefore = File.Exists(ConfigIniPath) ? File.ReadAllText(ConfigIniPath) : null;
                File.Delete(ConfigIniPath);
            }
            Devices = devices;
            if (devices)
                Environment.SetEnvironmentVariable("IXDATOR_DEVICES_DIR", Folder);
        }

        public virtual void Dispose()
        {
            if (Devices)
                Environment.SetEnvironmentVariable("IXDATOR_DEVICES_DIR", null);
            Ws.Disconnect();

            if (KeepConfigIni && ConfigIniBefore == null)
                File.Delete(ConfigIniPath);
            else if (KeepConfigIni)
                File.WriteAllText(ConfigIniPath, ConfigIniBefore);

            Tryer.Try(() => Directory.Delete(Folder, true));
        }

        protected void Connect(string fileName, AutoCreateOption autoCreateOption = AutoCreateOption.DatabaseAndSchema)
        {
            Ws.Connect(new ConnectionParameters(Path.Combine(Folder, fileName), autoCreateOption), null);
        }

        protected static void CreateDemo()
        {
            var pictures = Enumerable.Range(0, DemoMaker.DemoEmployeesCount).Select(o => new Bitmap(8, 8)).ToArray();
            DemoMaker.CreateDemo(new Processor(), Ws.Session, pictures, pictures);
        }

        /// <summary>
        /// Ana (Number 1 unless another is given) works under the first schedule and policy of the database,
        /// created on the first call: 9 to 18 with a meal from 14 to 15, Monday to Friday.
        /// </summary>
        protected static DbEmployee CreateEmployee(DateTime start, int number = 1)
        {
            var session = Ws.Session;
            var schedule = session.GetQuery<DbSchedule>().FirstOrDefault() ?? NewSchedule("9 a 18", 9);
            schedule.Store();
            var policy = session.GetQuery<DbPolicy>().FirstOrDefault() ?? new DbPolicy(session) { Name = "Normal" };
            Assert.True(policy.ValidateFields());
            policy.Store();

            var employee = new DbEmployee(session) { Name = "Ana" + number, LastName = "Pérez", Number = number, Password = number.ToString(), TimeClockStartDate = start, EmploymentBeginDate = start.AddYears(-1), TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice, TimeClockStatus = EmployeeTimeClockStatuses.Enabled };
            employee.PayrollSettings = EmployeePayrollSettings.GetDefault(number.ToString());
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start, Schedule = schedule });
            employee.PolicyAssignments.Add(new PolicyAssignment { Start = start, Policy = policy });
            Assert.True(employee.ValidateFields(), string.Join(", ", employee.KnownValidationErrors.SelectMany(o => o.FieldNames)));
            employee.Store();
            return employee;
        }

        /// <summary>An employee without schedule, as the time clocks and the phones know them.</summary>
        protected static DbEmployee CreateEmployee(int number, string name, EmployeeTimeClockStatuses status = EmployeeTimeClockStatuses.Enabled)
        {
            var employee = new DbEmployee(Ws.Session) { Name = name, LastName = "Pérez", Number = number, TimeClockStatus = status };
            employee.Save();
            return employee;
        }

        /// <summary>Monday to Friday from startHour to 18 with a meal from 14 to 15.</summary>
        protected static DbSchedule NewSchedule(string name, int startHour)
        {
            var schedule = new DbSchedule(Ws.Session) { Days = new List<ScheduleDay>(), MealType = ScheduleMealType.Fixed, Name = name, ScheduleType = ScheduleTypes.Regular };
            for (var weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
            {
                var day = new ScheduleDay { WeekDay = weekDay, DayStart = new DateTime(1996, 1, 1).AddDays((int)weekDay) };
                day.DayEnd = day.DayStart.LastSecondOfDay();
                day.Workable = day.DayStart.DayOfWeek != DayOfWeek.Saturday && day.DayStart.DayOfWeek != DayOfWeek.Sunday;
                if (day.Workable)
                {
                    day.WorkStart = day.Date.AddHours(startHour);
                    day.WorkEnd = day.Date.AddHours(18);
                    day.Meal = true;
                    day.MealStart = day.Date.AddHours(14);
                    day.MealEnd = day.Date.AddHours(15);
                    day.MealDurationMinutes = 60;
                }
                schedule.Days.Add(day);
            }
            Assert.True(schedule.ValidateFields());
            return schedule;
        }

        protected static DbEventSource Source(EventSourceTypes type, string identifier)
        {
            var source = new DbEventSource(Ws.Session) { Identifier = identifier, Type = type };
            source.Store();
            return source;
        }

        protected static DbEvent[] Punch(DbEmployee employee, DbEventSource source, DateTime day, params string[] times)
        {
            var events = times.Select(o => new DbEvent(Ws.Session) { Employee = employee, DateTime = day.Add(TimeSpan.Parse(o)), Source = source }).ToArray();
            foreach (var @event in events) @event.Store();
            return events;
        }

        /// <summary>The employee's days from start to end, as the attendance calculation gives them.</summary>
        protected static ReportDay[] Generate(DbEmployee employee, DateTime start, DateTime end)
        {
            var report = Report.CreateReport(SynchronizationContext.Current, new Interval(start, end), employee);
            report.Generate(start, end, false);
            return report.Days.Where(o => o.Date >= start && o.Date <= end).OrderBy(o => o.Date).ToArray();
        }

        /// <summary>The file of the stand-in network clock at 127.0.0.1 and the port.</summary>
        protected string DeviceFile(int port) => Path.Combine(Folder, "127.0.0.1_" + port + ".txt");

        protected void Seed(int port, params string[] lines)
        {
            File.WriteAllLines(DeviceFile(port), lines);
        }

        protected static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A query on the database Service.ta2 of the folder, which the service program opens.</summary>
        protected T Read<T>(Func<DevExpress.Xpo.Session, T> query)
        {
            Connect("Service.ta2", AutoCreateOption.None);
            try
            {
                return query(Ws.Session);
            }
            finally
            {
                Ws.Disconnect();
            }
        }

        /// <summary>Switching the reception server off in the settings closes its ports at the service's next run.</summary>
        protected void StopReception()
        {
            Read(o =>
            {
                var dbService = o.GetByKey<DbService>(DatabaseFormat.IDSingle);
                dbService.StandaloneTimeClockServer = false;
                dbService.Save();
                return dbService;
            });
            IxdaTor.TimeAndAttendance.Core.Service.StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
        }

        protected static void WaitFor(Func<bool> condition)
        {
            for (var tries = 0; tries < 100 && !condition(); tries++)
                Thread.Sleep(100);
        }

        protected class Processor : IProcessor
        {
            public bool CancelRequested => false;

            public string Caption { set { } }

            public double Percent { get; set; }

            public SynchronizationContext SynchronizationContext => null;
        }
    }
}
