/*
 * Rates a report value as good, bad or neutral by comparing it against a fixed test value under
 * one chosen condition. An optional getter can be supplied at construction; it is stored and
 * exposed but plays no part in the rating.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
	public class ReportFieldRater {
		/// <summary>
		/// The bool is boxed as the comparable test value, and no colour step getter is set.
		/// </summary>
		public ReportFieldRater(ReportFieldRatingConditions condition, bool testValue)
			: this(condition, testValue, null) {

		}

		public ReportFieldRater(ReportFieldRatingConditions condition, IComparable testValue,
		                        Func<Report, IComparable> colorStepGetter) {
			Condition = condition;
			TestValue = testValue;
			ColorStepGetter = colorStepGetter;
		}

		public Func<Report, IComparable> ColorStepGetter { get; }
		public ReportFieldRatingConditions Condition { get; }
		public IComparable TestValue { get; }

		/// <summary>
		/// Only an int or TimeSpan zero counts; any other type, such as a double 0.0 or a bool,
		/// gives false.
		/// </summary>
		public bool TestValueIsZero () {
			return TestValue is TimeSpan && (TimeSpan)TestValue == TimeSpan.Zero ||
			       TestValue is int && (int)TestValue == 0;
		}

		public ReportFieldRatings GetRating (IComparable value) {
			// An invalid Rate is rated Neutral before any comparison is made.
			if (value is Rate && !((Rate)value).IsValid)
				return ReportFieldRatings.Neutral;

			// A positive result means the test value is larger, so the value is lesser: with test
			// value 10 and value 5, GoodIfLesser rates Good.
			var compareTo = TestValue.CompareTo (value);

			if (Condition == ReportFieldRatingConditions.GoodIfLesser && compareTo > 0) {
				return ReportFieldRatings.Good;
			} else if (Condition == ReportFieldRatingConditions.GoodIfGreater && compareTo < 0) {
				return ReportFieldRatings.Good;
			} else if (Condition == ReportFieldRatingConditions.BadIfLesser && compareTo > 0) {
				return ReportFieldRatings.Bad;
			} else if (Condition == ReportFieldRatingConditions.BadIfGreater && compareTo < 0) {
				return ReportFieldRatings.Bad;
			} else if (Condition == ReportFieldRatingConditions.BadIfEqual && compareTo == 0) {
				return ReportFieldRatings.Bad;
			} else if (Condition == ReportFieldRatingConditions.GoodIfEqual && compareTo == 0) {
				return ReportFieldRatings.Good;
			} else if (Condition == ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess) {
				if (compareTo < 0)
					return ReportFieldRatings.Good;
				if (compareTo > 0)
					return ReportFieldRatings.Bad;
				return ReportFieldRatings.Neutral;
			}

			// Any condition whose comparison case did not match falls through to Neutral.
			return ReportFieldRatings.Neutral;
		}
	}
}
