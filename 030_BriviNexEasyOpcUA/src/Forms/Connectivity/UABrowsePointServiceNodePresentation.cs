using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Forms.Connectivity
{
    #region Type definition

    /// <summary>
    /// Represents a node presentation that presents hosts, and the branches of an OPC UA address space tree.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [ComVisible(false)]
    public class UABrowsePointServiceNodePresentation : BaseLib.Forms.Browsing.CompositeNodePresentation
    {
        #region Public members

        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePointServiceNodePresentation"/> class.
        /// </summary>
        /// <param name="browsePointService">The browse point service to use for the root.</param>
        public UABrowsePointServiceNodePresentation([NotNull] BaseLib.Connectivity.Point.IBrowsePointService browsePointService)
        {
            // A null service is rejected up front, so BrowsePointService is never null, matching
            // its NotNull contract.
            if (browsePointService == null) throw new ArgumentNullException("browsePointService");
            // Marks the end of the precondition block so Code Contracts treats the throw above as
            // a requires clause.
            Contract.EndContractBlock();

            // Set before the child presentations are added, so the service is already in place
            // when they are attached.
            BrowsePointService = browsePointService;

            // The root presentation supplies the icon and localized label for the top node that
            // lists hosts.
            Add(new BaseLib.Forms.Browsing.RootNodePresentation(Resource1.network_transmit_receive,
                Resource1.UABrowsePointServiceNodePresentation_HostsNodeName));
            // Children are added from outermost to innermost: host, network domain, endpoint,
            // address-space node, then attribute.
            Add(new BaseLib.Forms.Browsing.HostNodePresentation());
            Add(new BaseLib.Forms.Browsing.NetworkDomainNodePresentation());
            Add(new Browsing.UAEndpointNodePresentation());
            Add(new Browsing.UANodeNodePresentation());
            Add(new Browsing.UAAttributeNodePresentation());
        }


        /// <summary>
        /// Gets the browse point service that will be used as the root of the references.
        /// </summary>
        /// <value>
        /// The value of the parameter to the constructor of the object.
        /// </value>
        [NotNull]
        public BaseLib.Connectivity.Point.IBrowsePointService BrowsePointService { get; private set; }

        #endregion
    }

    #endregion
}
