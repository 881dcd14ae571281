/*
 * Assembly-level marker attribute with no parameters or stored data.
 */
using System;

namespace System.Diagnostics.Contracts
{
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ContractDeclarativeAssemblyAttribute : Attribute
    {
        public ContractDeclarativeAssemblyAttribute() {}
    }
}
