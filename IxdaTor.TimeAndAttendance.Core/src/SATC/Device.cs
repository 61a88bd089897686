/*
 * Base class for time-clock devices. The constructor reads the model from the concrete class's
 * ModelAttribute. CreateInstance builds that class for a Model and copies a stored clock's
 * connection settings onto whichever capability interfaces the class implements. Hash combines the
 * same settings into a 64-bit XXHash fingerprint, and NetworkIPAddress resolves the address of
 * networked devices.
 */
using System;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public abstract class Device
    {
        protected Device()
        {
            // Each concrete subclass declares its model through ModelAttribute, as A5 does.
            Model = GetType().GetAttribute<ModelAttribute>().Model;
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        private DbStandaloneTimeClock StandaloneTimeClock;

        public ulong Hash
        {
            get
            {
                const string s = "\t";
                var separator = s;

                // Six fields in a fixed order: clock ID, PC interface, identifier, address, port
                // and password. Fields that do not apply become empty strings so positions stay
                // stable; a device without a network interface, for example, leaves fields 3 and 4
                // empty between their tabs.
                var hashSource = new string[6];
                hashSource[0] = StandaloneTimeClock?.ID.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                hashSource[1] = (this as IPCInterfaceable)?.PCInterface.ToString() ?? string.Empty;
                hashSource[2] = (this as IIdentifiable)?.Identifier ?? string.Empty;
                hashSource[3] = (this as INetworkInterfaceable)?.NetworkAddress ?? string.Empty;
                hashSource[4] = (this as INetworkInterfaceable)?.NetworkPort.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
                hashSource[5] = (this as IPasswordProtected)?.Password ?? string.Empty;

                var hashSourceString = string.Join(separator, hashSource);

                // The first eight bytes of the digest are read as the ulong in the machine's byte
                // order.
                using (var hasher = XXHash64.Create())
                    return BitConverter.ToUInt64(hasher.ComputeHash(Encoding.UTF8.GetBytes(hashSourceString)), 0);
            }
        }

        public Model Model { get; }

        public IPAddress NetworkIPAddress
        {
            get
            {
                if (!(this is INetworkInterfaceable networkInterfaceable))
                    return new IPAddress(0);

                return Networking.GetFirstIP4Address(networkInterfaceable.NetworkAddress);
            }
        }

        public abstract bool InstallComponents();

        public static Device CreateInstance(Model model)
        {
            // The Model is converted to ModelInfo to find the device class, which needs a public
            // parameterless constructor for Activator.
            return (Device)Activator.CreateInstance(((ModelInfo)model).DeviceType);
        }

        public static Device CreateInstance(DbStandaloneTimeClock standaloneTimeClock)
        {
            if (standaloneTimeClock == null)
                throw new ArgumentNullException(nameof(standaloneTimeClock));

            // The stored clock is kept so that Hash can include its ID; each later setting is
            // copied only when the device implements the matching interface.
            var device = CreateInstance(standaloneTimeClock.Model);
            device.StandaloneTimeClock = standaloneTimeClock;

            if (device is IPCInterfaceable pcInterfaceable)
                pcInterfaceable.PCInterface = standaloneTimeClock.PCInterface;

            if (device is IIdentifiable identifiable)
                identifiable.Identifier = standaloneTimeClock.Identifier;

            if (device is INetworkInterfaceable networkInterfaceable)
            {
                networkInterfaceable.NetworkAddress = standaloneTimeClock.NetworkAddress;
                networkInterfaceable.NetworkPort = standaloneTimeClock.NetworkPort;
            }

            if (device is IPasswordProtected passwordProtected)
                passwordProtected.Password = standaloneTimeClock.Password;

            return device;
        }
    }
}
