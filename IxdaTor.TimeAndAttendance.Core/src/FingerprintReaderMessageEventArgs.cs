/*
 * Event arguments that carry one FingerprintReaderMessage. Each constructor builds the message
 * from a code, an image, a template or an image and template, and passes it to the base item.
 * Message reads and writes that same item.
 */
using System;
using System.Drawing;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

	public class FingerprintReaderMessageEventArgs : EventArgs<FingerprintReaderMessage> {
		public FingerprintReaderMessageEventArgs() { }

		public FingerprintReaderMessageEventArgs(FingerprintReaderMessage eventInfo) : base(eventInfo) { }

		public FingerprintReaderMessageEventArgs(FingerprintReaderMessageCode messageType)
			: this(new FingerprintReaderMessage(messageType)) { }

		public FingerprintReaderMessageEventArgs(Bitmap image) : this(new FingerprintReaderMessage(image)) { }

		public FingerprintReaderMessageEventArgs(string template) : this(new FingerprintReaderMessage(template)) { }

		public FingerprintReaderMessageEventArgs(Bitmap image, string template)
			: this(new FingerprintReaderMessage(image, template)) { }

		public FingerprintReaderMessage Message { get => Item; set => Item = value; }
	}
}
