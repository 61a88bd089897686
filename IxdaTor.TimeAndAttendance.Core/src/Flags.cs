/*
 * Declares the flag and plain enums used for connection state, report day filters, event
 * directions and sources, statuses, log classification, permissions, products and fingers. Many
 * flag members are composites built from shared bits, so a HasFlag test or a mask can match
 * several named values. For example, every terminated connection status also carries the
 * Disconnected bit. Each EventStatuses member is tagged with an EventStatusKind attribute. It says
 * whether a policy or a permission created, altered or deleted the event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	[Flags]
	public enum ConnectionStatuses
	{
		Connected = 1 << 0,
		Disconnected = 1 << 1,

		/// <summary>
		/// Terminated is 6 (bits 1 and 2), so a check for Disconnected is true for Terminated and
		/// for every status below it.
		/// </summary>
		Terminated = (1 << 2) | (1 << 1),
		ConnectionLost = (1 << 3) | (1 << 1),
		/// <summary>
		/// Each termination reason adds its own bit to Terminated. For example, BranchMissing is 16
		/// | 4 | 2 = 22, so it also tests as Terminated and as Disconnected.
		/// </summary>
		ConnectionTerminatedBranchMissing = (1 << 4) | (1 << 2) | (1 << 1),
		ConnectionTerminatedDifferentDatabase = (1 << 5) | (1 << 2) | (1 << 1),
		ConnectionTerminatedIncompatibleVersion = (1 << 6) | (1 << 2) | (1 << 1),
		ConnectionTerminatedLoginFailed = (1 << 7) | (1 << 2) | (1 << 1),
		/// <summary>
		/// ValidationNeeded has the value 2, the same as Disconnected, so the two cannot be told
		/// apart at runtime and Enum.ToString may return either name.
		/// </summary>
		ValidationNeeded = Disconnected
	}

	[Flags]
	public enum DayFilters
	{
		None = 0,
		AbsenceWithoutPermission = 1 << 0,
		AbsenceWithPermission = 1 << 1,
		PenaltyAbsence = 1 << 2,
		DelayAbsence = 1 << 3,
		DelayWithoutPermission = 1 << 4,
		DelayWithPermission = 1 << 5,
		EarlyLeaveWithoutPermission = 1 << 6,
		EarlyLeaveWithPermission = 1 << 7,
		Disabilty = 1 << 8,
		Vacations = 1 << 9,
		AttendanceInNonWorkingDay = 1 << 10,
		EarlyMealStart = 1 << 11,
		LateMealEnd = 1 << 12,
		PositiveBalanceTime = 1 << 13,
		Overtime = 1 << 14,
		NegativeBalanceTime = 1 << 15,
		WorkedEarlyEnterTime = 1 << 16,
		WorkedLateLeaveTime = 1 << 17,
		MealMissing = 1 << 18,
		LeaveMissing = 1 << 19,

		/// <summary>
		/// Int32.MaxValue sets the 31 low bits, so All includes the 20 filters above and every
		/// other bit up to 30.
		/// </summary>
		All = Int32.MaxValue
	}

	public enum DayAttendanceStatus
	{
		/// <summary>
		/// Leading zeros are plain decimal in C#, so 008 is 8, not an octal value. This enum is not
		/// flags, and each status is one number.
		/// </summary>
		Null = 000,
		Absence = 001,
		Attended = 002,
		DisabilityPermission = 003,
		NonWorkingDay = 004,
		PenaltyPermission = 005,
		Rest = 006,
		Unattended = 007,
		VacationPermission = 008
	}

	[Flags]
	public enum EmployeeTimeClockModes
	{
		Software = 1 << 0, //User with some kind of password doing the magic
		Device = 1 << 1, //With a fingerprint in some device
		/// <summary>
		/// SoftwareOrDevice is 3, both mode bits set.
		/// </summary>
		SoftwareOrDevice = Software | Device
	}

	[Flags]
	public enum EmployeeTimeClockStatuses
	{
		Enabled = 1 << 0,
		Disabled = 1 << 1,
		/// <summary>
		/// All is 3, both status bits. The names below share values with Enabled (1) and Disabled
		/// (2), so they add no new values.
		/// </summary>
		All = Enabled | Disabled,
		/// <summary>
		/// Other names the windows and the converter use for the statuses above.
		/// </summary>
		Active = Enabled,
		Accepted = Enabled,
		Inactive = Disabled,
		Rejected = Disabled
	}

	public enum EmployeeValidationErrorReason
	{
		/// <summary>
		/// This is the only reason and has the value 0, so default(EmployeeValidationErrorReason)
		/// equals it.
		/// </summary>
		PayrollEmployeeIdentifierNotUnique = 00,
	}

	[Flags]
	public enum EventDirections
	{
		/// <summary>
		/// Null is 0, and HasFlag(Null) is true for any value, so test for it with equality
		/// instead.
		/// </summary>
		Null = 000,
		Enter = 1 << 0,
		Leave = 1 << 1,
		MealStart = 1 << 2,
		MealEnd = 1 << 3,
		In = 1 << 4,
		Out = 1 << 5,
		Informative = 1 << 6
	}

	[Flags]
	public enum EventFlags
	{
		None = 0,
		Informative = 1 << 0
	}

	[Flags]
	public enum EventSourceTypes
	{
		/// <summary>
		/// Bit 0 is unused, so the lowest source bit is 1 &lt;&lt; 1 = 2.
		/// </summary>
		Null = 0,
		Administrator = 1 << 1,
		Branch = 1 << 2,
		Demo = 1 << 3,
		File = 1 << 4,
		Mobile = 1 << 5,
		PC = 1 << 6,
		Standalone = 1 << 7,
		USB = 1 << 8,
		ExternalSystem = 1 << 9,

		/// <summary>
		/// Composites carry every bit of their parts. PCUSBBranch is 64 | 256 | 4 = 324, so it
		/// tests true for PC, USB and Branch each.
		/// </summary>
		MobileDemo = Mobile | Demo,
		PCBranch = PC | Branch,
		PCUSB = PC | USB,
		PCUSBBranch = PC | USB | Branch,
		StandaloneFile = Standalone | File
	}

	[Flags]
	public enum Fingers
	{
		/// <summary>
		/// A finger is one side bit plus one digit bit. For example, LeftIndex is 1 | 32 = 33.
		/// </summary>
		None = 0,
		Left = 1 << 0,
		Right = 1 << 1,
		Pinky = 1 << 2,
		Ring = 1 << 3,
		Middle = 1 << 4,
		Index = 1 << 5,
		Thumb = 1 << 6,

		LeftPinky = Left | Pinky,
		LeftRing = Left | Ring,
		LeftMiddle = Left | Middle,
		LeftIndex = Left | Index,
		LeftThumb = Left | Thumb,
		RightPinky = Right | Pinky,
		RightRing = Right | Ring,
		RightMiddle = Right | Middle,
		RightIndex = Right | Index,
		RightThumb = Right | Thumb
	}

	public enum CustomReportStatus
	{
		Null = 0,
		Success = 1,
		Error = 2
	}

	[Flags]
	public enum LogApplications
	{
		/// <summary>
		/// These four bits have the same values as the application bits in LogFlags.
		/// </summary>
		Unknown = 1 << 0,
		Administrator = 1 << 1,
		TimeClock = 1 << 2,
		TimeAndAttendanceService = 1 << 3
	}

	[Flags]
	public enum LogErrorLevels
	{
		Null = 0,
		/// <summary>
		/// 1 &lt;&lt; 31 is the Int32 sign bit, so Information is negative. Severity grows as the
		/// bit number falls, down to FatalError at bit 28.
		/// </summary>
		Information = 1 << 31,
		Warning = 1 << 30,
		Error = 1 << 29,
		FatalError = 1 << 28
	}

	public enum LogEvent
	{
		/// <summary>
		/// Plain sequential values starting at 0, not flags.
		/// </summary>
		Null = 0,
		LogError,
		SATCCollectRecordCountMismatch,
		SATCDeletionFailed,
		SATCGetEventsOperationFailed,
		SATCImportCompleted,
		SATCUnknownEmployeesFound,
		SATCServerStartFailed,

		MobileAppDocumentUploadError,
		MobileAppDocumentUploadDailyLimitReached,
		MobileAppDocumentUploadSucceeded,
		MobileAppDocumentUploadInvalidDataSize,
		MobileAppDocumentUploadInvalidProductKey,
		MobileAppDocumentUploadInvalidRequest,
		MobileAppDocumentUploadConnectionError


	}

	[Flags]
	public enum LogFlags
	{
		Null = 0,

		Unknown = 1 << 0,
		Administrator = 1 << 1,
		TimeClock = 1 << 2,
		TimeAndAttendanceService = 1 << 3,

		/// <summary>
		/// ApplicationMask is 15. ANDing a LogFlags value with it keeps only the application bits,
		/// which match LogApplications.
		/// </summary>
		ApplicationMask = Unknown | Administrator | TimeClock | TimeAndAttendanceService,

		Information = 1 << 31,
		Warning = 1 << 30,
		Error = 1 << 29,
		FatalError = 1 << 28,

		/// <summary>
		/// ErrorLevelMask covers bits 28 to 31, the same values as LogErrorLevels. It is negative
		/// because bit 31 is set.
		/// </summary>
		ErrorLevelMask = Information | Warning | Error | FatalError
	}

	[Flags]
	public enum PermissionTypes
	{
		Delay = 1 << 0,
		EarlyLeave = 1 << 1,
		Absence = 1 << 2,
		Penalty = 1 << 3,
		Vacation = 1 << 4,
		DisabilityLeave = 1 << 5,
		/// <summary>
		/// DelayAndEarlyLeave is 3: Delay plus EarlyLeave.
		/// </summary>
		DelayAndEarlyLeave = Delay | EarlyLeave
	}

	[Flags]
	public enum PersistentObjectCloneFlags
	{
		/// <summary>
		/// Simple is 0, meaning no option bits. AllButDelayed below is 2 | 4 | 8 = 14.
		/// </summary>
		Simple = 0,
		Delayed = 1 << 0,
		Key = 1 << 1,
		PersistentObject = 1 << 2,
		Unique = 1 << 3,
		AllButDelayed = Key | PersistentObject | Unique
	}

	[Flags]
	public enum ProductIds
	{
		Null = 0,
		TIPOWER = 1 << 0,
		TimeOffice = 1 << 1,
		ZalleRex = 1 << 2,
		TIMEMAX = 1 << 3,
		UNLOCK = 1 << 4,

		/// <summary>
		/// Each tier lists the products that have at least those features, so a smaller tier holds
		/// more products; AllFeatures is ZalleRex alone.
		/// </summary>
		MinimalFeatures = TIPOWER | TimeOffice | ZalleRex | TIMEMAX | UNLOCK,
		/// <summary>
		/// MediumFeatures is 30, every product bit except TIPOWER, and AdvancedFeatures is 6. A
		/// product ANDed with a tier is nonzero only when that product is in the tier.
		/// </summary>
		MediumFeatures = TimeOffice | ZalleRex | TIMEMAX | UNLOCK,
		AdvancedFeatures = TimeOffice | ZalleRex,
		AllFeatures = ZalleRex,

		/// <summary>
		/// Other names the windows use for the products above.
		/// </summary>
		AccountingSafetyBox = TIPOWER,
		VistaTimeOffice = TimeOffice,
		VistaZalleRex = ZalleRex,
		VistaTimeMax = TIMEMAX,
		VistaUnlock = UNLOCK
	}

	[Flags]
	public enum EventStatuses
	{
		/// <summary>
		/// Each member's attribute pairs a cause (Policy or Permission) with an action (Created,
		/// Altered or Deleted). Each status is its own bit, so one value can hold several causes.
		/// </summary>
		[EventStatusKind(EventStatusKind.Null)]
		Null = 0,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseDelayFixIfInTolerancePolicy = 1 << 0,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseDelayFixPolicy = 1 << 1,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseEarlyEnterFixPolicy = 1 << 2,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseEarlyEnterPreserveOnlyIfBeforeCertainTimePolicy = 1 << 3,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseEarlyLeaveFixPolicy = 1 << 4,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseExtendShortMealPolicy = 1 << 5,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseLateLeaveFixPolicy = 1 << 6,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Altered)]
		AlteredBecauseLateLeavePreserveOnlyIfAfterCertainTimePolicy = 1 << 7,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Altered)]
		AlteredBecauseDelayFixPermission = 1 << 8,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Altered)]
		AlteredBecauseEarlyLeaveFixPermission = 1 << 9,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Deleted)]
		DeletedBecauseConvertDelayInAbsencePolicy = 1 << 10,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Deleted)]
		DeletedBecauseConvertDelaysInAbsencePolicy = 1 << 11,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Deleted)]
		DeletedBecauseAttendanceInDayShouldNotWorkDeletePolicy = 1 << 12,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Deleted)]
		DeletedBecauseDeleteExtraEventsPolicy = 1 << 13,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Deleted)]
		DeletedBecauseDisabilityLeavePermission = 1 << 14,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Deleted)]
		DeletedBecauseVacationPermission = 1 << 15,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Deleted)]
		DeletedBecausePenaltyPermission = 1 << 16,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Created)]
		CreatedBecauseFillAttendancePolicy = 1 << 17,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Created)]
		CreatedBecauseRegisterUnregisteredLeavePolicy = 1 << 18,

		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Created)]
		CreatedBecauseRegisterUnregisteredMealPolicy = 1 << 19,

		[EventStatusKind(EventStatusKind.Permission | EventStatusKind.Created)]
		CreatedBecauseFillAttendancePermission = 1 << 20,

		/// <summary>
		/// Statuses use bits 0 to 21, which makes 22 members besides Null.
		/// </summary>
		[EventStatusKind(EventStatusKind.Policy | EventStatusKind.Deleted)]
		DeletedBecauseDeleteEventsFromUnknownPlacesPolicy = 1 << 21

	}

	[Flags]
	public enum EventStatusKind
	{
		Null = 0,
		/// <summary>
		/// Policy and Permission name the cause, and Created, Altered and Deleted name the change.
		/// Every non-Null EventStatuses member uses exactly one of each group.
		/// </summary>
		Policy = 1 << 0,
		Permission = 1 << 1,
		Created = 1 << 2,
		Altered = 1 << 3,
		Deleted = 1 << 4,
		/// <summary>
		/// An event as it came in: no policy or permission touched it.
		/// </summary>
		In = Null
	}

	public enum ReportDayFiltersMode
	{
		/// <summary>
		/// ExcludeAll is 0, so it is this enum's default value.
		/// </summary>
		ExcludeAll = 0,
		IncludeSome = 1,
		IncludeAll = 2
	}

	[Flags]
	public enum ReportFieldFlags
	{
		/// <summary>
		/// Default is 0, meaning no options. Chart and ExtendedWidth can be combined into 3.
		/// </summary>
		Default = 0,
		Chart = 1 << 0,
		ExtendedWidth = 1 << 1
	}
}
