/*
 * Pairs a report field with its flags, which default to ReportFieldFlags.Default, and rejects a
 * null field at construction.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportFieldSettings: ICloneable
    {
        #region Constructors

        public ReportFieldSettings(ReportField field, ReportFieldFlags flags)
        {
            this.Field = field ?? throw new ArgumentNullException(nameof(field));
            this.Flags = flags;
        }

        public ReportFieldSettings(ReportField field):
            this(field, ReportFieldFlags.Default)
        {
        }

        #endregion

        #region Public properties

        public ReportField Field
        {
            get;
            set;
        }

        public ReportFieldFlags Flags
        {
            get;
            set;
        }
        #endregion
        #region Public methods

        public object Clone()
        {
            // Copies the flags value, but the new object refers to the same ReportField instance.
            return new ReportFieldSettings(this.Field, this.Flags);
        }
        public override string ToString()
        {
            // Only the field appears in the text; the flags do not.
            return this.Field.ToString();
        }
        #endregion
    }
}
