/*
 * Hosts a timer that runs four background jobs in a fixed order: the first tick comes one second
 * after Start, and later ticks come a minute apart. Each job is wrapped so its exception is logged
 * without skipping the jobs after it. Stop cancels the token that every job receives.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Timers;
using DevExpress.Xpo;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;
namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public sealed class ServiceWorker : IDisposable
    {
        public const string ServiceName = "TimeAndAttendanceService";
        private System.Timers.Timer MinuteTimer;
        /// <summary>
        /// Static, so it is shared by all instances, and each Start replaces it.
        /// </summary>
        private static CancellationTokenSource CancellationTokenSource;
        public void Dispose()
        {
            MinuteTimer?.Dispose();
        }
        public void Start()
        {
            CancellationTokenSource = new CancellationTokenSource();
            MinuteTimer = new System.Timers.Timer() { Interval = TimeSpan.FromSeconds(1).TotalMilliseconds };
            MinuteTimer.Elapsed += MinuteTimer_Elapsed;
            MinuteTimer.Start();
        }
        public void Stop()
        {
            CancellationTokenSource.Cancel();
            MinuteTimer.Stop();
            CancellationTokenSource.Dispose();
        }
        private void MinuteTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer first makes later ticks wait until all four jobs finish, and the
            // one-minute interval applies from the second tick on.
            MinuteTimer.Stop();
            MinuteTimer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
            Tryer.Try(() => MobileImporter.DoWork(CancellationTokenSource.Token), ex => FileLogger.Append(ex));
            Tryer.Try(() => StandaloneTimeClockImporter.DoWork(CancellationTokenSource.Token), ex => FileLogger.Append(ex));
            Tryer.Try(() => StandaloneTimeClockServerManager.DoWork(CancellationTokenSource.Token), ex => FileLogger.Append(ex));
            Tryer.Try(() => MobileAppDocumentUploader.DoWork(CancellationTokenSource.Token), ex => FileLogger.Append(ex));
            // Restarting only when no cancellation was requested keeps a tick that overlaps Stop
            // from reviving the timer.
            if (CancellationTokenSource.IsCancellationRequested == false)
            {
                MinuteTimer.Start();
            }
        }
    }
}
