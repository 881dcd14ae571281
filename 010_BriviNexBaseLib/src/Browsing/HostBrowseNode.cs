using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Networking;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A node to browse a specific host or a host name.
    /// </summary>
    [FacetAttribute("BriviNex.BaseLib.Forms.Browsing.HostBrowseNodeContent, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    ///
    [Designable]
    ///
    [TypeConverter(typeof(ExpandableObjectConverter))]
    ///
    [ComVisible(false), CLSCompliant(true)]
    public class HostBrowseNode
    {
        #region Construction and destruction
        /// <summary>
        /// A constructor for a node.
        /// </summary>
        /// <param name="hostName">Host name.</param>
        public HostBrowseNode([NotNull] string hostName)
            : this(hostName, null)
        {
            // The chained constructor has already run by this point, so this check adds nothing
            // for a null name; the private constructor's own check is what rejects it.
            ContractUtils.RequiresNotNull(hostName, nameof(hostName));
        }

        /// <summary>
        /// A constructor for a node.
        /// </summary>
        /// <param name="hostElement">Absract element of host.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public HostBrowseNode([NotNull] HostElement hostElement)
            : this(hostElement.HostName, hostElement)
        {
            // The initializer reads hostElement.HostName before this line runs, so a null element
            // fails there with NullReferenceException rather than through this contract.
            ContractUtils.RequiresNotNull(hostElement, nameof(hostElement));
            Contract.Requires<ArgumentException>(hostElement.HostName != null, "hostElement.HostName != null");
        }

        /// <summary>
        /// A constructor for a node.
        /// </summary>
        /// <param name="hostName">Host name.</param>
        /// <param name="hostElement">Abstract element of host.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private HostBrowseNode([NotNull] string hostName, [CanBeNull] HostElement? hostElement)
        {
            // Every node passes through here, which is what keeps the HostName invariant true from
            // construction on.
            ContractUtils.RequiresNotNull(hostName, nameof(hostName));
            HostName = hostName;
            HostElement = hostElement;
        }
        #endregion

        /// <summary>
        /// Specifies that the host name paremeter of <see cref="HostBrowseNode"/> is not used to restrict
        /// the browse results.
        /// </summary>
        public const string AnyHostName = "";

        /// <summary>
        /// A HostBrowseNode representing any host.
        /// </summary>
        [NotNull]
        public static HostBrowseNode Any
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<HostBrowseNode>();
                // Created lazily on first access and then shared, so code can compare against Any
                // by reference as well as by value. Two threads racing here may each build one
                // instance, and either may be kept.
                return _any ??= new HostBrowseNode(AnyHostName);
            }
        }

        /// <summary>
        /// A HostBrowseNode representing a local host.
        /// </summary>
        [NotNull]
        public static HostBrowseNode Local
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<HostBrowseNode>();
                // Same lazy sharing as Any; the name comes from HostNameUtilities when the first
                // access happens, not when the type loads.
                return _local ??= new HostBrowseNode(HostNameUtilities.DefaultLocalHostName);
            }
        }

        /// <summary>
        /// Checked by the Code Contracts rewriter after each public member; the HostName setter has
        /// no guard of its own, so assigning null is caught only here.
        /// </summary>
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(HostName != null);
        }

		/// <summary>
		/// The host name.
		/// </summary>
		[Description("The name of the host.")]
        ///
        [DefaultValue("localhost")]
        ///
        [InvalidValue(null, typeof(ArgumentNullException))]
        ///
		[NotNull]
        public string HostName { get; set; }

        /// <summary>
        /// The host element.
        /// </summary>
        [Description("Contains information gathered about a host.")]
        ///
        [DefaultValue(null)]
        ///
        [CanBeNull]
        public HostElement? HostElement { get; set; }

        /// <summary>
        /// <c>true</c> when the node represents a non-specific host.
        /// </summary>
        [Category("Classification")]
        ///
        [Description("Determines whether the node represents a non-specific host.")]
        ///
        [DefaultValue(false)]
        public bool IsAny
        {
            // Ordinal comparison with the empty AnyHostName: only an exactly empty name counts as
            // "any"; whitespace does not.
            [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
            get => HostName == AnyHostName;
        }

        /// <summary>
        /// <c>true</c> when the host name is a local host.
        /// </summary>
        [Category("Classification")]
        ///
        [Description("Determines whether the host name is a local host.")]
        ///
        [DefaultValue(true)]
        ///
        public bool IsLocal => HostNameUtilities.IsLocal(HostName);

        /// <summary>
        /// Checks for equality with another HostBrowseNode.
        /// When <paramref name="obj"/> is <c>null</c>, method returns <c>false</c>.
        /// </summary>
        /// <returns>
        /// <c>true</c> when equal to another HostBrowseNode.
        /// </returns>
        public override bool Equals([CanBeNull] object? obj)
        {
            // Null never equals a node, which also keeps the == operator from calling the typed
            // Equals with null.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The exact runtime types must match, so a subclass instance never equals a base
            // instance even when the host names agree.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // Only HostName is compared; two nodes with the same name but different HostElement
            // values are equal.
            return Equals((HostBrowseNode)obj);
        }

        /// <summary>
        /// Checks for equality of host name with another host name.
        /// </summary>
        /// <param name="otherHostName">
        /// Host name to match against. Must not be <see cref="AnyHostName"/>.
        /// </param>
        /// <returns>
        /// <c>true</c> when host names are equal.
        /// </returns>
        public bool HostNameMatch([NotNull] string otherHostName)
        {
            // A node for any host matches every name, including the empty one; otherwise the match
            // rule is left to HostNameUtilities.Match, which may differ from the ordinal Equals.
            ContractUtils.RequiresNotNull(otherHostName, nameof(otherHostName));
            // ReSharper disable once MergeConditionalExpression
            return IsAny ? true : HostNameUtilities.Match(HostName, otherHostName);
        }

        /// <summary>
        /// Retrieves the hash code of the object.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="HostBrowseNode"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Built from HostName alone, matching Equals. Because HostName is settable, changing
            // it while the node sits in a hash set or as a dictionary key makes it unfindable.
            return HostName.GetHashCode();
        }

        /// <summary>
        /// Formats an HostBrowseNode as a string.
        /// </summary>
        /// <returns>
        /// The host name part of the node.
        /// </returns>
        public override string ToString()
        {
            return HostName;
        }

        /// <exclude/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] HostBrowseNode other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            // Case-sensitive: "HOST" and "host" are unequal here even where HostNameMatch may
            // treat them alike.
            return string.Equals(HostName, other.HostName, StringComparison.Ordinal);
        }

        /// <summary>
        /// Checks for equality.
        /// </summary>
        /// <param name="left">Node object.</param>
        /// <param name="right">Node object.</param>
        /// <returns>
        /// <c>true</c> when equal to the other node.
        /// </returns>
        public static bool operator ==([CanBeNull] HostBrowseNode? left, [CanBeNull] HostBrowseNode? right)
        {
            // Resolves to object.Equals(left, right): two nulls are equal, one null is not, and
            // otherwise the virtual Equals runs.
            return Equals(left, right);
        }

        /// <summary>
        /// Checks for inequality.
        /// </summary>
        /// <param name="left">Node object.</param>
        /// <param name="right">Node object.</param>
        /// <returns>
        /// <c>true</c> when not equal to the other node.
        /// </returns>
        public static bool operator !=([CanBeNull] HostBrowseNode? left, [CanBeNull] HostBrowseNode? right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Creates an HostBrowseNode from a ComputerBrowseNode.
        /// </summary>
        /// <param name="computerBrowseNode">A ComputerBrowseNode.</param>
        /// <returns>A HostBrowseNode.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
        public static HostBrowseNode FromComputerBrowseNode([CanBeNull] ComputerBrowseNode? computerBrowseNode)
        {
            ContractUtils.EnsuresNotNullResult<HostBrowseNode>();

            // No computer means no restriction, so the shared Any node is returned instead of a
            // new one.
            if (computerBrowseNode == null)
                return Any;
            // The computer name is used as given; any case normalization is up to
            // ComputerBrowseNode.
            return new HostBrowseNode(computerBrowseNode.ComputerName);
        }

        private static HostBrowseNode? _local;
        private static HostBrowseNode? _any;
    }
}
