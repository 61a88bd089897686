/*
 * Holds one fingerprint template as a reader model, a finger and vendor data, which XML
 * serialization writes as a Template element with three attributes; templates compare by value on
 * all three.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaTor.TimeAndAttendance.Core
{
	[XmlType("Template")]
	public class FingerprintTemplate : IEquatable<FingerprintTemplate>
	{
		
		public FingerprintTemplate()
		{
			// For serialization
		}
		public FingerprintTemplate(FingerprintReaderModel readerModel, Fingers finger, string vendorData)
		{
			ReaderModel = readerModel;
			Finger = finger;
			// Only this constructor rejects null vendor data; the parameterless one and the setter
			// accept it.
			VendorData = vendorData ?? throw new ArgumentNullException(nameof(vendorData));
		}

		[XmlAttribute]
		public Fingers Finger { get; set; }

		[XmlAttribute]
		public FingerprintReaderModel ReaderModel { get; set; }
		[XmlAttribute]
		public string VendorData { get; set; }

		/// <summary>
		/// A null other makes the first comparison false, so other.Finger is never read on null.
		/// </summary>
		public bool Equals(FingerprintTemplate other) => ReaderModel == other?.ReaderModel && Finger == other.Finger && VendorData == other.VendorData;
		public override bool Equals(object obj) => Equals(obj as FingerprintTemplate);
		public override int GetHashCode()
		{
			var hashCode = 230694322;
			hashCode = hashCode * -1521134295 + Finger.GetHashCode();
			hashCode = hashCode * -1521134295 + ReaderModel.GetHashCode();
			// EqualityComparer tolerates a null VendorData.
			hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(VendorData);
			return hashCode;
		}
	}
}
