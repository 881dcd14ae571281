using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Network;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browse node that represents a network domain; the node with an empty domain name represents the
    /// network itself.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false), CLSCompliant(true)]
    public class NetworkDomainBrowseNode
    {
        public NetworkDomainBrowseNode([NotNull] string domainName)
        {
            ContractUtils.RequiresNotNull(domainName, nameof(domainName));
            DomainName = domainName;
        }

        /// <summary>
        /// Creates a node for a domain found by enumerating the network.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public NetworkDomainBrowseNode([NotNull] ServerInfo serverInfo)
            : this(serverInfo.Name ?? "")
        {
        }

        [Description("The name of the network domain.")]
        [NotNull]
        public string DomainName { get; private set; }

        [Category("Classification")]
        [Description("Determines whether the node represents the network itself.")]
        public bool IsNetwork => DomainName.Length == 0;

        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return string.Equals(DomainName, ((NetworkDomainBrowseNode)obj).DomainName, StringComparison.CurrentCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(DomainName);
        }

        public override string ToString()
        {
            return DomainName;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(DomainName != null);
        }
    } // NetworkDomainBrowseNode
} // BriviNex.BaseLib.Browsing
