using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.Browsing
{
    /// <summary>
    /// A browse node that represents an OPC server.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ServerBrowseNode : IServerBrowseNode
    {
        /// <summary>
        /// Constructor from a server descriptor (no details about the server).
        /// </summary>
        public ServerBrowseNode([NotNull] ServerDescriptor serverDescriptor)
            : this(serverDescriptor, null)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        }

        /// <summary>
        /// Constructor from a browsed server element.
        /// </summary>
        public ServerBrowseNode([NotNull] ServerElement serverElement)
            : this(new ServerDescriptor(serverElement), serverElement)
        {
            Contract.Requires<ArgumentNullException>(serverElement != null, "serverElement");
        }

        private ServerBrowseNode([NotNull] ServerDescriptor serverDescriptor, [CanBeNull] ServerElement serverElement)
        {
            ServerDescriptor = serverDescriptor;
            ServerElement = serverElement;
        }

        /// <summary>
        /// Identifies the server.
        /// </summary>
        [Description("Identifies the OPC server.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Information gathered about the server, when it has been browsed.
        /// </summary>
        [Description("Information gathered about the OPC server.")]
        public ServerElement ServerElement { get; private set; }

        /// <inheritdoc/>
        public override bool Equals([CanBeNull] object obj)
        {
            var other = obj as ServerBrowseNode;
            return (other != null) && Equals(ServerDescriptor, other.ServerDescriptor);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ServerDescriptor.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return ServerDescriptor.ToString();
        }
    } // ServerBrowseNode
}
