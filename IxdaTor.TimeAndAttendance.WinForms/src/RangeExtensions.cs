/*
 * Extension methods for spreadsheet ranges that derive related ranges (top row, bottom row, whole
 * worksheet row, bounding union) and set border line styles. Every method except Combine accepts a
 * null range and returns null, so calls can be chained without checks. The border setters return
 * the same range for further chaining. All border helpers go through SetBorders, where a null
 * style leaves that side as it is.
 */
using DevExpress.Spreadsheet;
using System;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class RangeExtensions
    {
        public static Range? BottomRow(this Range? me)
        {
            if (me == null)
            {
                return null;
            }
            // The result keeps the same columns on a single row, for example B2:D5 gives B5:D5.
            return me.Worksheet.Range.FromLTRB(me.LeftColumnIndex, me.BottomRowIndex, me.RightColumnIndex, me.BottomRowIndex);
        }

        /// <summary>
        /// Returns the smallest rectangle that covers both ranges, and with a null other the
        /// original range comes back as it is.
        /// </summary>
        public static Range Combine(this Range me, Range? other)
        {
            if (other == null)
            {
                return me;
            }
            // For example, B2:C3 combined with D5:E6 gives B2:E6, which also includes cells that
            // are in neither range.
            return me.Worksheet.Range.FromLTRB(
                Math.Min(me.LeftColumnIndex, other.LeftColumnIndex),
                Math.Min(me.TopRowIndex, other.TopRowIndex),
                Math.Max(me.RightColumnIndex, other.RightColumnIndex),
                Math.Max(me.BottomRowIndex, other.BottomRowIndex));
        }

        public static Range? EntireRow(this Range? me)
        {
            if (me == null)
            {
                return null;
            }
            // Only the top row index is used, so a range over several rows gives the full
            // worksheet row of its first row.
            return me.Worksheet.Rows[me.TopRowIndex];
        }

        public static Range? SetAllBorders(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, borderLineStyle, borderLineStyle, borderLineStyle, borderLineStyle);

        /// <summary>
        /// A side is set only when its style has a value. The parameter order is top, right,
        /// bottom, left.
        /// </summary>
        public static Range? SetBorders(this Range? me, BorderLineStyle? top, BorderLineStyle? right, BorderLineStyle? bottom, BorderLineStyle? left)
        {
            if (me == null)
            {
                return null;
            }
            if (top.HasValue)
            {
                me.Borders.TopBorder.LineStyle = top.Value;
            }
            if (right.HasValue)
            {
                me.Borders.RightBorder.LineStyle = right.Value;
            }
            if (bottom.HasValue)
            {
                me.Borders.BottomBorder.LineStyle = bottom.Value;
            }
            if (left.HasValue)
            {
                me.Borders.LeftBorder.LineStyle = left.Value;
            }
            return me;
        }

        public static Range? SetBottomBorder(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, null, null, borderLineStyle, null);

        public static Range? SetHorizontalBorders(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, borderLineStyle, null, borderLineStyle, null);

        public static Range? SetLeftBorder(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, null, null, null, borderLineStyle);

        public static Range? SetRightBorder(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, null, borderLineStyle, null, null);

        public static Range? SetTopBorder(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, borderLineStyle, null, null, null);

        /// <summary>
        /// Vertical here means the right and left outer edges of the range.
        /// </summary>
        public static Range? SetVerticalBorders(this Range? me, BorderLineStyle borderLineStyle) => SetBorders(me, null, borderLineStyle, null, borderLineStyle);

        public static Range? TopRow(this Range? me)
        {
            if (me == null)
            {
                return null;
            }
            // For example, B2:D5 gives B2:D2.
            return me.Worksheet.Range.FromLTRB(me.LeftColumnIndex, me.TopRowIndex, me.RightColumnIndex, me.TopRowIndex);
        }
    }
}
