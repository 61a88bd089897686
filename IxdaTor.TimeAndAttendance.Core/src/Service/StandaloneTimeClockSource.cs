/*
 * Describes a network time clock by device type, address and port, and maps it to the
 * DbEventSource under which its events are stored. GetBestEventSource scans the network-interface
 * clocks in the database for the first one with the same address and port and a compatible model.
 * When none matches, it falls back to an event source keyed by ServiceIdentifier.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public class StandaloneTimeClockSource
    {
        public static string ServiceIdentifier
        {
            get { return "_TimeAndAttendanceService_"; }
        }
        public Type DeviceType { get; set; }
        public string Identifier { get; set; }
        public string NetworkAddress { get; set; }
        public int NetworkPort { get; set; }
        internal DbEventSource GetBestEventSource(Db db)
        {
            DbEventSource result = null;
            using (var collection = db.Session.GetCollection<DbStandaloneTimeClock>(o => o.PCInterface == SATC.PCInterface.Network))
            {
                foreach (var timeClock in collection)
                {
                    if (timeClock.NetworkAddress == NetworkAddress)
                    {
                        if (timeClock.NetworkPort == NetworkPort)
                        {
                            if (StandaloneTimeClockSource.IsModelCompatible(DeviceType, timeClock.Model))
                            {
                                // An existing standalone source with the clock's Identifier wins;
                                // otherwise one is looked up or created under the clock's name,
                                // and the scan stops either way.
                                result = db.Session.Where<DbEventSource>(o => o.Type == EventSourceTypes.Standalone && o.Identifier == timeClock.Identifier).FirstOrDefault();
                                if (result != null)
                                {
                                    break;
                                }
                                result = DbEventSource.GetSingleOrNew(db.Session, EventSourceTypes.Standalone, timeClock.Name);
                                break;
                            }
                        }
                    }
                }
            }
            if (result == null)
            {
                result = DbEventSource.GetSingleOrNew(db.Session, EventSourceTypes.Standalone, StandaloneTimeClockSource.ServiceIdentifier);
            }
            return result;
        }
        private static bool IsModelCompatible(Type deviceType, SATC.Model model)
        {
            // True only for FKAttendFullFeaturedDevice or a type derived from it, paired with
            // model A6, A7 or NewMD60; a null deviceType gives false.
            return typeof(SATC.FKAttendFullFeaturedDevice).IsAssignableFrom(deviceType)
                && new SATC.Model[] { SATC.Model.A6, SATC.Model.A7, SATC.Model.NewMD60 }.Contains(model);
        }
    }
}
