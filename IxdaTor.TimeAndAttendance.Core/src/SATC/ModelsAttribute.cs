/*
 * Lists the models a member works with. ModelInfo reads it from SetEmployees to find compatible
 * models.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public sealed class ModelsAttribute : Attribute
    {
        public Model[] Models { get; }

        public ModelsAttribute(params Model[] models)
        {
            this.Models = models;
        }
    }
}
