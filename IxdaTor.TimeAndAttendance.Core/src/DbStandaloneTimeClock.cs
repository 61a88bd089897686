/*
 * Persists a standalone time clock's connection settings and model, builds a display connection
 * string from them, and lazily creates a Device for the record. Any reported change drops the
 * cached Device, so the next access rebuilds it from current values. Fix switches off
 * service-import options the interface cannot use. ValidateFields checks required fields and
 * uniqueness against other clocks in the same Session. Both are guided by what the model's
 * ModelInfo requires for the chosen PCInterface.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DevExpress.Xpo.Persistent("StandaloneTimeClock")]
    public class DbStandaloneTimeClock : PersistentObject
    {
        public DbStandaloneTimeClock(Session session)
            : base(session)
        {
            // Hooking Changed here invalidates _Device whenever the object reports a change.
            Changed += new ObjectChangeEventHandler(Me_Changed);
        }

        [DefaultValue(false)]
        public bool ImportUsingService
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public string ConnectionString
        {
            get
            {
                // Model is converted to ModelInfo to ask which parts the interface needs. With
                // identifier A1 on a network model that needs address and port, NetworkAddress
                // clock1 and port 5000 give "[A1] clock1:5000". A USB clock that needs no
                // identifier gives "USB". Trim removes the trailing space each part appends.
                var modelInfo = (ModelInfo)Model;
                var result = string.Empty;

                if (modelInfo.RequiresIdentifier(PCInterface)) result += "[" + Identifier + "] ";

                if (PCInterface == PCInterface.Network)
                {
                    if (modelInfo.RequiresNetworkAddress(PCInterface))
                    {
                        result += NetworkAddress;
                        if (modelInfo.RequiresNetworkPort(PCInterface)) result += string.Format(":{0}", NetworkPort);
                        result += " ";
                    }
                }
                else if (PCInterface == PCInterface.USBCable) result += "USB ";

                return result.Trim();
            }
        }

        [DefaultValue(true)]
        public bool DeleteAfterImportUsingService
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        private Device _Device;

        /// <summary>
        /// Created on first access and cached; Me_Changed resets it to null.
        /// </summary>
        public Device Device { get { return _Device = _Device ?? Device.CreateInstance(this);  } }

        [Size(20)]
        public string Identifier
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [NonPersistent]
        public string LastEventsStatus { get; set; }

        public Model Model
        {
            get { return GetField<Model>(); }
            set { SetField(value); }
        }

        [Required]
        [Size(40)]
        [Indexed(Unique=true)]
        public string Name
        {
            get { return GetField<string>(); }
            set { SetField(value);}
        }

        [Size(50)]
        public string NetworkAddress
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Required]
        [AllowedRange(1, 65535)]
        public int NetworkPort
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        [ValueConverter(typeof(PasswordValueConverter))]
        [MaxLength(20)]
        public string Password
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        public PCInterface PCInterface
        {
            get { return GetField<PCInterface>(); }
            set { SetField(value); }
        }

        public override void Fix()
        {
        // Order matters: a non-network clock first loses ImportUsingService, and the next line
        // then clears DeleteAfterImportUsingService, so a USB clock with both set ends with both
        // false.
        if (PCInterface != PCInterface.Network) ImportUsingService = false;
            if (!ImportUsingService) DeleteAfterImportUsingService = false;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool ValidateFields()
        {
            // modelInfo is taken before the base check; if the base reports failure, none of the
            // model-specific checks run.
            var modelInfo = (ModelInfo)Model;

            if (!base.ValidateFields()) return false;

            if (modelInfo.RequiresIdentifier(PCInterface) && Identifier.IsEmptyOrNull()) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Empty, Property: "Identifier");
            if (modelInfo.RequiresPassword(PCInterface) && Password.IsEmptyOrNull()) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Empty, Property: "Password");
            if (modelInfo.RequiresNetworkAddress(PCInterface) && NetworkAddress.IsEmptyOrNull()) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Empty, Property: "NetworkAddress");

            if (modelInfo.RequiresIdentifier(PCInterface))
            {
                // Excludes this record by ID and looks for another clock of the same Model on
                // USBCable with the same Identifier, adding a Duplicated error on Identifier.
                if (Session.Any<DbStandaloneTimeClock>(o => o.ID != ID && o.Model == Model && o.PCInterface == PCInterface.USBCable && o.Identifier == Identifier)) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Duplicated, Property: "Identifier");
            }
            // When the model needs both address and port, a duplicate has the same interface,
            // address and port. When only the address is needed, the same interface and address
            // are enough.
            if (modelInfo.RequiresNetworkAddress(PCInterface) && modelInfo.RequiresNetworkPort(PCInterface))
            {
                if (Session.Any<DbStandaloneTimeClock>(o => o.ID != ID && o.PCInterface == PCInterface && o.NetworkAddress == NetworkAddress && o.NetworkPort == NetworkPort)) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Duplicated, Property: "NetworkAddress");
            }
            else if (modelInfo.RequiresNetworkAddress(PCInterface))
            {
                if (Session.Any<DbStandaloneTimeClock>(o => o.ID != ID && o.PCInterface == PCInterface && o.NetworkAddress == NetworkAddress)) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Duplicated, Property: "NetworkAddress");
            }

            return KnownValidationErrors.Count == 0;
        }

        private void Me_Changed(object sender, ObjectChangeEventArgs e)
        {
            _Device = null;
        }
    }
}
