/*
 * Contract class for _UAApplicationElement, whose members add setters, a display string, a
 * server-validity flag and conversion to an endpoint descriptor. String getters and
 * ToUAEndpointDescriptor declare non-null results through ContractUtils, and empty setters put no
 * requirement on assigned values.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Discovery
{
    [ContractClassFor(typeof(_UAApplicationElement))]
    abstract class _UAApplicationElementContract : _UAApplicationElement
    {
        #region _UAApplicationElement Members

        public abstract string DisplayString { get; }

        public string ApplicationName
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            // No precondition is declared on the setter, so this contract accepts any assigned
            // value, null included.
            set { }
        }

        public abstract UAApplicationTypes ApplicationType { get; set; }

        public string ApplicationUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            set { }
        }

        public string DiscoveryProfileUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            set { }
        }

        public string DiscoveryUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            set { }
        }

        public string GatewayServerUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            set { }
        }

        public abstract bool IsValidServer { get; }

        public string ProductUriString
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
            set { }
        }

        public UAEndpointDescriptor ToUAEndpointDescriptor()
        {
            ContractUtils.EnsuresNotNullResult<UAEndpointDescriptor>();
            return default(UAEndpointDescriptor);
        }

        Type _UAApplicationElement.GetType()
        {
            // Inside the class, this.GetType() resolves to Object.GetType rather than to this
            // explicit implementation, so it returns the runtime type without recursing.
            return this.GetType();
        }

        #endregion
    }
}
