/*
 * Shared enumerations for the utility layer: the outcome of a licence key check, the reasons a
 * report or a standard field fails validation, and bit flags that describe how a date, time or
 * time span is formatted. The validation enums give several names to one underlying value, so code
 * must compare values rather than names. The flag enum builds its composite formats by OR-ing
 * basic bits.
 */
namespace IxdaTor.Util
{
    using System;

    /// <summary>
    /// The four members take implicit values 0 to 3, so KeyGood is 0 and is the default value of
    /// this type.
    /// </summary>
    public enum PkvLicenceKeyResult
    {
        KeyGood,
        KeyInvalid,
        KeyBlackListed,
        KeyPhoney
    }

    /// <summary>
    /// NoError, NoDayFiltersSelected and NoDataSelected are 0, 1 and 2, so NoError is the default
    /// value.
    /// </summary>
    public enum ReportValidationErrorReason
    {
        NoError,
        NoDayFiltersSelected,
        NoDataSelected,

        // Other names of the same reasons.
        MissingData = NoDayFiltersSelected,
        EmptyDayFilters = NoDayFiltersSelected,
        EmptyDayList = NoDayFiltersSelected,
        MissingFields = NoDataSelected,
        EmptyReport = NoDataSelected
    }

    /// <summary>
    /// Collision is 0 and so is the default value of this type; the aliases below add no new values
    /// beyond 0 to 6.
    /// </summary>
    public enum StandardValidationErrorReason
    {
        Collision,
        InvalidValue,
        NotUnique,
        PasswordMismatch,
        PasswordTooShort,
        ZeroLength,
        RequiresNewInstance,

        // Other names of the same reasons, as validators and forms spell them.
        FieldNameCollusion = NotUnique,
        ConfirmationMismatch = PasswordMismatch,
        ValueDefinitionDoesNotMatch = PasswordMismatch,
        PasswordTooShprt = PasswordTooShort,
        ValueIsTooShort = PasswordTooShort,
        FieldWithInvalidValue = InvalidValue,
        OutOfAllowedRange = InvalidValue,
        ValueFormatIsInvalid = InvalidValue,
        AlreadyExists = NotUnique,
        CanNotRepeatValue = NotUnique,
        DuplicateKeyValues = NotUnique,
        DuplicateValue = NotUnique,
        Duplicated = NotUnique,
        KeyFieldValueNotUnique = NotUnique,
        ObjectIsNotUnique = NotUnique,
        Unique = NotUnique,
        ValueIsNotUnique = NotUnique,
        ControlMustHaveValue = ZeroLength,
        Empty = ZeroLength,
        FieldEmpty = ZeroLength,
        RequiredButMissing = ZeroLength,
        RequiredValidationFailed = ZeroLength,
        RequiredValueIsMissing = ZeroLength,
        ZeroLengthString = ZeroLength
    }

    /// <summary>
    /// Values are powers of two so they can be OR-ed into combinations; a new basic flag needs the
    /// next unused bit, 0x00200000, or it will overlap an existing one.
    /// </summary>
    [Flags]
    public enum TimeFormats
    {
        //first group, all orthogonal
        Sortable = 0x0000001,

        /// <summary>
        /// MX and US are separate bits, so a value can carry both or neither.
        /// </summary>
        MX = 0x0000002,
        US = 0x0000004,

        Long = 0x00000008,
        Medium = 0x00000010,
        Short = 0x0000020,

        /// <summary>
        /// Test for one of these bits with (value &amp; TimeFormats.Date) != 0 or HasFlag, because
        /// composites set several bits at once.
        /// </summary>
        Date = 0x00000040,
        Time = 0x00000080,
        TimeSpan = 0x00000100,

        Hypen = 0x00000200,
        Slash = 0x00000400,
        HoursAndMinutes = 0x00000800,
        HoursAndHundredths = 0x00001000,
        WeekDay = 0x00002000,
        Abbreviated = 0x00004000,
        TimeZone = 0x00008000,
        DateStringPrefix = 0x00010000,
        Number = 0x00020000,
        Hours = 0x00040000,
        Minutes = 0x00080000,
        HoursPrecededByDays = 0x00100000,
        /// <summary>
        /// DayOfWeek is another name for WeekDay, 0x2000, and is not a new bit.
        /// </summary>
        DayOfWeek = WeekDay,

        //nexttable
        LongDateMX = Long | Date | MX,

        /// <summary>
        /// For example, LongDateUS is 0x08 | 0x40 | 0x04 = 0x4C, and ShortDateSlashUS is 0x20 |
        /// 0x40 | 0x400 | 0x04 = 0x464.
        /// </summary>
        LongDateUS = Long | Date | US,
        MediumDate = Medium | Date,

        ShortDateHypenMX = Short | Date | Hypen | MX,
        ShortDateHypenUS = Short | Date | Hypen | US,
        ShortDateSlashMX = Short | Date | Slash | MX,
        ShortDateSlashUS = Short | Date | Slash | US,
        SortableDateHypen = Sortable | Date | Hypen,
        SortableDateSlash = Sortable | Date | Slash,

        LongTime = Long | Time,
        SortableTime = Sortable | Time,

        LongTimeWeekDay = Long | Time | WeekDay,
        SortableTimeWeekDay = Sortable | Time | WeekDay,

        /// <summary>
        /// TimeSpanHoursAndMinutes is 0x100 | 0x800 = 0x900.
        /// </summary>
        TimeSpanHoursAndMinutes = TimeSpan | HoursAndMinutes,
        TimeSpanHoursAndHundredths = TimeSpan | HoursAndHundredths
    }
}
