using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browseable that extends a base browseable: under given parent nodes, the nodes of extender browseables
    /// are added to the nodes of the base browseable.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class ExtensionBrowseable : MultiBrowseable
    {
        [NotNull]
        private readonly List<KeyValuePair<object, IBrowseable>> _extensions = new List<KeyValuePair<object, IBrowseable>>();

        [NotNull]
        private readonly object _serialize = new object();

        public ExtensionBrowseable([NotNull] IBrowseable baseBrowseable)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            BaseBrowseable = baseBrowseable;
        }

        /// <summary>
        /// The browseable that is extended.
        /// </summary>
        [NotNull]
        public IBrowseable BaseBrowseable { get; private set; }

        /// <summary>
        /// Adds an extender browseable whose nodes appear under the given parent node.
        /// </summary>
        public void AddExtension([NotNull] object parentNode, [NotNull] IBrowseable extenderBrowseable)
        {
            ContractUtils.RequiresNotNull(parentNode, "parentNode");
            ContractUtils.RequiresNotNull(extenderBrowseable, "extenderBrowseable");
            lock (_serialize)
            {
                _extensions.Add(new KeyValuePair<object, IBrowseable>(parentNode, extenderBrowseable));
            }
        }

        /// <summary>
        /// Gets the base browseable, followed by the extenders added for the given parent node.
        /// </summary>
        protected override IEnumerable<IBrowseable> GetBrowseables(object parentNode)
        {
            var result = new List<IBrowseable> { BaseBrowseable };
            if (parentNode == null)
                return result;
            lock (_serialize)
            {
                result.AddRange(_extensions.Where(pair => Equals(pair.Key, parentNode)).Select(pair => pair.Value));
            }
            return result;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(BaseBrowseable != null);
            Contract.Invariant(_extensions != null);
        }
    } // ExtensionBrowseable
} // BriviNex.BaseLib.Browsing
