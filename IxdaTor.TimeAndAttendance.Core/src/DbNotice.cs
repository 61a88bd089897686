/*
 * Persists a notice as an RTF document of any length plus a margin. New records start from the
 * DefatultRtfText document and a margin of 20.
 */
using System.ComponentModel;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Notice")]
    public class DbNotice : PersistentObject
    {
        /// <summary>
        /// Attribute arguments must be constants, so the default document and margin are declared
        /// const to feed the DefaultValue attributes below.
        /// </summary>
        public const string DefatultRtfText = @"{\rtf1\deff0{\fonttbl{\f0 Calibri;}}{\colortbl ;\red0\green0\blue255 ;}{\*\defchp \fs22}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\tscellpaddfl3\tscellpaddl108\tscellpaddfb3\tscellpaddfr3\tscellpaddr108\tscellpaddft3\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}{\*\listoverridetable}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql\fs56\par}";
        public const int DefaultMargin = 20;


        public DbNotice(Session session)
            : base(session)
        {
        }

        [DefaultValue(DefaultMargin)]
        public int Margin
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Unlimited size removes the length cap that Size puts on the other string fields, so a
        /// document of any length fits.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [DefaultValue(DefatultRtfText)]
        public string RtfText
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }
    }
}
