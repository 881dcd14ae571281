/*
 * Contract class for _EndpointDescriptor. Only NetworkSecurity carries conditions: its getter must
 * return non-null and its setter rejects null. Every other member is abstract, so implementations
 * get no added checks on the URL parts, port or credentials.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(_EndpointDescriptor))]
    internal abstract class _EndpointDescriptorContract : _EndpointDescriptor
    {
        public abstract string DisplayString { get; }
        public abstract string Authority { get; set; }
        public abstract string PathAndQuery { get; set; }
        public abstract string SchemeAndAuthority { get; set; }
        public abstract string UserInfo { get; set; }
        public abstract string UrlString { get; set; }
        public abstract string Fragment { get; set; }
        public abstract string Host { get; set; }
        public abstract bool IsNull { get; }
        public abstract string Password { get; set; }
        public abstract string Path { get; set; }
        public abstract int Port { get; set; }
        public abstract string Prefix { get; }
        public abstract string Query { get; set; }
        public abstract string Scheme { get; set; }
        public abstract string UserName { get; set; }

        public NetworkSecurity NetworkSecurity
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkSecurity>();
                return default(NetworkSecurity);
            }
            // Assigning null fails this precondition before any implementation code runs.
            set { ContractUtils.RequiresNotNull(value, "value"); }
        }

        Type _EndpointDescriptor.GetType()
        {
            // As in the other descriptor contracts, GetType resolves to object.GetType here,
            // giving the runtime type without recursing into this explicit member.
            return GetType();
        }
    }
}
