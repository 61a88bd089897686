/*
 * Keeps one static registry that links each form type to its main-menu entry and to the name of
 * the user-permission property that governs it. The list is built on the first read of
 * Associations and is reused afterwards. Lookups return the first match in insertion order, so the
 * order of the add calls decides which entry wins when a form type or menu kind appears more than
 * once. ProgramMenuItem.Null marks forms without a menu entry and cannot be looked up by menu
 * kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class WindowAssociation
    {
        /// <summary>
        /// Stays null until the first read of Associations fills it. It is never rebuilt after
        /// that.
        /// </summary>
        private static IList<WindowAssociation> _Associations;

        public WindowAssociation(Type formType, ProgramMenuItem mainMenuItemKind, String userPermissionPropertyName)
        {
            FormType = formType;
            MainMenuItemKind = mainMenuItemKind;
            UserPermissionsPropertyName = userPermissionPropertyName;
        }

        public static IEnumerable<WindowAssociation> Associations
        {
            get
            {
                // Local helper that appends one entry to the shared list. It may only run after
                // the list has been created just below.
                void @add(Type formType, ProgramMenuItem mainMenuItemKind, String userPermissionPropertyName) {
                    _Associations.Add(new WindowAssociation(formType, mainMenuItemKind, userPermissionPropertyName));
                }

                if (_Associations is null)
                {
                    _Associations = new List<WindowAssociation>();
                    @add(typeof(Branches), ProgramMenuItem.Branches, "BranchPermissions");
                    @add(typeof(Companies), ProgramMenuItem.Companies, "CompanyPermissions");
                    @add(typeof(DirectQuery), ProgramMenuItem.Null, "DirectQueryPermissions"); // there is no menu entry for this window so its value is overlooked
                    @add(typeof(DocumentReports), ProgramMenuItem.DocumentReports, "DocumentPermissions");
                    @add(typeof(Employees), ProgramMenuItem.Employees, "EmployeePermissions");
                    @add(typeof(Events), ProgramMenuItem.Events, "EventPermissions");
                    @add(typeof(InsOuts), ProgramMenuItem.InsOuts, "InsOutsPermissions");
                    @add(typeof(Messages), ProgramMenuItem.Messages, "MessagePermissions");
                    // Messages is registered twice. The first-match lookups by type or by menu
                    // kind both return the MessagePermissions entry, so this NoticePermissions
                    // entry is reached only by enumerating Associations.
                    @add(typeof(Messages), ProgramMenuItem.Messages, "NoticePermissions");
                    @add(typeof(MobileManager), ProgramMenuItem.MobileManager, "MobilePermissions");
                    @add(typeof(NonWorkingDays), ProgramMenuItem.NonWorkingDays, "NonWorkingDayPermissions");
                    @add(typeof(Permissions), ProgramMenuItem.Permissions, "PermissionPermissions");
                    @add(typeof(Policies), ProgramMenuItem.Policies, "PolicyPermissions");
                    @add(typeof(Schedules), ProgramMenuItem.Schedules, "SchedulePermissions");
                    @add(typeof(ServiceSettings), ProgramMenuItem.Null, "ServicePermissions"); // there is no menu entry for this window so its value is overlooked
                    @add(typeof(SettingsEditor), ProgramMenuItem.Null, "SettingsPermissions"); // there is no menu entry for this window so its value is overlooked
                    // Order matters: GetFirstByFormType(typeof(SettingsEditor)) returns the Null
                    // entry above, while GetFirstByItemKind(ProgramMenuItem.Settings) returns this
                    // one.
                    @add(typeof(SettingsEditor), ProgramMenuItem.Settings, "SettingsPermissions");
                    @add(typeof(Sorters), ProgramMenuItem.Sorters, "SorterPermissions");
                    @add(typeof(Spreadsheets), ProgramMenuItem.Spreadsheets, "SpreadsheetPermissions");
                    @add(typeof(StandaloneTimeClocks), ProgramMenuItem.StandaloneTimeClocks, "StandaloneTimeClockPermissions");
                    @add(typeof(TimeCards), ProgramMenuItem.TimeCards, "TimeCardPermissions");
                    @add(typeof(Users), ProgramMenuItem.Users, "UserPermissions");
                }

                return _Associations;
            }
        }

        public Type FormType { get; private set; }
        public ProgramMenuItem MainMenuItemKind { get; private set; }
        public String UserPermissionsPropertyName { get; private set; }

        /// <summary>
        /// Returns the earliest registered entry for the form type, or null if the type is not
        /// listed.
        /// </summary>
        public static WindowAssociation GetFirstByFormType(Type formType)
        {
            return Associations.FirstOrDefault(o => o.FormType == formType);
        }

        /// <exception cref="InvalidOperationException">Enum ProgramMenuItem.Null has been used.</exception>
        public static WindowAssociation GetFirstByItemKind(ProgramMenuItem itemKind)
        {
            // Three entries share ProgramMenuItem.Null, so a lookup by that value would be
            // ambiguous and is rejected outright. Any other kind returns its first entry, or null
            // if the kind is not listed.
            if (itemKind == ProgramMenuItem.Null)
            {
                throw new System.InvalidOperationException();
            }

            return Associations.FirstOrDefault(o => o.MainMenuItemKind == itemKind);
        }
    }
}
