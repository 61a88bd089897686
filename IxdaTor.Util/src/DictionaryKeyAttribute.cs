using System;

namespace IxdaTor.Util
{
    /// <summary>
    /// Names the property that identifies instances of the class in a keyed collection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class DictionaryKeyAttribute : Attribute
    {
        public DictionaryKeyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
