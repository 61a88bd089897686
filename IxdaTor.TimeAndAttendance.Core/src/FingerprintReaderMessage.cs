/*
 * Immutable payload for reader events. Its constructors chain to set the code: an image alone
 * means ImageAcquired, an image plus template keeps ImageAcquired, and a template alone means
 * EnrollmentComplete.
 */
using System.Drawing;

namespace IxdaTor.TimeAndAttendance.Core {
	public class FingerprintReaderMessage {
		public FingerprintReaderMessage(FingerprintReaderMessageCode code) {
			Code = code;
		}

		public FingerprintReaderMessage(Bitmap image) : this(FingerprintReaderMessageCode.ImageAcquired) {
			Image = image;
		}

		public FingerprintReaderMessage(Bitmap image, string template) : this(image) {
			Template = template;
		}

		public FingerprintReaderMessage(string template) : this(FingerprintReaderMessageCode.EnrollmentComplete) {
			Template = template;
		}

		public FingerprintReaderMessageCode Code { get; }
		public Bitmap Image { get; }
		public string Template { get; }
	}
}
