/*
 * Wraps a USB fingerprint reader reached through a COM component. It finds the device, opens and
 * closes the link and its LED, and runs capture, enrollment and identification by polling the
 * device. GetAvailableReaders probes with a temporary Host and returns at most one instance
 * holding the reader object. Open must connect before the capture and enrollment loops do
 * anything, and those loops end when Close sets Opened to false. Results reach listeners through
 * OnMessage as FingerprintReaderMessageEventArgs: images, feature-acquired notices, failures and
 * the merged enrollment template.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using FPREADERLib;
using BR8223Wrapper;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

	[FingerprintReaderModel(FingerprintReaderModel.BR8223, "Biopod 2")]
	public class BR8223 : FingerprintReader {
		/// <summary>
		/// Set only by GetAvailableReaders; it serves as the display text and the hash code.
		/// </summary>
		string Name;
		/// <summary>
		/// True while the USB link opened by Open is up; every polling loop checks it so that Close
		/// stops them.
		/// </summary>
		bool Opened;
		Fpreader Reader;

		public BR8223(SynchronizationContext synchronizationContext) : base(synchronizationContext) { }
		
		/// <summary>
		/// Enrollment takes three touches, and RestartEnrollment stores them in template slots 0 to
		/// 2.
		/// </summary>
		public override int MaxEnrollmentFeaturesRequired => 3;

		/// <summary>
		/// Keeps the data up to and including the first occurrence of a fixed marker and drops
		/// anything after it. For example, if the marker starts at index 40, the result is the
		/// first 40 characters plus the marker. Returns false, leaving the data unchanged, when the
		/// data is null, has no marker, or begins with the marker (index 0).
		/// </summary>
		public static bool CreateValidEnrollData(ref string enrollData) {
			int i = enrollData?.IndexOf("ZZkX^^]\\", StringComparison.Ordinal) ?? -1;
			if (i>0) {
				enrollData = enrollData.Substring(0, i+"ZZkX^^]\\".Length); }
			return i>0;
		}

		public static IEnumerable<BR8223> GetAvailableReaders(SynchronizationContext synchronizationContext) {
			var readers = Enumerable.Empty<BR8223>();
			
			Host host = new Host();
			var reader = host.Reader as Fpreader;
			if (reader!=null) {
				// Drops any earlier link first, so ConnectUsb starts from a disconnected device.
				reader.DisConnectUsb();
				if (reader.ConnectUsb()) {
					int modelNumber = 0;
					string version = null;

					if (reader.GetVersion(ref modelNumber, ref version)) {
						// Combines the model display name, read from the class attribute, with the
						// version the device reports.
						string name = $"{((FingerprintReaderModelInfo)FingerprintReaderModel.BR8223).Name} - {version}";
						// The instance keeps this reader object even though the link is dropped
						// below; Open reconnects later.
						readers = new[] {
							new BR8223(synchronizationContext) { Reader = reader, Name = name } }.AsEnumerable();
					}
				}
			}

			// Disconnect
			if (reader!=null)
				reader.DisConnectUsb();
			// Finalize the object of the host class in order not to leave
			// the host file opened.
			if (Marshal.IsComObject(host)) Marshal.ReleaseComObject(host);
			host = null;

			return readers;
		}

		public override void CancelEnrollment() => Close();

		/// <summary>
		/// Acts only when open: it disconnects, turns the LED off and clears Opened, which ends any
		/// running wait loop.
		/// </summary>
		public override void Close() {
			if (Opened) {
				Reader.DisConnectUsb();
				Reader.OnoffLED(0);
				Opened = false;
			}
		}

		/// <summary>
		/// Equality is by reference, while the hash code comes from Name.
		/// </summary>
		public override bool Equals(FingerprintReader other) => ReferenceEquals(this, other);
		public override int GetHashCode() => Name.GetHashCode();

		/// <summary>
		/// Checks each template in order against the finger on the device and returns the first
		/// match. Returns null when nothing matches or templates is null. VendorData is copied to a
		/// local because the call takes it by ref.
		/// </summary>
		public override FingerprintTemplate Identify(string subject, IEnumerable<FingerprintTemplate> templates) {
			foreach (FingerprintTemplate template in templates??Enumerable.Empty<FingerprintTemplate>()) {
				string vendorData = template.VendorData;
				if (Reader.VerifyFingerWithstring(ref vendorData)) {
					return template; }
			}
			return null;
		}

		/// <summary>
		/// Probes registration by creating a Host. If that fails, registers both files from the
		/// Include folder and then checks again.
		/// </summary>
		public override bool InstallComponents() {
			object createCOMObject() => new Host();

			if (COM.IsRegistered(createCOMObject))
				return true;
			COM.RegSvr32(new[] {
				Dir.GetFullPathInAppFolder(@"Include").Append("Fpreader.ocx"),
				Dir.GetFullPathInAppFolder(@"Include").Append("BR8223Wrapper.dll") });
			return COM.IsRegistered(createCOMObject);
		}

		/// <summary>
		/// Connects only when not already open; the LED is turned on only after a successful
		/// connection.
		/// </summary>
		public override void Open() {
			if (!Opened)
				Opened = Reader.ConnectUsb();
			if (Opened)
				Reader.OnoffLED(1);
		}

		/// <summary>
		/// Reconnects, then polls every 500 ms until closed. On each touch it reads the image and a
		/// template into slot 0, and raises the image only when the template was acquired. It then
		/// waits for the finger to lift, so one touch is not handled twice.
		/// </summary>
		public async override void RestartCapture() {
			Close();
			Open();
			while (Opened) {
				var fingerDetected = Reader.DetectFinger();
				if (fingerDetected) {
					var image = GetImage();
					var templateAcquired = Reader.GetTemplet(0);
					if (templateAcquired)
						OnMessage(new FingerprintReaderMessageEventArgs(image, null));
					await WaitForFingerRemovalAsync().ConfigureAwait(true);
				} else {
					await Task.Delay(500).ConfigureAwait(true);
				}
			}
		}

		/// <summary>
		/// A touch not seen within 20 seconds raises no message, and the loop moves on to the next
		/// index.
		/// </summary>
		public async override void RestartEnrollment() {
			OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.PlaceAndLiftFingerRequest));
			for (int i = 0; i<MaxEnrollmentFeaturesRequired; i++) {
				bool fingerDetected = await WaitForFingerprintAsync(TimeSpan.FromSeconds(20)).ConfigureAwait(true);
				if (fingerDetected) {
					var image = GetImage();
					OnMessage(new FingerprintReaderMessageEventArgs(image));
					// Sample i goes into device slot i; a failure ends enrollment.
					if (Reader.GetTemplet(i)) {
						OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.EnrollmentFeatureAcquired)); }
					else {
						OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.EnrollmentFailed));
						break; }
					// After the last slot is filled, the device merges the slots into a single
					// string that is raised as the finished template.
					if (i+1==MaxEnrollmentFeaturesRequired) {
						if (GetMergeCharWithSting(out string enrollData))
							OnMessage(new FingerprintReaderMessageEventArgs(enrollData));
						else
							OnMessage(new FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode.EnrollmentFailed));
					} else {
						await WaitForFingerRemovalAsync().ConfigureAwait(true);
						// A null image tells listeners to clear the shown print before the next
						// touch.
						OnMessage(new FingerprintReaderMessageEventArgs(default(Bitmap)));
					}
				}
			}
		}

		public override string ToString() => Name;

		/// <summary>
		/// The device writes a bitmap to a temp file. The bitmap is copied into memory so the file
		/// can be released and deleted. Returns null when the device reports a failure.
		/// </summary>
		Bitmap GetImage() {
			Bitmap image = null;
			string imagePath = Path.GetTempFileName()+(Runtime.IsDebug()?".bmp":string.Empty);
			if (Reader.GetImage(imagePath)) {
				Tryer.Try(()
					=> {
						using (Bitmap originalImage = new Bitmap(imagePath))
							image = new Bitmap(originalImage); });
				Tryer.Try(() => File.Delete(imagePath));
			}
			return image;
		}

		/// <summary>
		/// Merges the stored slots, then trims the result at the marker; both steps must succeed.
		/// </summary>
		bool GetMergeCharWithSting(out string enrollData) {
			enrollData = string.Empty;
			return Reader.GetMergeCharWithstring(ref enrollData)&&CreateValidEnrollData(ref enrollData);
		}

		/// <summary>
		/// Polls every 100 ms until a finger appears, the timeout passes or the reader is closed.
		/// </summary>
		async Task<bool> WaitForFingerprintAsync(TimeSpan timeout) {
			bool fingerDetected = false;
			Stopwatch chronometer = Stopwatch.StartNew();
			while (!fingerDetected && chronometer.Elapsed<timeout && Opened) {
				fingerDetected = Reader.DetectFinger();
				if (!fingerDetected)
					await Task.Delay(100).ConfigureAwait(true);
			}
			return fingerDetected;
		}

		/// <summary>
		/// Polls at least once, then repeats every 100 ms while the finger stays on an open reader.
		/// </summary>
		async Task WaitForFingerRemovalAsync() {
			bool fingerDetected;
			do {
				fingerDetected = Reader.DetectFinger();
				if (fingerDetected)
					await Task.Delay(100).ConfigureAwait(true);
			} while (Opened&&fingerDetected);
		}
	}
}
