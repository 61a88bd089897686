/*
 * Runs single operations against one standalone time clock in the background. Each public method
 * hands a private worker to BackgroundProcessor.Start, and the worker sets a progress caption and
 * calls the matching capability interface on the clock's device. The device is cast to that
 * interface directly, so the caller must choose only operations the device supports; a device that
 * lacks the interface makes the cast throw InvalidCastException. The device's
 * DeviceOperationResult is returned as is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class DeviceInterface
    {
        public static DeviceOperationResult DeleteEvents(Form owner, DbStandaloneTimeClock timeClock)
        {
            return BackgroundProcessor.Start(owner, DoDeleteEvents, timeClock);
        }

        public static DeviceOperationResult<DeviceEmployees> GetEmployeesData(Form owner, DbStandaloneTimeClock timeClock)
        {
            return BackgroundProcessor.Start(owner, DoGetEmployeesData, timeClock);
        }

        public static DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetPublicInformation(Form owner, DbStandaloneTimeClock timeClock)
        {
            return BackgroundProcessor.Start(owner, DoGetPublicInformation, timeClock);
        }

        public static DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeesData(Form owner, DbStandaloneTimeClock timeClock, DeviceEmployees employees)
        {
            return BackgroundProcessor.Start(owner, DoSetEmployeesData, timeClock, employees);
        }

        public static DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeesNames(Form owner, DbStandaloneTimeClock timeClock, DeviceEmployees employees)
        {
            return BackgroundProcessor.Start(owner, DoSetEmployeesNames, timeClock, employees);
        }

        public static DeviceOperationResult SyncTime(Form owner, DbStandaloneTimeClock timeClock)
        {
            return BackgroundProcessor.Start(owner, DoSyncTime, timeClock);
        }

        /// <summary>
        /// Clears the clock's stored events in one call. Unlike the deletion in
        /// DeviceEventsInterface, the log is not downloaded again and compared first.
        /// </summary>
        private static DeviceOperationResult DoDeleteEvents(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock)
        {
            backgroundProcessor.Caption = Local.GetString("Borrando registros...");
            return ((IEventsDeleter)timeClock.Device).DeleteEvents();
        }

        private static DeviceOperationResult<DeviceEmployees> DoGetEmployeesData(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock)
        {
            backgroundProcessor.Caption = Local.GetString("Obteniendo información...");
            return ((IEmployeeSharer)timeClock.Device).GetEmployees();
        }

        private static DeviceOperationResult<IEnumerable<DeviceInformationItem>> DoGetPublicInformation(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock)
        {
            backgroundProcessor.Caption = Local.GetString("Obteniendo información...");
            return ((IInformationProvider)timeClock.Device).GetInformation();
        }

        /// <summary>
        /// Sends the full employee records through IEmployeeSharer and returns one result item per
        /// employee, as reported by the device.
        /// </summary>
        private static DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> DoSetEmployeesData(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock, DeviceEmployees employees)
        {
            backgroundProcessor.Caption = Local.GetString("Enviando información...");
            return ((IEmployeeSharer)timeClock.Device).SetEmployees(employees);
        }

        /// <summary>
        /// Goes through IEmployeeIdentifier rather than IEmployeeSharer, so the device needs only
        /// that interface for this call.
        /// </summary>
        private static DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> DoSetEmployeesNames(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock, DeviceEmployees employees)
        {
            backgroundProcessor.Caption = Local.GetString("Enviando información...");
            return ((IEmployeeIdentifier)timeClock.Device).SetEmployeeIdentities(employees);
        }

        private static DeviceOperationResult DoSyncTime(BackgroundProcessor backgroundProcessor, DbStandaloneTimeClock timeClock)
        {
            backgroundProcessor.Caption = Local.GetString("Sincronizando tiempo...");
            // DateTime.Now is read when the worker runs, so the clock is set to the computer's
            // local time at that moment rather than to a UTC value.
            return ((ITimeSetter)timeClock.Device).SetTime(DateTime.Now);
        }
    }
}
