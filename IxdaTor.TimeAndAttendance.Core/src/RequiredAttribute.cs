/*
 * Marks a property as required and records a ProductIds value; the parameterless constructor
 * stores ProductIds.Null.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredAttribute : Attribute
    {
        #region Properties

        public ProductIds ProductId { get; }

        #endregion Properties

        #region Constructors

        public RequiredAttribute()
        {
            ProductId = ProductIds.Null;
        }

        public RequiredAttribute(ProductIds productId)
        {
            ProductId = productId;
        }

        #endregion Constructors
    }
}
