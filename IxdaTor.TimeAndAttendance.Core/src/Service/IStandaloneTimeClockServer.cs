/*
 * Internal contract for a standalone time clock server: install its components, start it from
 * DbService settings (returning a string), and stop it.
 */
using System.ServiceProcess;
using IxdaTor.TimeAndAttendance.Core.Service.SmackbioServer;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
	interface IStandaloneTimeClockServer
	{
        bool InstallComponents();
        string Start(DbService serviceSettings);
        bool Stop();
	}
}
