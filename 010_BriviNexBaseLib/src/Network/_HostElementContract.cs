/*
 * Contract class for _HostElement. Reading HostName on any implementation must yield a non-null
 * string, while the setter states no precondition.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Network
{
    [ContractClassFor(typeof(_HostElement))]
    internal abstract class _HostElementContract : _HostElement
    {
        public abstract string DisplayString { get; }

        public string HostName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public abstract bool IsLocal { get; }

        Type _HostElement.GetType()
        {
            // Binds to object.GetType rather than this explicit member, so it returns the runtime
            // type without recursing.
            return GetType();
        }
    }

}
