using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;

namespace BriviNex.EasyOpc.Browsing
{
    /// <summary>
    /// A browse node that represents a computer on which OPC servers of given technologies are browsed.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OpcComputerBrowseNode : ComputerBrowseNode
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="computerName">The name of the computer ("" for any computer).</param>
        /// <param name="technologies">The OPC technologies of the servers browsed on the computer.</param>
        public OpcComputerBrowseNode([NotNull] string computerName, OpcTechnologies technologies)
            : base(computerName)
        {
            Contract.Requires<ArgumentNullException>(computerName != null, "computerName");
            Technologies = technologies;
        }

        /// <summary>
        /// Constructor: the computer of the given server, browsed for servers of any technology.
        /// </summary>
        /// <param name="serverDescriptor">The server whose computer is represented.</param>
        public OpcComputerBrowseNode([NotNull] ServerDescriptor serverDescriptor)
            : this(serverDescriptor.MachineName ?? "", OpcTechnologies.All)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        }

        /// <summary>
        /// The OPC technologies of the servers browsed on the computer.
        /// </summary>
        [Description("The OPC technologies of the servers browsed on the computer.")]
        public OpcTechnologies Technologies { get; private set; }
    } // OpcComputerBrowseNode
}
