// Stand-in for the code-annotation attributes the sources use from the namespaces they import (the JetBrains
// annotations package declares them in its own namespace, which no file imports): PublicAPI and NotNull in
// System.Diagnostics.CodeAnalysis, ContractAnnotation in System.DevelopmentTime, and the namespace
// System.Diagnostics.Extensions that files import without using anything from it. They only mark code.
using System;

namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class PublicAPIAttribute : Attribute
    {
        public PublicAPIAttribute() { }

        public PublicAPIAttribute(string comment) => Comment = comment;

        public string Comment { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field |
                    AttributeTargets.ReturnValue | AttributeTargets.Delegate, AllowMultiple = false)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}

namespace System.DevelopmentTime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        public ContractAnnotationAttribute(string contract) : this(contract, false) { }

        public ContractAnnotationAttribute(string contract, bool forceFullStates)
        {
            Contract = contract;
            ForceFullStates = forceFullStates;
        }

        public string Contract { get; }

        public bool ForceFullStates { get; }
    }
}

namespace System.Diagnostics.Extensions
{
    internal static class NamespacePlaceholder
    {
    }
}
