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

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browse node that represents a computer.
    /// </summary>
    [Facet("BriviNex.BaseLib.Forms.Browsing.ComputerBrowseNodeContent, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false), CLSCompliant(true)]
    public class ComputerBrowseNode
    {
        /// <summary>
        /// The computer name of the node that represents a non-specific computer.
        /// </summary>
        public const string AnyComputerName = "";

        public ComputerBrowseNode([NotNull] string computerName)
            : this(computerName, new ComputerElement(computerName))
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ComputerBrowseNode([NotNull] ComputerElement computerElement)
            : this(computerElement.MachineName ?? "", computerElement)
        {
        }

        /// <summary>
        /// Creates a node for a computer found by enumerating the network.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ComputerBrowseNode([NotNull] ServerInfo serverInfo)
            : this(serverInfo.Name ?? "")
        {
        }

        private ComputerBrowseNode([NotNull] string computerName, [NotNull] ComputerElement computerElement)
        {
            ContractUtils.RequiresNotNull(computerName, nameof(computerName));
            ContractUtils.RequiresNotNull(computerElement, nameof(computerElement));
            ComputerName = computerName;
            ComputerElement = computerElement;
        }

        /// <summary>
        /// The node that represents a non-specific computer.
        /// </summary>
        [NotNull]
        public static ComputerBrowseNode Any
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<ComputerBrowseNode>();
                return _any ??= new ComputerBrowseNode(AnyComputerName);
            }
        }

        [Description("The name of the computer.")]
        [NotNull]
        public string ComputerName { get; private set; }

        [Description("The name of the computer (machine).")]
        [NotNull]
        public string MachineName => ComputerName;

        [Description("Contains information gathered about a computer.")]
        [NotNull]
        public ComputerElement ComputerElement { get; private set; }

        [Category("Classification")]
        [Description("Determines whether the node represents a non-specific computer.")]
        public bool IsAny => ComputerName == AnyComputerName;

        /// <summary>
        /// Creates a computer node from a host node; a null host node gives <see cref="Any"/>.
        /// </summary>
        [NotNull]
        public static ComputerBrowseNode FromHostBrowseNode([CanBeNull] HostBrowseNode hostBrowseNode)
        {
            ContractUtils.EnsuresNotNullResult<ComputerBrowseNode>();
            if (hostBrowseNode == null)
                return Any;
            return new ComputerBrowseNode(hostBrowseNode.HostName);
        }

        /// <summary>
        /// Determines whether this node denotes the same computer as another node. A node for any computer
        /// matches every node.
        /// </summary>
        public bool Matches([NotNull] ComputerBrowseNode other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return IsAny || string.Equals(ComputerName, other.ComputerName, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return string.Equals(ComputerName, ((ComputerBrowseNode)obj).ComputerName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ComputerName);
        }

        public override string ToString()
        {
            return ComputerName;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(ComputerName != null);
            Contract.Invariant(ComputerElement != null);
        }

        private static ComputerBrowseNode _any;
    } // ComputerBrowseNode
} // BriviNex.BaseLib.Browsing
