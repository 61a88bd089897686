/*
 * Holds one piece of device information: its kind, an untyped value and a secret flag. The
 * two-argument constructor sets the flag to false.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC {
    public class DeviceInformationItem {
        public InformationKind Kind { get; }
        public bool Secret { get; }
        public object Value { get; }
        public DeviceInformationItem(InformationKind informationKind, object value) : this(informationKind, value, false) { }
        public DeviceInformationItem(InformationKind deviceInformationType, object value, bool secret) {
            Kind = deviceInformationType;
            Value = value;
            Secret = secret;
        }
    }
}
