/*
 * Drives a DigitalPersona fingerprint reader through DPUruNet for capture, enrollment and
 * identification. Open subscribes Reader_Captured and opens the device exclusively. After that,
 * RestartCapture or RestartEnrollment start an asynchronous capture whose result returns through
 * Reader_Captured. Depending on Enrolling, Reader_Captured either collects features toward an
 * enrollment template or reports the image with a serialized feature set via OnMessage. Identify
 * matches such a set against stored templates. GetStatus runs before each capture starts and tries
 * calibrating or reopening the device once each before reporting failure.
 */
using DPUruNet;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [FingerprintReaderModel(FingerprintReaderModel.DigitalPersona, "HID DigitalPersona")]
    public class DigitalPersona : FingerprintReader
    {
        /// <summary>
        /// Deserialized templates are keyed by their Base64 text. Entries are never removed here,
        /// so the cache grows with each distinct template identified against.
        /// </summary>
        private readonly Dictionary<string, Fmd> deserializedFmdsCache = new Dictionary<string, Fmd>();
        /// <summary>
        /// EnrollmentFmds holds the feature sets of the current enrollment, and Enrolling routes
        /// captures to enrollment; CancelEnrollment resets both.
        /// </summary>
        private readonly IList<Fmd> EnrollmentFmds = new List<Fmd>();
        private bool Enrolling;
        private Reader Reader;

        public DigitalPersona(SynchronizationContext synchronizationContext) : base(synchronizationContext) { }

        public override int MaxEnrollmentFeaturesRequired
            => 5;

        /// <summary>
        /// Each device found is wrapped but not opened. If enumerating devices throws, an empty
        /// sequence is returned.
        /// </summary>
        public static IEnumerable<DigitalPersona> GetAvailableReaders(SynchronizationContext synchronizationContext)
        {
            IEnumerable<Reader> readers;
            var fingerprintReaders = new List<DigitalPersona>();

            try { readers = ReaderCollection.GetReaders().Cast<Reader>(); }
            catch { return Enumerable.Empty<DigitalPersona>(); }

            foreach (var reader in readers)
            {
                var fingerprintReader = new DigitalPersona(synchronizationContext) { Reader = reader };
                fingerprintReaders.Add(fingerprintReader);
            }

            return fingerprintReaders.AsEnumerable();
        }

        /// <summary>
        /// Returns true once no DpHostW process remains. It first tries to stop the DpHost service,
        /// waiting up to 5 seconds and ignoring any error. Only if the process still runs is it
        /// killed, followed by a 1-second wait and a final check.
        /// </summary>
        public static bool TryCloseConflictingProcesses()
        {
            Process getDpHostProcess() => Tryer.Try(() => Process.GetProcessesByName("DpHostW").SingleOrDefault(), null);

            var dpHostProcess = getDpHostProcess();
            if (dpHostProcess == null)
                return true;

            try
            {
                using var dpHostService = new ServiceController("DpHost");

                if (dpHostService.Status == ServiceControllerStatus.Running)
                {
                    dpHostService.Stop();
                    dpHostService.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(5));
                }
            }
            catch (Exception) { }

            dpHostProcess = getDpHostProcess();
            if (dpHostProcess == null)
                return true;

            Tryer.Try(dpHostProcess.Kill);
            Thread.Sleep(1000);
            return getDpHostProcess() == null;
        }

        /// <summary>
        /// Capture is cancelled only while the reader reports busy, but the collected enrollment
        /// features are discarded in every case.
        /// </summary>
        public override void CancelEnrollment()
        {
            if (GetStatus() == Constants.ReaderStatuses.DP_STATUS_BUSY)
                Reader.CancelCapture();

            EnrollmentFmds.Clear();
            Enrolling = false;
        }

        /// <summary>
        /// Disposes the device and looks it up again by Id, leaving a fresh unopened Reader, so
        /// Open must run before the next capture. If the device is no longer listed, it throws.
        /// </summary>
        public override void Close()
        {
            Reader.On_Captured -= Reader_Captured;

            var id = Reader.Description.Id;
            Reader.Dispose();

            Reader = ReaderCollection.GetReaders().Cast<Reader>().SingleOrDefault(o => o.Description.Id == id);

            if (Reader == null)
                throw new FingerprintReaderException("Reader not found");
        }

        /// <summary>
        /// Equal only for the same runtime type wrapping a reader with the same Id, which is also
        /// what GetHashCode hashes.
        /// </summary>
        public override bool Equals(FingerprintReader other)
        {
            var digitalPersona = other as DigitalPersona;
            return digitalPersona != null && GetType() == digitalPersona.GetType() && Reader.Description.Id == digitalPersona.Reader.Description.Id;
        }

        public override int GetHashCode()
            => Reader.Description.Id.GetHashCode();

        /// <summary>
        /// fmds is built in templates order, so the first index of the first candidate maps back
        /// through ElementAt. This relies on templates yielding the same order on both
        /// enumerations. A failed comparison or an empty result gives null.
        /// </summary>
        public override FingerprintTemplate Identify(string subject, IEnumerable<FingerprintTemplate> templates)
        {
            if (templates == null)
                throw new ArgumentNullException(nameof(templates));

            var fmds = new List<Fmd>();
            var result = DeserializeFmd(subject);
            int score;

            IdentifyResult identifyResult;

            foreach (var template in templates)
                fmds.Add(GetDeserializedFmd(template.VendorData));

            score = 21474;
            identifyResult = Comparison.Identify(result, 0, fmds, score, 1);

            return identifyResult.ResultCode == Constants.ResultCode.DP_SUCCESS && identifyResult.Indexes.Length > 0
                ? templates.ElementAt(identifyResult.Indexes[0][0])
                : null;
        }

        public override void Open()
        {
            Reader.On_Captured += Reader_Captured;

            var resultCode = Reader.Open(Constants.CapturePriority.DP_PRIORITY_EXCLUSIVE);

            if (resultCode != Constants.ResultCode.DP_SUCCESS)
                throw new FingerprintReaderException(resultCode.ToString());
        }

        /// <summary>
        /// Throws unless the reader is ready, then starts one ANSI capture at the first resolution
        /// the device lists.
        /// </summary>
        public override void RestartCapture()
        {
            StatusReadyOrException();

            var resultCode = Reader.CaptureAsync(Constants.Formats.Fid.ANSI, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, Reader.Capabilities.Resolutions[0]);

            if (resultCode != Constants.ResultCode.DP_SUCCESS)
                throw new FingerprintReaderException(resultCode.ToString());
        }

        /// <summary>
        /// Any partial enrollment is discarded first, so each enrollment starts from zero features.
        /// Enrolling is set only after the capture has started.
        /// </summary>
        public override void RestartEnrollment()
        {
            CancelEnrollment();
            StatusReadyOrException();

            var resultCode = Reader.CaptureAsync(Constants.Formats.Fid.ANSI, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, Reader.Capabilities.Resolutions[0]);

            if (resultCode == Constants.ResultCode.DP_SUCCESS)
            {
                Enrolling = true;
                OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.PlaceAndLiftFingerRequest));
                return;
            }

            throw new FingerprintReaderException(resultCode.ToString());
        }

        public override string ToString() => Reader != null ? $"{Reader.Description.Id.ProductName} {Reader.Description.SerialNumber}" : null;

        /// <summary>
        /// With no Reader, GetStatus reports failure, so CancelEnrollment makes no device call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            CancelEnrollment();
            Reader?.Dispose();
        }

        /// <summary>
        /// Templates travel as Base64 text wrapping the library's XML form; DeserializeFmd reverses
        /// SerializeFmd.
        /// </summary>
        private static Fmd DeserializeFmd(string serializedFmd) => Fmd.DeserializeXml(Base64.DecodeToString(serializedFmd));

        private static string SerializeFmd(Fmd value) => Base64.Encode(Fmd.SerializeXml(value));

        private Bitmap CreateBitmap(byte[] bytes, int width, int height)
        {
            Bitmap result;
            // Each 8-bit gray value becomes three equal RGB bytes, so a 357-pixel row becomes 1071
            // bytes.
            var rgbBytes = new byte[bytes.Length * 3];
            var i = 0;

            for (var j = 0; j < bytes.Length; j++)
            {
                rgbBytes[i * 3] = bytes[j];
                rgbBytes[(i * 3) + 1] = bytes[j];
                rgbBytes[(i * 3) + 2] = bytes[j];
                i++;
            }

            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                var bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

                // Rows are copied one at a time because the bitmap stride is padded to a multiple
                // of 4 bytes (1072 for that row), so one block copy would shift later rows.
                for (var y = 0; y < height; y++)
                {
                    var pointer = new IntPtr(bitmapData.Scan0.ToInt64() + bitmapData.Stride * y);
                    System.Runtime.InteropServices.Marshal.Copy(rgbBytes, y * width * 3, pointer, width * 3);
                }

                bitmap.UnlockBits(bitmapData);
                // After the white border is cropped, readers whose product name contains the word
                // 4000 get the image turned 180 degrees when the first five pixels of the bottom
                // row are white.
                result = bitmap.CropColorBorder(Color.White);

                if (Reader.Description.Id.ProductName.IsMatch(@"\b4000\b")
                    && Enumerable.Range(0, 5).All(o => result.GetPixel(o, result.Height - 1).ToArgb() == Color.White.ToArgb()))
                {
                    result.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
            }

            return result;
        }

        private Fmd GetDeserializedFmd(string vendorData)
        {
            if (!deserializedFmdsCache.TryGetValue(vendorData, out var result))
                result = deserializedFmdsCache[vendorData] = DeserializeFmd(vendorData);

            return result;
        }

        /// <summary>
        /// Only the first view is used; a capture without data or views yields null.
        /// </summary>
        private Bitmap GetImage(CaptureResult captureResult)
        {
            var fiv = captureResult.Data?.Views?.FirstOrDefault();

            if (fiv != null)
                return CreateBitmap(fiv.RawImage, fiv.Width, fiv.Height);

            return null;
        }

        /// <summary>
        /// Each fix is tried at most once per call, so the loop ends. A first NEED_CALIBRATION
        /// calibrates and asks again; a second returns that status. A first DP_INVALID_DEVICE
        /// closes, reopens and asks again; a second one, or a failed reopen, returns
        /// DP_STATUS_FAILURE.
        /// </summary>
        private Constants.ReaderStatuses GetStatus()
        {
            var alreadyTriedToFix = new HashSet<Enum>();
            bool addToAlreadyTriedToFix(Enum value)
            {
                var result = !alreadyTriedToFix.Contains(value);
                alreadyTriedToFix.Add(value);
                return result;
            }

            if (Reader == null)
                return Constants.ReaderStatuses.DP_STATUS_FAILURE;

            while (true)
            {
                var resultCode = Reader.GetStatus();

                if (resultCode == Constants.ResultCode.DP_SUCCESS)
                {
                    switch (Reader.Status.Status)
                    {
                        case Constants.ReaderStatuses.DP_STATUS_NEED_CALIBRATION when addToAlreadyTriedToFix(Constants.ReaderStatuses.DP_STATUS_NEED_CALIBRATION):
                            Reader.Calibrate();
                            break;
                        default:
                            return Reader.Status.Status;
                    }
                }
                else
                {
                    // Any other failing result code ends the loop with a failure status.
                    switch (resultCode)
                    {
                        case Constants.ResultCode.DP_INVALID_DEVICE when addToAlreadyTriedToFix(Constants.ResultCode.DP_INVALID_DEVICE):
                            try
                            {
                                Close();
                                Open();
                            }
                            catch (Exception) { return Constants.ReaderStatuses.DP_STATUS_FAILURE; }
                            break;
                        case Constants.ResultCode.DP_INVALID_DEVICE:
                            return Constants.ReaderStatuses.DP_STATUS_FAILURE;
                        default:
                            return Constants.ReaderStatuses.DP_STATUS_FAILURE;
                    }
                }
            }
        }

        /// <summary>
        /// A capture whose features can't be extracted is ignored and doesn't count. Each success
        /// is reported, then either another touch is requested or, at the fifth, the sets are
        /// combined and the Base64 template or EnrollmentFailed is sent. The list is cleared only
        /// by CancelEnrollment.
        /// </summary>
        private void ProcessEnrollCaptureResult(CaptureResult result)
        {
            var resultCreateFmdFromFid = FeatureExtraction.CreateFmdFromFid(result.Data, Constants.Formats.Fmd.ANSI);

            if (resultCreateFmdFromFid.ResultCode == Constants.ResultCode.DP_SUCCESS)
            {
                OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.EnrollmentFeatureAcquired));
                EnrollmentFmds.Add(resultCreateFmdFromFid.Data);

                if (EnrollmentFmds.Count < MaxEnrollmentFeaturesRequired)
                {
                    OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.LiftAndPlaceFingerRequest));
                }
                else
                {
                    var resultCreateEnrollmentFmd = Enrollment.CreateEnrollmentFmd(Constants.Formats.Fmd.ANSI, EnrollmentFmds);

                    if (resultCreateEnrollmentFmd.ResultCode == Constants.ResultCode.DP_SUCCESS)
                    {
                        OnMessage(new FingerprintReaderMessageEventArgs(SerializeFmd(resultCreateEnrollmentFmd.Data)));
                    }
                    else
                    {
                        OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.EnrollmentFailed));
                    }
                }
            }
        }

        /// <summary>
        /// During enrollment the image is sent before feature processing. Otherwise a single
        /// message carries both the image and the serialized features, and nothing is sent if
        /// extraction fails.
        /// </summary>
        private void Reader_Captured(CaptureResult captureResult)
        {
            if (captureResult.ResultCode == Constants.ResultCode.DP_SUCCESS)
            {
                if (Enrolling)
                {
                    OnMessage(new FingerprintReaderMessageEventArgs(GetImage(captureResult)));
                    ProcessEnrollCaptureResult(captureResult);
                }
                else
                {
                    var commonCaptureResult = captureResult;
                    var resultFmd = FeatureExtraction.CreateFmdFromFid(commonCaptureResult.Data, Constants.Formats.Fmd.ANSI);

                    if (resultFmd.ResultCode == Constants.ResultCode.DP_SUCCESS)
                    {
                        var serializedFmd = SerializeFmd(resultFmd.Data);

                        if (serializedFmd != null)
                            OnMessage(new FingerprintReaderMessageEventArgs(GetImage(captureResult), serializedFmd));
                    }
                }
            }
            else
            {
                OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.Error));
            }
        }

        private void StatusReadyOrException()
        {
            var status = GetStatus();

            if (status != Constants.ReaderStatuses.DP_STATUS_READY)
                throw new FingerprintReaderException(status.ToString());
        }
    }
}
