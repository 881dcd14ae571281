/*
 * Code Contracts contract class for the _NetworkSecurity interface: the rewriter copies the
 * conditions in these member bodies into the implementations. Only NetworkCredential carries
 * conditions, and the other members stay abstract.
 */
namespace BriviNex.BaseLib.Security
{
	#region Using Directives

using System;
using System.Diagnostics.Contracts;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Net;

	#endregion Using Directives


    [ContractClassFor(typeof(_NetworkSecurity))]
    internal abstract class _NetworkSecurityContract : _NetworkSecurity
    {
        #region _NetworkSecurity Members

        public abstract string DisplayString { get; }

        #endregion _NetworkSecurity Members


        public abstract bool CustomNetworkCredential { get; set; }


        public abstract bool IsConfigured { get; }


        public abstract bool IsCurrentUser { get; set; }


        public abstract bool IsNull { get; }


        /// <summary>
        /// Every implementation's getter must return non-null and its setter must reject null; the
        /// default return only satisfies the compiler.
        /// </summary>
        public NetworkCredential2 NetworkCredential
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkCredential2>();
                return default(NetworkCredential2);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }


        Type _NetworkSecurity.GetType()
        {
            return GetType();
        }
    }
}
