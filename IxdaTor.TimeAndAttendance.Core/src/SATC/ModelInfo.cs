/*
 * Describes a device model by scanning the assembly that holds Device for the single concrete
 * Device subclass whose ModelAttribute carries that model. From that type it reads the display
 * name and, when the type implements IEmployeeSharer, the models listed on its SetEmployees
 * member. It also reports whether an identifier, address, port or password is required for a
 * network or USB connection. Each property repeats the reflection scan, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public class ModelInfo
    {
        public static IEnumerable<Type> DeviceTypes { get { return typeof(Device).Assembly.GetTypes().Where(o => !o.IsAbstract && o.IsSubclassOf(typeof(Device))); } }

        public ModelInfo(Model model)
        {
            this.Model = model;
        }

        /// <summary>
        /// Single throws when no device class, or more than one, carries this model.
        /// </summary>
        public Type DeviceType { get { return DeviceTypes.Single(o => this.Model == o.GetAttribute<ModelAttribute>().Model); } }

        public IEnumerable<Model> EmployeeSharerCompatibleModels
        {
            get
            {
                // Falls back to an empty sequence when the type is not an IEmployeeSharer or the
                // attribute holds no model array.
                var attribute = this.GetAttribute<IEmployeeSharer, ModelsAttribute>("SetEmployees");
                var result = attribute == null ? null : attribute.Models;
                if (result == null)
                    return Enumerable.Empty<Model>();
                else
                    return result;
            }
        }
        public Model Model { get; private set; }
        public string Name
        {
            get { return this.DeviceType.GetAttribute<ModelAttribute>().Name; }
        }

        public static explicit operator ModelInfo(Model model)
        {
            return ToModelInfo(model);
        }

        /// <summary>
        /// Gives the models of all concrete device types that are T, read from their
        /// ModelAttribute.
        /// </summary>
        public static IEnumerable<Model> GetModelsOfType<T>()
        {
            return DeviceTypes.Where(o => o.Is<T>()).Select(o => o.GetAttribute<ModelAttribute>().Model);
        }

        public static ModelInfo ToModelInfo(Model model)
        {
            return new ModelInfo(model);
        }

        public bool RequiresIdentifier(PCInterface pcInterface)
        {
            return this.Requires<IIdentifiable>("Identifier", pcInterface);
        }

        public bool RequiresNetworkAddress(PCInterface pcInterface)
        {
            return this.Requires<INetworkInterfaceable>("NetworkAddress", pcInterface);
        }

        public bool RequiresNetworkPort(PCInterface pcInterface)
        {
            return this.Requires<INetworkInterfaceable>("NetworkPort", pcInterface);
        }

        public bool RequiresPassword(PCInterface pcInterface)
        {
            return this.Requires<IPasswordProtected>("Password", pcInterface);
        }

        /// <summary>
        /// Returns the first TAttribute on the type's single member named memberName, or null when
        /// the type does not implement TIsInterface. Single throws if several members share the
        /// name, and First throws if the member has no such attribute.
        /// </summary>
        private TAttribute GetAttribute<TIsInterface, TAttribute>(string memberName)
            where TAttribute : Attribute
        {
            if (this.DeviceType.Is<TIsInterface>())
                return ((TAttribute)Attribute.GetCustomAttributes(DeviceType.GetMember(memberName).Single(), typeof(TAttribute)).First());
            else
                return default(TAttribute);
        }

        /// <summary>
        /// A setting counts as required only when the type is IPCInterfaceable, implements
        /// TInterface, and marks the named member with the Required attribute for that connection
        /// kind. For example, RequiresPassword(Network) is true only for an IPasswordProtected type
        /// whose Password member has NetworkInterfaceRequiredAttribute. Any other PCInterface
        /// throws NotSupportedException.
        /// </summary>
        private bool Requires<TInterface>(string memberName, PCInterface pcInterface)
        {
            if (!this.DeviceType.Is<IPCInterfaceable>())
                return false;
            else
            {
                Type attributeType;
                if (pcInterface == PCInterface.Network)
                    attributeType = typeof(NetworkInterfaceRequiredAttribute);
                else if (pcInterface == PCInterface.USBCable)
                    attributeType = typeof(USBInterfaceRequiredAttribute);
                else
                    throw new NotSupportedException();
                return this.DeviceType.Is<TInterface>() && this.DeviceType.IsAttributeOfMemberDefined(attributeType, memberName);
            }
        }
    }
}
