/*
 * Maps the User table through XPO. It holds login data, a set of UserPermissions values keyed by
 * the entity type they govern, rules that limit which employees the user may see, and the last
 * report ID the user used per table. For administrators the getters override what is stored: every
 * permission reads All, AllowedEmployees reads All and each specific-only flag reads false. Fix
 * brings the stored values into a consistent state, and ValidateFields records errors for bad
 * names, mismatched passwords, an empty permission set or a Specific rule with no limit turned on.
 * The sorter slots 1 to 5 are reached by building property names at run time and going through
 * member reflection.
 */
using System.Linq;
using System.Collections.Generic;
using DevExpress.Xpo;
using System;
using IxdaTor.Util;
using System.Reflection;
using System.Xml.Serialization;
using System.Globalization;

namespace IxdaTor.TimeAndAttendance.Core {

	[Persistent("User")]
	public class DbUser : PersistentObject {

		public DbUser(Session session) : base(session) {
			// New objects start with an empty list, so SetLastReportId can Add to it without a
			// null check.
			LastReports = new List<LastReport>();
		}

		[Persistent("IDAllowedBranch")]
		public DbBranch AllowedBranch {
			get { return GetField<DbBranch>(); }
			set { SetField(value); }
		}
		[Persistent("IDAllowedCompany")]
		public DbCompany AllowedCompany {
			get { return GetField<DbCompany>(); }
			set { SetField(value); }
		}
		public UserAllowedEmployee AllowedEmployees {
			// An administrator always reads All here, whatever value is stored.
			get { return !IsAdministrator ? GetField<UserAllowedEmployee>() : UserAllowedEmployee.All; }
			set { SetField(value); }
		}
		[Persistent("IDAllowedSorter1")]
		public DbSorter AllowedSorter1 {
			get { return GetField<DbSorter>(); }
			set { SetField(value); }
		}
		[Persistent("IDAllowedSorter2")]
		public DbSorter AllowedSorter2 {
			get { return GetField<DbSorter>(); }
			set { SetField(value); }
		}
		[Persistent("IDAllowedSorter3")]
		public DbSorter AllowedSorter3 {
			get { return GetField<DbSorter>(); }
			set { SetField(value); }
		}
		[Persistent("IDAllowedSorter4")]
		public DbSorter AllowedSorter4 {
			get { return GetField<DbSorter>(); }
			set { SetField(value); }
		}
		[Persistent("IDAllowedSorter5")]
		public DbSorter AllowedSorter5 {
			get { return GetField<DbSorter>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificBranchOnly {
			// Reads false for administrators, so no branch limit applies to them. The other
			// specific-only flags below follow the same rule.
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificCompanyOnly {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificSorter1Only {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificSorter2Only {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificSorter3Only {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificSorter4Only {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		public bool AllowSpecificSorter5Only {
			get { return !IsAdministrator && GetField<bool>(); }
			set { SetField(value); }
		}
		[RelatedType(typeof(DbBranch))]
		public UserPermissions BranchPermissions {
			// Goes through GetPermissionField, so an administrator reads All while the stored
			// value stays unchanged.
			get { return GetPermissionField("BranchPermissions"); }
			set { this.SetField("BranchPermissions", value); }
		}

		[RelatedType(typeof(DbCompany))]
		public UserPermissions CompanyPermissions {
			get { return GetPermissionField("CompanyPermissions"); }
			set { this.SetField("CompanyPermissions", value); }
		}
		[MaxLength(20), NonPersistent, Secure]
		public string ConfirmPassword { get; set; }
		[Size(100)]
		public string Description {
			get { return GetField<string>(); }
			set { SetField(value); }
		}
		public UserPermissions DirectQueryPermissions {
			get { return GetPermissionField("DirectQueryPermissions"); }
			set { this.SetField("DirectQueryPermissions", value); }
		}

		[Size(100)]
		public string DisplayDescription {
			get { return IsAdministrator ? Local.GetString("Administrador del sistema, puede realizar cualquier tarea de consulta o edición") : Description; }
		}

		[Size(30)]
		public string DisplayName {
			get { return IsAdministrator ? LocalBase.AdministratorName : Name; }
		}

		[RelatedType(typeof(DbDocument))]
		public UserPermissions DocumentPermissions {
			get { return GetPermissionField("DocumentPermissions"); }
			set { this.SetField("DocumentPermissions", value); }
		}
		[Size(30)]
		public string EMail {
			get { return GetField<string>(); }
			set { SetField(value); }
		}
		[RelatedType(typeof(DbEmployee))]
		public UserPermissions EmployeePermissions {
			get { return GetPermissionField("EmployeePermissions"); }
			set { this.SetField("EmployeePermissions", value); }
		}

		[RelatedType(typeof(DbEvent))]
		public UserPermissions EventPermissions {
			get { return GetPermissionField("EventPermissions"); }
			set { this.SetField("EventPermissions", value); }
		}
		public UserPermissions InsOutsPermissions {
			get { return GetPermissionField("InsOutsPermissions"); }
			set { this.SetField("InsOutsPermissions", value); }
		}
		public bool IsAdministrator {
			get { return GetField<bool>(); }
			set { SetField(value); }
		}
		[RelatedType(typeof(DbKnownPlace))]
		public UserPermissions KnownPlacePermissions {
			get { return GetPermissionField("KnownPlacePermissions"); }
			set { this.SetField("KnownPlacePermissions", value); }
		}

		/// <summary>
		/// The list is written to a column of at most 1024 through ListValueConverter. A long list
		/// of entries must fit that size.
		/// </summary>
		[Size(1024), ValueConverter(typeof(ListValueConverter<List<LastReport>>))]
		public IList<LastReport> LastReports {
			get { return GetField<IList<LastReport>>(); }
			set { SetField(value); }
		}
		[RelatedType(typeof(DbMessage))]
		public UserPermissions MessagePermissions {
			get { return GetPermissionField("MessagePermissions"); }
			set { this.SetField("MessagePermissions", value); }
		}
		public UserPermissions MobilePermissions {
			get { return GetPermissionField("MobilePermissions"); }
			set { this.SetField("MobilePermissions", value); }
		}
		[Required, Indexed(Unique = true), Size(30)]
		public string Name {
			get { return GetField<string>(); }
			set { SetField(value); }
		}

		[RelatedType(typeof(DbNonWorkingDay))]
		public UserPermissions NonWorkingDayPermissions {
			get { return GetPermissionField("NonWorkingDayPermissions"); }
			set { this.SetField("NonWorkingDayPermissions", value); }
		}
		[RelatedType(typeof(DbNotice))]
		public UserPermissions NoticePermissions {
			get { return GetPermissionField("NoticePermissions"); }
			set { this.SetField("NoticePermissions", value); }
		}
		[Required, ValueConverter(typeof(PasswordValueConverter)), MaxLength(20), Secure]
		public string Password {
			get { return GetField<string>(); }
			set { SetField(value); }
		}

		[RelatedType(typeof(DbPermission))]
		public UserPermissions PermissionPermissions {
			get { return GetPermissionField("PermissionPermissions"); }
			set { this.SetField("PermissionPermissions", value); }
		}
		[RelatedType(typeof(DbPolicy))]
		public UserPermissions PolicyPermissions {
			get { return GetPermissionField("PolicyPermissions"); }
			set { this.SetField("PolicyPermissions", value); }
		}
		[RelatedType(typeof(DbSchedule))]
		public UserPermissions SchedulePermissions {
			get { return GetPermissionField("SchedulePermissions"); }
			set { this.SetField("SchedulePermissions", value); }
		}

		[RelatedType(typeof(DbService))]
		public UserPermissions ServicePermissions {
			get { return GetPermissionField("ServicePermissions"); }
			set { this.SetField("ServicePermissions", value); }
		}
		[RelatedType(typeof(DbSettings))]
		public UserPermissions SettingsPermissions {
			get { return GetPermissionField("SettingsPermissions"); }
			set { this.SetField("SettingsPermissions", value); }
		}
		[RelatedType(typeof(DbSorter))]
		public UserPermissions SorterPermissions {
			get { return GetPermissionField("SorterPermissions"); }
			set { this.SetField("SorterPermissions", value); }
		}
		[RelatedType(typeof(DbSpreadsheet))]
		public UserPermissions SpreadsheetPermissions {
			get { return GetPermissionField("SpreadsheetPermissions"); }
			set { this.SetField("SpreadsheetPermissions", value); }
		}

		[RelatedType(typeof(DbStandaloneTimeClock))]
		public UserPermissions StandaloneTimeClockPermissions {
			get { return GetPermissionField("StandaloneTimeClockPermissions"); }
			set { this.SetField("StandaloneTimeClockPermissions", value); }
		}
		[RelatedType(typeof(DbTimeCard))]
		public UserPermissions TimeCardPermissions {
			get { return GetPermissionField("TimeCardPermissions"); }
			set { this.SetField("TimeCardPermissions", value); }
		}
		[RelatedType(typeof(DbUser))]
		public UserPermissions UserPermissions {
			get { return GetPermissionField("UserPermissions"); }
			set { this.SetField("UserPermissions", value); }
		}

		public static string GetAllowedSorterPropertyName(int index) {
			// Gives the property name for sorter slot index. For example, index 3 gives
			// AllowedSorter3. The index is not checked, so a value outside 1 to 5 names a property
			// that does not exist.
			return "AllowedSorter1".TrimEndDigits() + index;
		}

		public override void Fix() {
			// If the rule is not Specific or the flag is off, the flag is cleared and the
			// reference is dropped. An administrator reads AllowedEmployees as All, so both are
			// always cleared for administrators.
			if(AllowedEmployees != UserAllowedEmployee.Specific || !AllowSpecificBranchOnly) {
				AllowSpecificBranchOnly = false;
				AllowedBranch = null;
			}
			if(AllowedEmployees != UserAllowedEmployee.Specific || !AllowSpecificCompanyOnly) {
				AllowSpecificCompanyOnly = false;
				AllowedCompany = null;
			}
			for(var i = 1; i <= 5; i++) {
				if(AllowedEmployees != UserAllowedEmployee.Specific || !GetAllowSpecificSorterOnly(i)) {
					SetAllowSpecificSorterOnly(i, false);
					SetAllowedSorter(i, null);
				}
			}
			// A permission set without View is reset to Null. For example, Edit alone, with no
			// View, becomes Null.
			foreach(var property in GetPersistentProperties().Where(o => o.MemberType.Is<UserPermissions>())) {
				var v = (UserPermissions)property.GetValue(this);
				if(!v.HasFlag(UserPermissions.View)) {
					property.SetValue(this, UserPermissions.Null);
				}
			}

			// Without New, the bits of NewView are removed from EmployeePermissions. The next two
			// checks do the same for EditView and for NewMultiple on PermissionPermissions.
			if(!EmployeePermissions.HasFlag(UserPermissions.New)) {
				EmployeePermissions &= ~UserPermissions.NewView;
			}
			if(!EmployeePermissions.HasFlag(UserPermissions.Edit)) {
				EmployeePermissions &= ~UserPermissions.EditView;
			}
			if(!PermissionPermissions.HasFlag(UserPermissions.New)) {
				PermissionPermissions &= ~UserPermissions.NewMultiple;
			}
		}
		public DbSorter GetAllowedSorter(int index) {
			return this.GetMemberValue<DbSorter>(GetAllowedSorterPropertyName(index));
		}
		public bool GetAllowSpecificSorterOnly(int index) {
			return this.GetMemberValue<bool>(GetAllowSpecificSorterOnlyPropertyName(index));
		}
		public int GetLastReportId(Type reportType) {
			// Returns 0 when no entry matches the table name. SingleOrDefault throws if two
			// entries share a table name. SetLastReportId adds at most one entry per name, which
			// prevents that case.
			return LastReports.Where(o => o.TableName == DatabaseDescription.GetMapTo(reportType)).SingleOrDefault()?.Id ?? 0;
		}
		public int GetLastReportId<TTable>() where TTable : PersistentObject {
			return LastReports.Where(o => o.TableName == DatabaseDescription.GetMapTo<TTable>()).SingleOrDefault()?.Id ?? 0;
		}
		public UserPermissions GetPermissions(string propertyName) {
			return this.GetMemberValue<UserPermissions>(propertyName);
		}
		public UserPermissions GetPermissionsByRelatedType<TRelatedType>() where TRelatedType : PersistentObject {
			return GetPermissionsByRelatedType(typeof(TRelatedType));
		}
		public UserPermissions GetPermissionsByRelatedType(Type relatedType) {
			// A null type yields All, so a caller with no related type is not restricted.
			if (relatedType is null) return UserPermissions.All;

			// The first member whose RelatedType attribute matches the type wins. If no member
			// carries the type, the method throws ArgumentOutOfRangeException.
			foreach(var member in MembersWithRelatedTypeAttribute) {
				if(member.GetCustomAttribute<RelatedTypeAttribute>().Type == relatedType) {
					return (UserPermissions)this.GetMemberValue(member);
				}
			}
			throw new ArgumentOutOfRangeException(nameof(relatedType));
		}

		/// <summary>
		/// The rule of the employees this user may see: all of them, none, or (Specific) those of
		/// the allowed company, branch and sorters whose limits are on.
		/// </summary>
		public bool IsEmployeeAllowed(DbEmployee employee) {
			// An administrator always passes, because AllowedEmployees reads All for them. Each of
			// the five sorter slots must be either off or equal to the employee's sorter in the
			// same slot.
			return AllowedEmployees == UserAllowedEmployee.All || (AllowedEmployees == UserAllowedEmployee.Specific
				&& (!AllowSpecificCompanyOnly || employee.Company == AllowedCompany)
				&& (!AllowSpecificBranchOnly || employee.Branch == AllowedBranch)
				&& Enumerable.Range(1, 5).All(i => !GetAllowSpecificSorterOnly(i) || employee.GetSorter(i) == GetAllowedSorter(i)));
		}

		public void SetAllowedSorter(int index, DbSorter value) {
			SetMemberValue(GetAllowedSorterPropertyName(index), value);
		}
		public void SetAllowSpecificSorterOnly(int index, bool value) {
			SetMemberValue(GetAllowSpecificSorterOnlyPropertyName(index), value);
		}
		public void SetLastReportId<TTable>(int id) where TTable : PersistentObject {
			SetLastReportId(typeof(TTable), id);
		}
		public void SetLastReportId(Type reportType, int id) {
			var tableName = DatabaseDescription.GetMapTo(reportType);
			// Updates the existing entry for the table, or creates one. This keeps a single entry
			// per table name.
			var lastReport = LastReports.Where(o => o.TableName == tableName).SingleOrDefault();
			if(lastReport == null) {
				lastReport = new LastReport(tableName);
				LastReports.Add(lastReport);
			}
			lastReport.Id = id;
		}
		/// <summary>
		/// When the base validation fails, none of the user checks below run.
		/// </summary>
		public override bool ValidateFields() {
			if(!base.ValidateFields()) {
				return false;
			}

			// A user who is not an administrator may not take any name in LocalAdmin.Names,
			// compared without regard to case.
			if(!IsAdministrator && LocalAdmin.Names.Any(o => o.EqualsIgnoreCase(Name))) {
				KnownValidationErrors.Add(nameof(Name), StandardValidationErrorReason.AlreadyExists);
			}
			if(Password != ConfirmPassword) {
				KnownValidationErrors.Add(nameof(Password), StandardValidationErrorReason.ConfirmationMismatch);
			}
			// At least one permission property must differ from Null. GetValue goes through the
			// getters, so administrator overrides apply here.
			if(!GetPersistentProperties().Any(o => o.MemberType.Is<UserPermissions>() && !o.GetValue(this).Equals(UserPermissions.Null))) {
				KnownValidationErrors.Add(UserValidationErrorReason.NoPermissionSelected);
			}
			// A Specific rule needs at least one limit turned on: company, branch or any sorter
			// slot. The error is attached to AllowedCompany.
			if(AllowedEmployees == UserAllowedEmployee.Specific) {
				var k = AllowSpecificCompanyOnly || AllowSpecificBranchOnly;
				for(var i = 1; i <= 5; i++) {
					k = k || GetAllowSpecificSorterOnly(i);
				}
				if(!k) {
					KnownValidationErrors.Add(nameof(AllowedCompany), UserValidationErrorReason.NoAllowedEmployeesSelected);
				}
			}
			// Success means the checks above recorded no error in KnownValidationErrors.
			return !KnownValidationErrors.Any();
		}

		/// <summary>
		/// Computed once for the type and shared by all instances. GetPermissionsByRelatedType
		/// scans it in order.
		/// </summary>
		private static IEnumerable<MemberInfo> MembersWithRelatedTypeAttribute { get; } = typeof(DbUser).GetMembersWithAttribute<RelatedTypeAttribute>();

		private string GetAllowSpecificSorterOnlyPropertyName(int index) {
			// Replaces the digit in the template with the index. For example, 4 gives
			// AllowSpecificSorter4Only and 10 gives AllowSpecificSorter10Only.
			return "AllowSpecificSorter1Only".ReplaceEx(@"\d", index.ToString(CultureInfo.InvariantCulture));
		}

		private UserPermissions GetPermissionField(string name) {
			return IsAdministrator ? UserPermissions.All : GetField<UserPermissions>(name);
		}

		/// <summary>
		/// Stores one table name with its last report ID. The parameterless constructor and the Xml
		/// attributes are there for XML serialization.
		/// </summary>
		[XmlType("LastReport")]
		public class LastReport {
			public LastReport(string tableName) {
				TableName = tableName;
			}
			public LastReport() { }

			[XmlAttribute]
			public int Id { get; set; }
			[XmlAttribute]
			public string TableName { get; set; }
		}

	}

}
