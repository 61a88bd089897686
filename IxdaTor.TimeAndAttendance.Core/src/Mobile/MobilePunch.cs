/*
 * Immutable record of one punch received from the mobile server: employee id, server punch id,
 * time, coordinates and flags.
 */
using System;
using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    [DebuggerDisplay("IDEmployee = {IDEmployee}, Stamp = {Stamp}, [{Latitude}, {Longitude}]")]
    public class MobilePunch {
        public int IDEmployee {
            get;
        }
        public ulong ServerIdPunch {
            get;
        }
        public DateTime Stamp {
            get;
        }
        public float Latitude {
            get;
        }
        public float Longitude {
            get;
        }
        public MobilePunchFlags Flags {
            get;
        }
        public EventFlags GetEventFlags() {
            // Only the Informative bit is carried over: a raw flags byte of 3 still gives
            // EventFlags.Informative, and the other bits are dropped.
            if (!Flags.HasFlag(MobilePunchFlags.Informative)) {
                return EventFlags.None;
            }
            return EventFlags.Informative;
        }

        public MobilePunch(int clientIdEmployee, ulong serverIdPunch, DateTime stamp, float latitude, float longitude, byte flags) {
            IDEmployee = clientIdEmployee;
            ServerIdPunch = serverIdPunch;
            Stamp = stamp;
            Latitude = latitude;
            Longitude = longitude;
            // The raw byte is cast directly, so undefined bits stay in Flags.
            Flags = (MobilePunchFlags)flags;
        }
    }
}
