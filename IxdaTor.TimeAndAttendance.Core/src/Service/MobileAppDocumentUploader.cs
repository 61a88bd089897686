/*
 * Builds a report document for the mobile app and uploads it, compressed, at configured hours of
 * the day. DoWork throttles itself by minute through LastTryTime, so it can be called often. It
 * then connects without a transaction and stops unless this is branch 0, an upload hour is due,
 * uploads are enabled and today's daily limit has not been reached. Reports for enabled employees,
 * over a window sized by headcount, are serialized to BSON and LZMA-compressed, and the window is
 * halved until the sizes fit. The result is posted with the key value, the reply is logged, and
 * LastSuccessfulUploadHour keeps a served hour from repeating.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using Newtonsoft.Json;
using IxdaTor.TimeAndAttendance.Core.MobileApp;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    /// <summary>
    /// State is held in static fields, so the try and success times are per process and reset when
    /// the service restarts.
    /// </summary>
    public static class MobileAppDocumentUploader
    {
        /// <summary>
        /// Compared against each configured hour mapped onto today; only hours later than it can be
        /// due. For example, with hours 9:00 and 14:00, a reply at 9:05 sets it to 9:05, so 9:00
        /// drops out and nothing is due until 14:00.
        /// </summary>
        private static DateTime LastSuccessfulUploadHour;

        /// <summary>
        /// Holds the interval boundary at or before the last accepted run, not the run minute
        /// itself, so the gap check measures from that boundary.
        /// </summary>
        private static DateTime LastTryTime;

        public static void DoWork(CancellationToken cancellationToken)
        {
            var isDebug = Runtime.IsDebug();
            var tryIntervalMinutes = Runtime.IsDebug() ? 1 : 5;
            // Stays Unknown unless a POST completes; the finally block prints it when
            // Runtime.IsDebug is true.
            ServerResponseCode resultCode = ServerResponseCode.Unknown;

            // Seconds are dropped so repeated calls in the same minute compare equal to
            // LastTryTime.
            var currentTime = DateTime.Now.RemoveSeconds();

            // Subtracting from the initial DateTime.MinValue is guarded; any failure counts as an
            // infinitely long gap.
            var timeSpanFromLastTry =
                Tryer.Try(() => currentTime.Subtract(LastTryTime), TimeSpan.MaxValue);

            // Runs on interval minutes, or once the interval has passed. For example, with a
            // 5-minute interval at 10:07 after a try at 10:05, the gap is 2 minutes, so it skips.
            if (
                currentTime == LastTryTime ||
                currentTime.Minute % tryIntervalMinutes != 0 && timeSpanFromLastTry.TotalMinutes < tryIntervalMinutes
               )
            {
                return;
            }
            else
                LastTryTime = currentTime.AddMinutes((-1 * currentTime.Minute) % tryIntervalMinutes);

            // LastTryTime has just been set to currentTime rounded down to the interval. At 10:13
            // with a 5-minute interval, -13 % 5 is -3, which gives 10:10. A call at 10:14 then
            // sees a gap of 4 and skips, while 10:15 passes as an interval minute. Everything
            // below runs inside a try whose catch logs to file, so DoWork does not throw.
            try
            {
                // Disposing the Db releases the process-wide session lock, even on an early
                // return.
                using (var db = Db.Connect(false, cancellationToken))
                {
                    // Connect returns an unconnected Db on lock timeout, cancellation, a
                    // connection error or a version mismatch; nothing is logged here in that case.
                    if (!db.Connected)
                        return;

                    // Only the installation with branch 0 uploads.
                    if (db.IDBranch != 0)
                        return;

                    // Picks the latest configured hour of today that has passed and is newer than
                    // the last successful upload; MinValue means none is due.
                    var permittedReportUploadHours =
                        db.Session.GetByKey<DbService>(DatabaseFormat.IDSingle)
                          .AutomaticReportsUploadHours
                          .Select(o => currentTime.Date.Add(o.TimeOfDay))
                          .ToArray()
                          .OrderBy(o => o)
                          .Where(o => o > LastSuccessfulUploadHour && o <= currentTime)
                          .LastOrDefault();

                    if (permittedReportUploadHours == DateTime.MinValue)
                        return;

                    DbService dbService = db.Session.GetByKey<DbService>(DatabaseFormat.IDSingle);

                    if (dbService.UploadAutomaticReports == false)
                        return;

                    var tomorrow = currentTime.Date.AddDays(1);
                    var today = currentTime.Date;
                    var todaysLogs = db.Session.GetArray<DbLog>(o => (o.Event == LogEvent.MobileAppDocumentUploadDailyLimitReached ||
                                                                        o.Event == LogEvent.MobileAppDocumentUploadSucceeded) &&
                                                                        o.DateTime >= today &&
                                                                        o.DateTime < tomorrow);

                    // In debug the limit log is ignored and the count check further down is
                    // skipped too, so uploads can repeat.
                    if (!isDebug)
                    {
                        if (todaysLogs.Any(o => o.Event == LogEvent.MobileAppDocumentUploadDailyLimitReached))
                            return;
                    }

                    var logger = new Logger(db.Session);

                    var uploadHours =
                        todaysLogs
                            .Where(o => o.Event == LogEvent.MobileAppDocumentUploadSucceeded)
                            .Select(o => o.DateTime)
                            .ToList();

                    // Each configured hour cancels the nearest successful upload within one
                    // interval of it. Uploads left over count toward the daily limit.
                    foreach (var automaticReportsUploadTime in dbService.AutomaticReportsUploadHours)
                    {
                        // With no uploads left, FirstOrDefault yields DateTime.MinValue, whose
                        // distance from any hour is far above the interval, so nothing is removed.
                        var nearestLog =
                                uploadHours.OrderBy(o => o.Subtract(automaticReportsUploadTime).Duration()).FirstOrDefault();

                        // For example, with a 5-minute interval, a success logged 3 minutes from a
                        // configured hour is removed; one logged 7 minutes away stays and counts
                        // toward the limit.
                        if (automaticReportsUploadTime.Subtract(nearestLog).Duration() < TimeSpan.FromMinutes(tryIntervalMinutes))
                            uploadHours.Remove(nearestLog);
                    }

                    if (cancellationToken.IsCancellationRequested)
                        return;

                    // For example, with 2 configured hours and 3 successes today, 2 of which
                    // matched hours, 1 remains. Since 1 is below 2, the upload goes on.
                    if (!isDebug && uploadHours.Count >= dbService.AutomaticReportsUploadHours.Count())
                    {
                        logger.LogMobileAppDocumentUploadDailyLimitReached();
                        db.Commit = true;
                        return;
                    }

                    if (cancellationToken.IsCancellationRequested)
                        return;

                    // Only employees whose time-clock status is Enabled are reported; an empty
                    // result ends the call after the range is set.
                    var employees = db.Session.GetArray<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Enabled);
                    // The days covered shrink as headcount grows: two months up to 25 employees,
                    // one month up to 50, 14 days up to 100, and 7 days above that.
                    var upperLimit = (today - today.AddMonths(-2)).TotalDays;

                    // The two-month and one-month ranges are counted back by calendar, so their
                    // day counts vary with today's date. For example, on 15 March of a non-leap
                    // year two months gives 59 days.
                    if (employees.Length > 100)
                        upperLimit = 7;
                    else if (employees.Length > 50)
                        upperLimit = 14;
                    else if (employees.Length > 25)
                        upperLimit = (today - today.AddMonths(-1)).TotalDays;


                    if (employees.Length == 0)
                        return;

                    byte[] compressedData;
                    MobileAppDocument mobileAppDocument;
                    // Halves the range until the raw BSON is at most 64 MiB and the compressed
                    // data is at most 256 KiB. Once under 1 day it logs the failure and gives up.
                    while (true)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;

                        today = currentTime.Date;
                        // upperLimit is a double and can become fractional after halving. For
                        // example, 7 becomes 3.5, which gives a from of noon four days back, and
                        // .Date below trims that to midnight of the same day.
                        var from = today.AddDays(upperLimit * -1);

                        var dbSettings = db.Session.GetByKey<DbSettings>(DatabaseFormat.IDSingle);

                        var sorters = new List<string>();

                        for (int i = 1; i <= 5; i++)
                            sorters.Add(dbSettings.SorterName(i));

                        var reports =
                            new ReportCollection(new EmployeesIntervalCriteria(employees, from.Date, currentTime.Date));

                        reports.Generate();

                        mobileAppDocument =
                            new MobileAppDocument(
                                sorters,
                                reports);

                        if (cancellationToken.IsCancellationRequested)
                            return;

                        if (!reports.Any())
                            return;

                        // A readable JSON copy goes to the user's personal folder only when both
                        // the debug and developer flags are set.
                        if (Runtime.IsDebug() && Runtime.IsDeveloper())
                        {
                            var json = mobileAppDocument.ToJSON();

                            Tryer.Try(() =>
                                File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\MobileAppDocument.json", json));
                        }

                        var data = mobileAppDocument.ToBSON();

                        if (cancellationToken.IsCancellationRequested)
                            return;

                        compressedData = Compress(data);

                        if (cancellationToken.IsCancellationRequested)
                            return;

                        // The limits are 67,108,864 bytes of BSON and 262,144 bytes compressed;
                        // exceeding either one triggers a shrink.
                        var isUploadDataInvalidSize = data.Length > ((1024 * 1024) * 64) || compressedData.Length > ((1024 * 1024) / 4);

                        if (isUploadDataInvalidSize)
                        {
                            // Starting from 7 days, the passes try 7, 3.5 and 1.75 days. The next
                            // halving gives 0.875, which is below 1, so at most three documents
                            // are built.
                            upperLimit /= 2;

                            if (upperLimit < 1)
                            {
                                logger.LogMobileAppDocumentUploadInvalidDataSize();
                                db.Commit = true;
                                return;
                            }

                            continue;
                        }

                        break;
                    }

                    string plainAllUsersKString = string.Empty;

                    // The decrypted key is copied into an ordinary string, and GC.Collect follows.
                    using (var allUsersKString = AppCode.GetAllUsersKString())
                        allUsersKString.UseDecryptedSecureString(o => plainAllUsersKString = string.Join(string.Empty, o));

                    GC.Collect();

                    // An empty or null key is logged as an invalid product key, and nothing is
                    // sent.
                    if (plainAllUsersKString.IsEmptyOrNull())
                    {
                        logger.LogMobileAppDocumentUploadInvalidProductKey();
                        db.Commit = true;
                        return;
                    }

                    // Blocks on .Result until the request ends. The compressed bytes go as a file
                    // named by the document GUID, and the key goes as the value K. Any exception
                    // thrown out of the task reaches the catch below.
                    var postResult =
                        new RESTClient(cancellationToken).PostFiles(
                            "document",
                            new KeyValuePair<string, PostFile>[]
                            {
                                new KeyValuePair<string, PostFile>(
                                    "document",
                                    new PostFile
                                    {
                                        Name = mobileAppDocument.GUID.ToString(CultureInfo.InvariantCulture),
                                        Data = compressedData
                                    })
                            },
                            new KeyValuePair<string, object>[]
                            {
                                new KeyValuePair<string, object>(
                                    "K",
                                    plainAllUsersKString)
                            }).Result;

                    resultCode = postResult.Code;

                    // Any reply without an exception, error codes included, moves
                    // LastSuccessfulUploadHour forward, so that slot is not retried.
                    if (postResult.Exception == null)
                        LastSuccessfulUploadHour = currentTime;

                    // Server codes are checked first. Only when none matches is a web exception,
                    // another exception's message or an empty message logged as an error.
                    if (resultCode == ServerResponseCode.DailyLimitReached)
                        logger.LogMobileAppDocumentUploadDailyLimitReached();
                    else if (resultCode == ServerResponseCode.InvalidDataSize)
                        logger.LogMobileAppDocumentUploadInvalidDataSize();
                    else if (resultCode == ServerResponseCode.InvalidProductKey)
                        logger.LogMobileAppDocumentUploadInvalidProductKey();
                    else if (resultCode == ServerResponseCode.InvalidRequest)
                        logger.LogMobileAppDocumentUploadInvalidRequest();
                    else if (resultCode == ServerResponseCode.Success)
                        logger.LogMobileAppDocumentUploadSucceeded();
                    else if (postResult.IsWebException)
                        logger.LogMobileAppDocumentUploadConnectionError();
                    else if (postResult.Exception != null)
                        logger.LogMobileAppDocumentUploadError(postResult.Exception.Message);
                    else
                        logger.LogMobileAppDocumentUploadError(string.Empty);

                    // Commits the log entries written above.
                    db.Commit = true;
                }
            }
            catch (Exception e)
            {
                // Exceptions from Db, report generation or the request are written to the file log
                // and not rethrown.
                FileLogger.Append(e);
            }
            finally
            {
                if (Runtime.IsDebug())
                    Console.WriteLine($"{nameof(MobileAppDocumentUploader)}.{nameof(DoWork)} {nameof(resultCode)}: {resultCode}");
            }
        }

        /// <summary>
        /// Compresses the whole buffer in memory with LZMA at the slowest speed setting and a
        /// medium dictionary.
        /// </summary>
        private static byte[] Compress(byte[] data)
        {
            using (var input = new MemoryStream(data))
            using (var output = new MemoryStream())
            {
                LZMA.Compress(input, output, LzmaSpeed.VerySlow, DictionarySize.Medium, null);

                return output.ToArray();
            }
        }
    }
}
