using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Generic.Utilities;
using JetBrains.Annotations;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
    /// <summary>
    /// A composition of point browsing services.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [CLSCompliant(true), ComVisible(false)]
    [Facet("BriviNex.BaseLib.Forms.Connectivity.Browsing.BrowsePointServiceCompositorNodePresentation, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        "BriviNex.BaseLib.Forms.Browsing.INodePresentation, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class BrowsePointServiceCompositor : OperatePointServiceCompositor<IBrowsePointService>, IBrowsePointService
    {
        /// <summary>
        /// Gets or sets the browseable dictionary.
        /// </summary>
        [NotNull]
        protected Dictionary<IBrowsePointService, IBrowseable> BrowseableDictionary { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePointServiceCompositor"/> class.
        /// </summary>
        public BrowsePointServiceCompositor()
        {
            // Created once here and never reassigned, which keeps the non-null invariant below
            // true.
            this.BrowseableDictionary = new Dictionary<IBrowsePointService, IBrowseable>();
        }

        /// <summary>
        /// Called after the object is added.
        /// </summary>
        /// <param name="service">The service.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void AfterAdd(IBrowsePointService service)
        {
            // The base call runs first, so the service is already registered when its browseable
            // is built.
            base.AfterAdd(service);

            {
                // The service object itself serves as the root node, so each child hierarchy is
                // keyed and rooted by its own service.
                object root = service;
                // CreateBrowseable must return non-null by contract, since Root is chained
                // directly on the result.
                IBrowseable browseable = service.CreateBrowseable(root).Root(root);
                // AddNew is used, so the same service instance is expected to be added only once.
                BrowseableDictionary.AddNew(service, browseable);
            }
        }

        /// <summary>
        /// Called before the object is removed.
        /// </summary>
        /// <param name="service">The service.</param>
        protected override void BeforeRemove(IBrowsePointService service)
        {
            // Entry removal comes before the base call, mirroring AfterAdd so the dictionary never
            // holds a service the base has already dropped.
            BrowseableDictionary.RemoveExisting(service);

            base.BeforeRemove(service);
        }

        /// <summary>
        /// Determines whether the specified node represents a point.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// <b>True</b> if the node is a point node; otherwise, <b>false</b>.
        /// </returns>
        public bool IsPointNode(object node)
        {
            // A node counts as a point node if any registered service claims it; with no services
            // this is false.
            return BrowseableDictionary.Keys.Any(browsePointService => browsePointService.IsPointNode(node));
        }

        /// <summary>
        /// Obtains the node path from the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// List of nodes starting with the server root node and finishing with the point itself.
        /// </returns>
        public IEnumerable<object> NodePathFromPoint(object point)
        {
            // A null point falls back to the first registered service, because FindInterface and
            // GetInterface reject null.
            IBrowsePointService service = (point == null) ? this.Interfaces.FirstOrDefault() : this.GetInterface(point);
            if (service == null)
                return Enumerable.Empty<object>();

            // The service is prepended as the first node because it was used as the root of its
            // browseable. For example, a child path [a, b] becomes [service, a, b].
            return EnumerableUtilities.One(service).Concat(service.NodePathFromPoint(point));
        }

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // BrowseableDictionary must never be null after construction.
            System.Diagnostics.Contracts.Contract.Invariant(this.BrowseableDictionary != null);
        }
    }
}
