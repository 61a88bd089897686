/*
 * Imports punches from networked standalone time clocks at configured hours of the day. DoWork is
 * meant to be called repeatedly and returns early unless a check minute has come and an import
 * hour is due. It then reads events from each device with no database connection open, saves the
 * importable ones in a single committed session, and afterwards may delete the events from the
 * devices and write a summary log. Per-clock state travels through all three phases in
 * CollectData, and the two static fields carry the schedule between calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DevExpress.Xpo;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;
namespace IxdaTor.TimeAndAttendance.Core.Service
{
    /// <summary>
    /// Both static fields start at DateTime.MinValue and keep their values for the life of the
    /// process.
    /// </summary>
    public static class StandaloneTimeClockImporter
    {
        /// <summary>
        /// Holds the time of the call that last finished an import, not the configured hour, so any
        /// later hour today must be after that moment to become due.
        /// </summary>
        private static DateTime LastSuccessfulImportHour;
        /// <summary>
        /// Holds the current time rounded down to a multiple of the check interval, used to
        /// throttle repeated calls.
        /// </summary>
        private static DateTime LastTryTime;
        /// <summary>
        /// Every exception in the import path is caught and written to the file log, so a failed
        /// run leaves LastSuccessfulImportHour unchanged and the hour stays due.
        /// </summary>
        public static void DoWork(CancellationToken cancellationToken)
        {
            // The check interval in minutes is 1 in debug builds and 5 otherwise.
            var checkMinute = Runtime.IsDebug() ? 1 : 5;
            var currentTime = DateTime.Now.RemoveSeconds();
            // If the subtraction fails, TimeSpan.MaxValue is used instead, which lets the interval
            // test below pass.
            var timeFromLastTry = Tryer.Try(() => currentTime.Subtract(LastTryTime), TimeSpan.MaxValue);
            // A second call in a minute that was already recorded, such as two calls at 10:05,
            // stops here.
            if (currentTime == LastTryTime)
            {
                return;
            }
            // Runs on a minute that is a multiple of the interval, or once a full interval has
            // passed since the last try. With a last try at 10:05, a call at 10:09 stops (4
            // minutes), 10:10 proceeds, and after a missed 10:10 a call at 10:12 proceeds (7
            // minutes) and is recorded as 10:10.
            if (currentTime.Minute % checkMinute != 0 && timeFromLastTry.TotalMinutes < checkMinute)
            {
                return;
            }
            // Same rounding as the mobile importer: a try at 10:07 with a 5-minute interval is
            // recorded as 10:05.
            LastTryTime = currentTime.AddMinutes((-1) * ((currentTime.Minute) % checkMinute));
            var sw = Stopwatch.StartNew();
            try
            {
                var datas = Enumerable.Empty<CollectData>();
                // This first connection is only read and never sets Commit.
                using (var db = Db.Connect(false, cancellationToken))
                {
                    if (db.Connected == false)
                    {
                        return;
                    }
                    var DbService = db.Session.GetByKey<DbService>(DatabaseFormat.IDSingle);
                    // Latest configured hour today that is newer than the last success and not
                    // after now; default means none is due.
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
                    // Clocks are taken in case-insensitive name order.
                    var timeClocks = db.Session.Where<DbStandaloneTimeClock>(
                        o => o.ImportUsingService && o.PCInterface == SATC.PCInterface.Network)
                        .ToArray()
                        .OrderBy(o => o.Name.ToUpperInvariant());
                    // With no clocks configured there is nothing to retry, so the hour counts as
                    // imported.
                    if (timeClocks.IsEmpty())
                    {
                        LastSuccessfulImportHour = currentTime;
                    }
                    // Only clocks whose device supports PC communication are collected; the query
                    // runs inside the open session.
                    datas = timeClocks
                        .Where(o => o.Device is IPCInterfaceable)
                        .Select(o => new CollectData { TimeClock = o });
                }
                // Materializes the collection before the session closes, one entry per clock.
                var pairs = datas.ToDictionary(o => o.TimeClock);
                // When clocks exist but none supports PC communication, this returns without
                // updating LastSuccessfulImportHour, so the same hour is checked again at every
                // later check minute.
                if (pairs.IsEmpty()) return;
                foreach (var timeClock in pairs.Keys)
                {
                    if (cancellationToken.IsCancellationRequested) return;
                    // Reads events from each device outside any database connection, so slow
                    // devices do not hold one open.
                    pairs[timeClock].GetEventsDeviceOperationResult = ((IPCInterfaceable)timeClock.Device).GetEvents();
                }
                // A second connection is opened only when at least one device returned events,
                // fully or with a record count mismatch.
                if (pairs
                    .Select(o => o.Value.GetEventsDeviceOperationResult)
                    .Any(o => o.Is(DeviceResult.Success) || o.Is(DeviceResult.RecordCountMismatch)))
                {
                    using (var db = Db.Connect(true, cancellationToken))
                    {
                        if (db.Connected == false)
                        {
                            return;
                        }
                        // The events collector is built from the single settings row.
                        var eventsToImport = new EventsToImport(db.Session.GetByKey<DbSettings>(DatabaseFormat.IDSingle));
                        foreach (var pair in pairs.Values)
                        {
                            // Record count mismatches are still imported; only deletion later
                            // requires a clean success.
                            if (pair.GetEventsDeviceOperationResult.IsSuccess
                                || pair.GetEventsDeviceOperationResult.DeviceResult == DeviceResult.RecordCountMismatch)
                            {
                                eventsToImport.Add(pair.TimeClock, pair.DeviceEvents);
                            }
                        }
                        if (cancellationToken.IsCancellationRequested) return;
                        // Analysis, employee lookup and event source creation run in this order,
                        // with a cancellation check between steps; any return here leaves Commit
                        // unset.
                        eventsToImport.Analize();
                        if (cancellationToken.IsCancellationRequested) return;
                        eventsToImport.InitializeEmployees();
                        if (cancellationToken.IsCancellationRequested) return;
                        var eventSources = eventsToImport.GetOrCreateEventSourcesOfImportableEvents(db.Session);
                        // Intersect also removes duplicates, so a number repeated across several
                        // punches is reported once per clock.
                        foreach (var timeClock in pairs.Keys)
                        {

                            // Each clock receives the unknown numbers found in its own events.
                            pairs[timeClock].UnknownEmployeeNumbers = eventsToImport
                                .Where(o => o.Source == timeClock)
                                .Select(o => o.EmployeeNumber)
                                .Intersect(eventsToImport.UnknownEmployeeNumbers);
                        }
                        // Events whose employee number is not found are skipped and are not
                        // counted as imported.
                        foreach (var importableEvent in eventsToImport.ImportableEvents)
                        {
                            DbEmployee employee;
                            if (eventsToImport.EmployeesByNumber.TryGetValue(importableEvent.EmployeeNumber, out employee))
                            {
                                // FirstOrDefault yields null when no source matches the event's
                                // type and name, and that null is passed to Save as is.
                                DbEventSource eventSource = eventSources
                                    .FirstOrDefault(o => o.Type == importableEvent.SourceType
                                        && o.Identifier == importableEvent.SourceName);
                                (pairs[(DbStandaloneTimeClock)importableEvent.Source]).ImportedEventCount = pairs[(DbStandaloneTimeClock)importableEvent.Source].ImportedEventCount + 1;
                                if (cancellationToken.IsCancellationRequested) return;
                                importableEvent.Save(db.Session, employee, eventSource);
                            }
                        }
                        // Set only after all events are saved, so a cancelled or failed import is
                        // retried at the next due hour.
                        LastSuccessfulImportHour = currentTime;
                        // Commit is set only at the end; every earlier return from this block
                        // leaves it unset.
                        db.Commit = true;
                    }
                }
                // The measured time covers the schedule check, collection and import, but not
                // deletion or logging.
                sw.Stop();
                // Deletion and logging run after the import transaction, even when no device
                // returned events.
                DeleteImported(pairs.Values, cancellationToken);
                Log(pairs.Values, sw.Elapsed, cancellationToken);
            }
            catch (Exception ex)
            {
                FileLogger.Append(ex);
            }
        }
        /// <summary>
        /// Deletes events from a device only when collection fully succeeded, events exist, no
        /// unknown employees were found, the device's record count agrees, and a fresh read matches
        /// the imported events exactly.
        /// </summary>
        private static void DeleteImported(IEnumerable<CollectData> datas, CancellationToken cancellationToken)
        {
            // Only clocks whose device can delete events and that are configured to delete after a
            // service import are considered.
            foreach (var data in datas.Where(
                o => o.TimeClock.Device is IEventsDeleter && o.TimeClock.DeleteAfterImportUsingService))
            {
                var collectEvents = data.GetEventsDeviceOperationResult;
                var deviceEvents = data.DeviceEvents;
                if (collectEvents != null
                    && collectEvents.DeviceResult == DeviceResult.Success
                    && deviceEvents.Count > 0
                    && data.UnknownEmployeeNumbers.Any() == false)
                {
                    // Devices that cannot report information skip the record count check. A failed
                    // information request also lets deletion continue.
                    var informationProvider = data.TimeClock.Device as IInformationProvider;
                    if (informationProvider != null)
                    {
                        if (cancellationToken.IsCancellationRequested) return;
                        var informationResult = informationProvider.GetInformation();
                        if (informationResult.IsSuccess)
                        {
                            // SingleOrDefault throws if the device reports more than one total
                            // record count, and that exception reaches the catch in DoWork.
                            // Example: 120 events collected but 123 records reported means
                            // deletion is skipped for that clock.
                            var recordCount = informationResult.Value.SingleOrDefault(
                                o => o.Kind == InformationKind.AllRecordCount);
                            // A differing record count suggests new punches arrived since
                            // collection, so deletion is skipped to avoid losing them.
                            if (recordCount != null && (int)recordCount.Value != deviceEvents.Count)
                            {
                                continue;
                            }
                        }
                    }
                    if (cancellationToken.IsCancellationRequested) return;
                    // The device is read a second time, and its events are deleted only if this
                    // read matches what was imported.
                    var checkCollect = ((IPCInterfaceable)data.TimeClock.Device).GetEvents();
                    if (checkCollect.DeviceResult == DeviceResult.Success)
                    {
                        if (cancellationToken.IsCancellationRequested) return;
                        // Compares sorted "number<TAB>time" strings so the comparison does not
                        // depend on the order the device returns records in.
                        var collectedDeviceEventsFormat = deviceEvents
                            .Select(o => string.Format("{0}\t{1}", o.EmployeeNumber, o.DateTime))
                            .OrderBy(o => o)
                            .ToArray();
                        if (cancellationToken.IsCancellationRequested) return;
                        // Duplicate punches are kept in both arrays, so two identical records must
                        // appear twice in both reads.
                        var collectedDeviceEventsAfterComparisonFormat = checkCollect.Value
                            .Select(o => string.Format("{0}\t{1}", o.EmployeeNumber, o.DateTime))
                            .OrderBy(o => o)
                            .ToArray();
                        // When the lengths or any entry differ, no deletion result is recorded, so
                        // Log counts that clock as neither a successful nor a failed deletion.
                        if (collectedDeviceEventsFormat.Length == collectedDeviceEventsAfterComparisonFormat.Length)
                        {
                            var equal = true;
                            for (var Index = 0; Index < collectedDeviceEventsFormat.Length; Index++)
                            {
                                if (collectedDeviceEventsFormat[Index] != collectedDeviceEventsAfterComparisonFormat[Index])
                                {
                                    equal = false;
                                    break;
                                }
                            }
                            if (equal)
                            {
                                if (cancellationToken.IsCancellationRequested) return;
                                data.DeleteEventsDeviceOperationResult = ((IEventsDeleter)data.TimeClock.Device).DeleteEvents();
                            }
                        }
                    }
                    else
                    {
                        // A failed re-read is recorded as a deletion failure with the device's
                        // result.
                        data.DeleteEventsDeviceOperationResult = new DeviceOperationResult(checkCollect.DeviceResult);
                    }
                }
            }
        }
        /// <summary>
        /// Writes through its own connection; if it cannot connect, nothing is logged. A
        /// cancellation return leaves Commit unset.
        /// </summary>
        private static void Log(IEnumerable<CollectData> datas, TimeSpan importTime, CancellationToken cancellationToken)
        {
            using (var db = Db.Connect(true, cancellationToken))
            {
                if (db.Connected == false)
                {
                    return;
                }
                var logger = new Logger(db.Session);
                foreach (var data in datas)
                {
                    if (cancellationToken.IsCancellationRequested) return;
                    // Mismatches are logged separately from other collection failures.
                    if (data.GetEventsDeviceOperationResult.DeviceResult == DeviceResult.RecordCountMismatch)
                    {
                        logger.LogSATCCollectRecordCountMismatch(data.TimeClock.Name);
                    }
                    else
                        if (!data.GetEventsDeviceOperationResult.IsSuccess)
                        {
                            logger.LogSATCGetEventsOperationFailed(data.TimeClock.Name, data.GetEventsDeviceOperationResult.DeviceResult.ToString());
                        }
                }
                // Only clocks that attempted or recorded a deletion and did not succeed are logged
                // here.
                foreach (var data in datas.Where(
                    o => o.DeleteEventsDeviceOperationResult != null
                    && o.DeleteEventsDeviceOperationResult.IsSuccess == false))
                {
                    if (cancellationToken.IsCancellationRequested) return;
                    logger.LogSATCDeletionFailed(data.TimeClock.Name, data.DeleteEventsDeviceOperationResult.DeviceResult.ToString());
                }
                // Unknown numbers exist only for clocks that took part in the import step; the
                // others keep the empty default.
                foreach (var data in datas.Where(
                    o => o.UnknownEmployeeNumbers.Any()))
                {
                    if (cancellationToken.IsCancellationRequested) return;
                    logger.LogSATCUnknownEmployeesFound(data.TimeClock.Name, data.UnknownEmployeeNumbers);
                }
                var failCount = datas.Count(o => o.DeleteEventsDeviceOperationResult != null
                    && o.DeleteEventsDeviceOperationResult.Is(DeviceResult.Success) == false);
                // Clocks that were never asked to delete have no result here, so this count relies
                // on Is handling a null result.
                var successCount = datas.Count(o => o.DeleteEventsDeviceOperationResult.Is(DeviceResult.Success));
                // Collection results fall into three counts: success, count mismatch, and any
                // other failure. For example, one clean read, one mismatch and one failed read
                // give 1, 1 and 1.
                var failCollectCount = datas.Count(o => o.GetEventsDeviceOperationResult.Is(DeviceResult.Success) == false
                    && o.GetEventsDeviceOperationResult.Is(DeviceResult.RecordCountMismatch) == false);
                var recordCountMismatch = datas.Count(o => o.GetEventsDeviceOperationResult.Is(DeviceResult.RecordCountMismatch));
                var successCollectCount = datas.Count(o => o.GetEventsDeviceOperationResult.IsSuccess);
                var importedEventCount = datas.Sum(o => o.ImportedEventCount);
                if (cancellationToken.IsCancellationRequested) return;
                logger.LogSATCImportCompleted(importedEventCount, importTime, successCollectCount, failCollectCount,
                    recordCountMismatch, successCount, failCount);
                db.Commit = true;
            }
        }
        /// <summary>
        /// Holds one clock's state across collection, import, deletion and logging.
        /// </summary>
        private class CollectData
        {
            public DeviceOperationResult DeleteEventsDeviceOperationResult { get; set; }
            /// <summary>
            /// Reading this before GetEventsDeviceOperationResult is set throws a
            /// NullReferenceException.
            /// </summary>
            public DeviceEvents DeviceEvents
            {
                get { return GetEventsDeviceOperationResult.Value; }
            }
            public DeviceOperationResult<DeviceEvents> GetEventsDeviceOperationResult { get; set; }
            public int ImportedEventCount { get; set; }
            public DbStandaloneTimeClock TimeClock { get; set; }
            /// <summary>
            /// Defaults to empty, so clocks that never reach the import step count as having no
            /// unknown employees in DeleteImported and Log.
            /// </summary>
            public IEnumerable<int> UnknownEmployeeNumbers { get; set; } = Enumerable.Empty<int>();
        }
    }
}
