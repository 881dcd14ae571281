/*
 * Gives the Code Contracts tools the interface that certificate acceptance policies implement. The
 * interface covers whether any server certificate is accepted, whether the user may accept one,
 * and a set of trusted endpoint URL strings with members to query, add and remove entries. Every
 * member here is abstract and adds no conditions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
#pragma warning disable 1591

    /// <summary>
    /// Contract for <see cref="_UACertificateAcceptancePolicy"/>.
    /// </summary>
    [ContractClassFor(typeof(_UACertificateAcceptancePolicy))]
    internal abstract class _UACertificateAcceptancePolicyContract : _UACertificateAcceptancePolicy
    {
        public abstract string DisplayString { get;}
        public abstract string StandardName { get; set; }

        public abstract bool AcceptAnyCertificate { get; set; }

        public abstract bool AllowUserAcceptCertificate { get; set; }

        public abstract StringSet TrustedEndpointUrlStrings { get; set; }

        public abstract bool IsEndpointUrlStringTrusted(string endpointUrlString);

        public abstract void TrustEndpointUrlString(string endpointUrlString);

        public abstract void DistrustEndpointUrlString(string endpointUrlString);

        /// <summary>
        /// Answers the interface's GetType member with the object's runtime type.
        /// </summary>
        Type _UACertificateAcceptancePolicy.GetType()
        {
            return this.GetType();
        }
    }

#pragma warning restore 1591
}
