#region

using System.Xml.Serialization;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// The XmlEnum attribute sets the text written when a model is serialized, so changing a
    /// member's name does not change stored XML.
    /// </summary>
    public enum Model
    {
        [XmlEnum("3")] MD60 = 3,                                                         // 'Código interno para MD60
        [XmlEnum("4")] EY360 = 4,                                                        // 'Código interno para TCM
        [XmlEnum("6")] NewMD60 = 6,                                                      // 'Código interno para MD60 (Nuevo)
        [XmlEnum("7")] A7 = 7,
        [XmlEnum("8")] A5 = 8,
        [XmlEnum("9")] OC800 = 9,
        [XmlEnum("10")] A6 = 10,
        [XmlEnum("11")] F01 = 11,                                                        // 'Código interno para F-01
        [XmlEnum("12")] F20 = 12,                                                        // 'Código interno para F-20
        /// <summary>
        /// Per its comment, this code stands for F20 and is kept so existing product keys stay
        /// valid.
        /// </summary>
        [XmlEnum("13")] F01Alt = 13,                                                     // 'Pasa a ser F20, utilizado para evitar corrompimiento en producto key
        /// <summary>
        /// Serializes as "14", its own code.
        /// </summary>
        [XmlEnum("14")] F20H = 14,
        [XmlEnum("15")] Unknown1 = 15,
    }
}
