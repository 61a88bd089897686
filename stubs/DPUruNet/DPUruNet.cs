// Stand-in for DPUruNet, the .NET SDK of the DigitalPersona U.are.U fingerprint readers (native Windows SDK, not
// served by any registry). One reader is attached when <IXDATOR_DEVICES_DIR>/DigitalPersona exists; while capturing
// it delivers each image laid there (see Devices.Shared/FingerCaptures.cs) as an 8-bit grey image. Its feature sets
// (Fmd) carry the finger the image stands for, and comparison matches equal fingers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Threading;
using StandIn.Devices;

namespace DPUruNet
{
    public static class Constants
    {
        public enum ResultCode
        {
            DP_SUCCESS = 0,
            DP_NOT_IMPLEMENTED,
            DP_FAILURE,
            DP_NO_DATA,
            DP_MORE_DATA,
            DP_INVALID_PARAMETER,
            DP_INVALID_DEVICE,
            DP_DEVICE_BUSY,
            DP_DEVICE_FAILURE,
            DP_INVALID_FID,
            DP_TOO_SMALL_AREA,
            DP_INVALID_FMD,
            DP_ENROLLMENT_IN_PROGRESS,
            DP_ENROLLMENT_NOT_STARTED,
            DP_ENROLLMENT_NOT_READY,
            DP_ENROLLMENT_INVALID_SET
        }

        public enum ReaderStatuses
        {
            DP_STATUS_READY,
            DP_STATUS_BUSY,
            DP_STATUS_NEED_CALIBRATION,
            DP_STATUS_FAILURE
        }

        public enum CapturePriority
        {
            DP_PRIORITY_COOPERATIVE,
            DP_PRIORITY_EXCLUSIVE
        }

        public enum CaptureProcessing
        {
            DP_IMG_PROC_DEFAULT,
            DP_IMG_PROC_PIV_COMPLIANT
        }

        public static class Formats
        {
            public enum Fid
            {
                ANSI,
                ISO
            }

            public enum Fmd
            {
                ANSI,
                ISO
            }
        }
    }

    public class Fiv
    {
        public byte[] RawImage { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
    }

    public class Fid
    {
        internal string Finger;
        public IEnumerable<Fiv> Views { get; internal set; }
    }

    public class Fmd
    {
        internal string Finger;

        /// <summary>
        /// This stub serializes only the finger name, which DeserializeXml reads back; the SDK
        /// serializes the feature data itself.
        /// </summary>
        public static string SerializeXml(Fmd fmd) => $"<Fmd><Finger>{SecurityElement.Escape(fmd.Finger)}</Finger></Fmd>";

        public static Fmd DeserializeXml(string xml)
        {
            var start = xml.IndexOf("<Finger>", StringComparison.Ordinal);
            var end = xml.IndexOf("</Finger>", StringComparison.Ordinal);
            if (start < 0 || end < start)
                throw new ArgumentException("Not a feature set.", nameof(xml));
            start += "<Finger>".Length;
            return new Fmd { Finger = new SecurityElement("x", xml.Substring(start, end - start)).Text };
        }
    }

    public class DataResult<T>
    {
        public Constants.ResultCode ResultCode { get; internal set; }
        public T Data { get; internal set; }
    }

    public class CaptureResult : DataResult<Fid>
    {
    }

    public class IdentifyResult
    {
        public Constants.ResultCode ResultCode { get; internal set; }
        public int[][] Indexes { get; internal set; }
    }

    public static class FeatureExtraction
    {
        public static DataResult<Fmd> CreateFmdFromFid(Fid fid, Constants.Formats.Fmd format)
            => fid?.Finger == null
                ? new DataResult<Fmd> { ResultCode = Constants.ResultCode.DP_INVALID_FID }
                : new DataResult<Fmd> { ResultCode = Constants.ResultCode.DP_SUCCESS, Data = new Fmd { Finger = fid.Finger } };
    }

    public static class Enrollment
    {
        /// <summary>The samples must all be of one finger.</summary>
        public static DataResult<Fmd> CreateEnrollmentFmd(Constants.Formats.Fmd format, IEnumerable<Fmd> preEnrollmentFmds)
        {
            var fingers = preEnrollmentFmds?.Select(o => o.Finger).Distinct().ToList();
            // Any non-empty set with exactly one distinct finger succeeds here, however few
            // samples it holds, where the SDK answers DP_ENROLLMENT_NOT_READY until it has enough;
            // fingers A, A, B give two distinct values and so DP_ENROLLMENT_INVALID_SET.
            return fingers?.Count == 1
                ? new DataResult<Fmd> { ResultCode = Constants.ResultCode.DP_SUCCESS, Data = new Fmd { Finger = fingers[0] } }
                : new DataResult<Fmd> { ResultCode = Constants.ResultCode.DP_ENROLLMENT_INVALID_SET };
        }
    }

    public static class Comparison
    {
        /// <summary>
        /// The threshold score and the index are ignored in this stub: a candidate is any feature
        /// set of the same finger, given as a one-element array holding its position, up to
        /// candidateCount of them, where the SDK scores templates against the threshold.
        /// </summary>
        public static IdentifyResult Identify(Fmd fmd, int index, IEnumerable<Fmd> fmds, int thresholdScore, int candidateCount)
            => new IdentifyResult
            {
                ResultCode = Constants.ResultCode.DP_SUCCESS,
                Indexes = fmds.Select((o, i) => new { o, i }).Where(o => o.o.Finger == fmd.Finger).Take(candidateCount).Select(o => new[] { o.i }).ToArray()
            };
    }

    public class ReaderCollection : IEnumerable<Reader>
    {
        private readonly List<Reader> readers = new List<Reader>();

        public static ReaderCollection GetReaders()
        {
            var result = new ReaderCollection();
            if (FingerCaptures.IsAttached(Reader.Name))
                result.readers.Add(new Reader());
            return result;
        }

        public IEnumerator<Reader> GetEnumerator() => readers.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Reader : IDisposable
    {
        internal const string Name = "DigitalPersona";

        public delegate void CaptureCallback(CaptureResult result);

        public event CaptureCallback On_Captured;

        private volatile int captureRun;
        private volatile bool capturing;
        private bool opened;

        public class ReaderId
        {
            public string ProductName { get; internal set; }
            public override bool Equals(object obj) => obj is ReaderId other && other.ProductName == ProductName;
            public override int GetHashCode() => ProductName.GetHashCode();
            public static bool operator ==(ReaderId a, ReaderId b) => Equals(a, b);
            public static bool operator !=(ReaderId a, ReaderId b) => !Equals(a, b);
        }

        public class ReaderDescription
        {
            public ReaderId Id { get; } = new ReaderId { ProductName = "Fingerprint reader (stand-in)" };
            public string SerialNumber { get; } = "1";
        }

        public class ReaderCapabilities
        {
            public int[] Resolutions { get; } = { 500 };
        }

        public class ReaderStatus
        {
            public Constants.ReaderStatuses Status { get; internal set; }
        }

        public ReaderDescription Description { get; } = new ReaderDescription();
        public ReaderCapabilities Capabilities { get; } = new ReaderCapabilities();
        public ReaderStatus Status { get; } = new ReaderStatus();

        public Constants.ResultCode Open(Constants.CapturePriority priority)
        {
            // Open ignores the priority and succeeds in this stub even when no reader is attached.
            opened = true;
            return Constants.ResultCode.DP_SUCCESS;
        }

        public Constants.ResultCode GetStatus()
        {
            if (!FingerCaptures.IsAttached(Name))
                return Constants.ResultCode.DP_INVALID_DEVICE;
            Status.Status = capturing ? Constants.ReaderStatuses.DP_STATUS_BUSY : Constants.ReaderStatuses.DP_STATUS_READY;
            return Constants.ResultCode.DP_SUCCESS;
        }

        public Constants.ResultCode Calibrate() => Constants.ResultCode.DP_SUCCESS;

        /// <summary>Captures until CancelCapture, raising On_Captured for each image laid on the reader.</summary>
        public Constants.ResultCode CaptureAsync(Constants.Formats.Fid format, Constants.CaptureProcessing processing, int resolution)
        {
            if (!opened)
                return Constants.ResultCode.DP_INVALID_DEVICE;
            if (capturing)
                return Constants.ResultCode.DP_DEVICE_BUSY;
            capturing = true;
            var run = ++captureRun;
            new Thread(() => Capture(run)) { IsBackground = true, Name = "DPUruNet capture" }.Start();
            return Constants.ResultCode.DP_SUCCESS;
        }

        public Constants.ResultCode CancelCapture()
        {
            capturing = false;
            captureRun++;
            return Constants.ResultCode.DP_SUCCESS;
        }

        public void Dispose()
        {
            CancelCapture();
            opened = false;
        }

        private void Capture(int run)
        {
            while (run == captureRun)
            {
                var capture = FingerCaptures.Take(Name);
                if (capture == null)
                {
                    Thread.Sleep(200);
                    continue;
                }
                CaptureResult result;
                try
                {
                    result = new CaptureResult { ResultCode = Constants.ResultCode.DP_SUCCESS, Data = ToFid(capture) };
                }
                catch (Exception)
                {
                    result = new CaptureResult { ResultCode = Constants.ResultCode.DP_INVALID_FID };
                }
                if (run == captureRun)
                    On_Captured?.Invoke(result);
            }
        }

        private static Fid ToFid(FingerCapture capture)
        {
            using (var bitmap = capture.LoadImage())
            {
                var raw = new byte[bitmap.Width * bitmap.Height];
                for (int y = 0; y < bitmap.Height; y++)
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        var color = bitmap.GetPixel(x, y);
                        // The stub makes the image from a picture file rather than the sensor,
                        // weighting red, green and blue 30/59/11 into one grey byte; a pixel (200,
                        // 100, 50) gives (6000 + 5900 + 550) / 100 = 124.
                        raw[y * bitmap.Width + x] = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    }
                return new Fid { Finger = capture.Finger, Views = new[] { new Fiv { RawImage = raw, Width = bitmap.Width, Height = bitmap.Height } } };
            }
        }
    }
}
