/*
 * Triggers mobile client-server synchronisation at configured hours of the day, for a caller that
 * ticks about once a minute. DoWork throttles itself to check-minute boundaries. It then picks the
 * latest import hour today that has passed and is not yet handled, on a connected database with
 * IDBranch 0 in commercial mobile mode. The static fields persist between calls and start at
 * DateTime.MinValue.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using DevExpress.Xpo;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.Mobile;
namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public static class MobileImporter
    {
        private static DateTime LastSuccessfulImportHour;
        private static DateTime LastTryTime;
        public static void DoWork(CancellationToken cancellationToken)
        {
            var checkMinute = Runtime.IsDebug() ? 1 : 5;
            var currentTime = DateTime.Now.RemoveSeconds();
            var timeFromLastTry = Tryer.Try(() => currentTime.Subtract(LastTryTime), TimeSpan.MaxValue);
            if (currentTime == LastTryTime)
            {
                return;
            }
            // Proceeds only on a check-minute boundary or after a gap of at least checkMinute;
            // with 5, a call at 10:07 after a try at 10:05 returns, and one at 10:10 runs.
            if (currentTime.Minute % checkMinute != 0 && timeFromLastTry.TotalMinutes < checkMinute)
            {
                return;
            }
            // Aligned down to the boundary, so 10:13 is stored as 10:10 and the equality check
            // above skips repeat calls within the same minute.
            LastTryTime = currentTime.AddMinutes((-1) * ((currentTime.Minute) % checkMinute));
            var sw = Stopwatch.StartNew();
            try
            {
                using (var db = Db.Connect(false, cancellationToken))
                {
                    if (db.Connected == false)
                    {
                        return;
                    }
                    if (db.IDBranch != 0)
                    {
                        return;
                    }
                    var DbService = db.Session.GetByKey<DbService>(1);
                    // Builds today's date plus each configured time and keeps the latest in
                    // (LastSuccessfulImportHour, currentTime]; with hours 08:00 and 12:00, now
                    // 12:05 and last success 08:03, this yields 12:00.
                    var importTimeNow = DbService.StandaloneTimeClockImportHours
                        .Select(o => currentTime.Date.Add(o.TimeOfDay))
                        .OrderBy(o => o)
                        .ToArray()
                        .Where(o => o > LastSuccessfulImportHour && o <= currentTime)
                        .LastOrDefault();
                    if (importTimeNow == default(DateTime))
                    {
                        return;
                    }
                    if (cancellationToken.IsCancellationRequested) return;
                    var dbSettings = db.Session.GetByKey<DbSettings>(1);
                    if (dbSettings.MobileMode != SettingsMobileModes.Commercial)
                    {
                        return;
                    }
                    var dbSystem = db.Session.GetByKey<DbSystem>(1);
                    MobileClientServerSynchronizer.SynchronizeAsync(dbSettings, dbSystem, true, MobileClientServerSynchronizerDelay.None);
                    // Stores the current time rather than the chosen hour, so no hour of today up
                    // to now can match again.
                    LastSuccessfulImportHour = currentTime;
                    db.Commit = true;
                }
                sw.Stop();
            }
            catch (Exception ex)
            {
                FileLogger.Append(ex);
            }
        }
    }
}
