/*
 * Tags a device class with its Model value and display name. ModelInfo finds device types and
 * their names by reading this attribute.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModelAttribute : Attribute
    {
        public Model Model
        {
            get;
        }

        public string Name
        {
            get;
        }

        public ModelAttribute(Model model, string name)
        {
            this.Model = model;
            this.Name = name;
        }
    }
}
