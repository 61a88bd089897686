using System;
using IxdaTor.Util;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxdaTor.TimeAndAttendance.Core
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum AbsencePolicy : Int32
	{
		Null = 0,
		Absence,
		NegativeBalanceTime,
		FillAttendance,
		Ignore,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		Normal = Absence,
		Envelope = NegativeBalanceTime,
		CheckBoth = FillAttendance
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum AppType : Int32
	{
		Administrator,
		TimeClock
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum AttendanceInDayShouldNotWorkPolicy : Int32
	{
		/// <summary>
		/// Starts at 1, so a stored 0 matches no member.
		/// </summary>
		BalanceTime = 1,
		Overtime,
		Delete,
		Ignore,
		FutureTimeCompensation = BalanceTime,
		None = Ignore,
		Appreciate = BalanceTime,
		Extra = Overtime
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum BloodType : Int32
	{
		Unspecified,

		[Description("A-")]
		ANegative,

		[Description("A+")]
		APositive,

		[Description("AB-")]
		ABNegative,

		[Description("AB+")]
		ABPositive,

		[Description("B-")]
		BNegative,

		[Description("B+")]
		BPositive,

		[Description("O-")]
		ONegative,

		[Description("O+")]
		OPositive
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum BodyType : Int32
	{
		Unspecified,
		Ectomorph,
		Mesomorph,
		Endomorph
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum DelayPolicy : Int32
	{
		Delay = 1,
		Fix,
		IgnoreDelay,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		Normal = Delay,
		FixEnter = Fix,
		Ignore = IgnoreDelay
	}

	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short")]
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum DictionarySize : Int32
	{
		/// <summary>
		/// Sizes in bytes: VerySmall is 64 KiB, Small 1 MiB, VeryLarge 64 MiB.
		/// </summary>
		VerySmall = 1 << 16,
		Small = 1 << 20,
		Medium = 1 << 22,
		Large = 1 << 23,
		Larger = 1 << 24,
		VeryLarge = 1 << 26
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum EarlyEnterPolicy : Int32
	{
		Preserve = 1,
		PreserveOnlyIfBeforeCertainTime,
		Fix,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		Normal = Preserve,
		PreserveSignificant = PreserveOnlyIfBeforeCertainTime,
		Ignore = Fix
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum EarlyLeavePolicy
	{
		EarlyLeave = 1,
		Fix,
		Ignore,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		Normal = EarlyLeave,
		FixLeave = Fix
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "Undo this definitively as this attribute does not work anymore.")]
	public enum FingerprintReaderMessageCode
	{
		Error = 0,
		EnrollmentComplete = 1,
		EnrollmentFailed = 2,
		EnrollmentFeatureAcquired = 3,
		ImageAcquired = 4,
		LiftAndPlaceFingerRequest = 5,
		LiftFingerRequest = 6,
		PlaceAndLiftFingerRequest = 7
	}

	public enum FingerprintReaderModel : int
	{
		/// <summary>
		/// XML stores these as the numbers "1" and "2", not the names; BR8223 takes the value 2.
		/// </summary>
		[XmlEnum("1")]
		DigitalPersona = 1,

		[XmlEnum("2")]
		BR8223
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum Gender : Int32
	{
		Unspecified,
		Male,
		Female
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum LateLeavePolicy
	{
		Preserve = 1,
		PreserveOnlyIfAfterCertainTime,
		Fix,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		Normal = Preserve,
		PreserveSignificant = PreserveOnlyIfAfterCertainTime
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum LzmaSpeed
	{
		/// <summary>
		/// Fastest is 5, while the rest are powers of two from 8 to 128.
		/// </summary>
		Fastest = 5,
		VeryFast = 1 << 3,
		Fast = 1 << 4,
		Medium = 1 << 5,
		Slow = 1 << 6,
		VerySlow = 1 << 7
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum OvertimeCategorization
	{
		None = 1,
		TwoAndThreeDaily,
		TwoAndThreeWeekly,
		/// <summary>
		/// Other names the policy editor uses for the values above.
		/// </summary>
		General = None,
		Single = None,
		DailyDoubleTriple = TwoAndThreeDaily,
		WeeklyDoubleTriple = TwoAndThreeWeekly
	}

	[Flags]
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PermissionAbsenceActions : Int32
	{
		/// <summary>
		/// Flags, so actions can be combined, unlike the other permission actions, which start at
		/// 1.
		/// </summary>
		InformOnly = 1 << 0,
		FillAttendance = 1 << 1,
		Ignore = 1 << 2,
		/// <summary>
		/// Other names the permission editor uses for the values above.
		/// </summary>
		SoloInformar = InformOnly,
		RegistrarAsistenciaAutomaticamente = FillAttendance,
		IgnorarFaltaYTiempoEnContra = Ignore
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PermissionDelayAction : Int32
	{
		InformOnly = 1,
		Fix,
		NoDelay,
		/// <summary>
		/// Other names the permission editor uses for the values above.
		/// </summary>
		SoloInformar = InformOnly,
		AsignarHoraDeEntradaDefinidaEnElHorario = Fix,
		IgnorarRetardo = NoDelay
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PermissionDisabilityLeaveAction : Int32
	{
		/// <summary>
		/// Starts at 1, so a stored 0 matches no action.
		/// </summary>
		ApplyOnlyIfNotAttended = 1,
		RemoveAttendance,
		/// <summary>
		/// Other names the permission editor uses for the values above.
		/// </summary>
		AplicarPermisoSolamenteSiNoHayAsistencia = ApplyOnlyIfNotAttended,
		RemoverAsistenciaSiLaHayYAplicarPermiso = RemoveAttendance
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PermissionEarlyLeaveAction : Int32
	{
		InformOnly = 1,
		Fix,
		NoEarlyLeave,
		/// <summary>
		/// Other names the permission editor uses for the values above.
		/// </summary>
		SoloInformar = InformOnly,
		AsignarHoraDeSalidaDefinidaEnElHorario = Fix,
		IgnorarSalidaAntesDeTiempo = NoEarlyLeave
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PermissionVacationAction : Int32
	{
		ApplyOnlyIfNotAttended = 1,
		RemoveAttendanceAndApply,
		/// <summary>
		/// Other names the permission editor uses for the values above.
		/// </summary>
		AplicarPermisoSolamenteSiNoHayAsistencia = ApplyOnlyIfNotAttended,
		RemoverAsistenciaSiLaHayYAplicarPermiso = RemoveAttendanceAndApply
	}

	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "¿")]
	public enum PositiveBalanceTimePolicy
	{
		BalanceTime = 1,
		Overtime,
		Ignore,
		FutureTimeCompensation = BalanceTime,
		None = Ignore,
		Appreciate = BalanceTime,
		Extra = Overtime
	}
}
