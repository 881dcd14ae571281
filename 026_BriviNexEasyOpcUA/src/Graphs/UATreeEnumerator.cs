using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.Graphs;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Tree enumerator of UA nodes.
    /// </summary>
    internal class UATreeEnumerator : ITreeEnumerator<UATreePosition>
    {
        /// <summary>
        /// Delegate used to browse nodes.
        /// </summary>
        [NotNull] public delegate IEnumerable<UANodeElement> BrowseNodesDelegate(
            [NotNull] UANodeDescriptor nodeDescriptor);

        

        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="treePositionCollection">
        /// Collection of the tree positions.
        /// </param>
        /// <param name="browseNodes">
        /// Delegate for browsing nodes.
        /// </param>
        /// <param name="nodeDescriptor">
        /// Descriptor of the Node.
        /// </param>
        /// <param name="nodeElementEnumerable">
        /// Enumerable with the elements representing the nodes.
        /// </param>
        public UATreeEnumerator(
            [NotNull] BrowseNodesDelegate browseNodes,
            [NotNull] UATreePositionCollection treePositionCollection,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] IEnumerable<UANodeElement> nodeElementEnumerable)
        {
            // The enumerator is taken at construction, so the node enumerable is iterated once for
            // the life of this object.
            BrowseNodes = browseNodes;
            TreePositionCollection = treePositionCollection;
            NodeDescriptor = nodeDescriptor;
            _enumerator = nodeElementEnumerable.GetEnumerator();
        }

        /// <summary>
        /// Gets the browse notes delegate.
        /// </summary>
        /// <value>The browse nodes delegate.</value>
        [NotNull] public BrowseNodesDelegate BrowseNodes { get; private set; }
        /// <summary>
        /// Gets the node element.
        /// </summary>
        /// <value>The node descriptor.</value>
        [NotNull] public UANodeDescriptor NodeDescriptor { get; private set; }
        /// <summary>
        /// Gets the tree collection.
        /// </summary>
        /// <value>The tree collection.</value>
        [NotNull] public UATreePositionCollection TreePositionCollection { get; private set; }

        /// <summary>
        /// Provides an enumerator for a child node.
        /// </summary>
        /// <returns>
        /// An enumerator for this tree enumerator's current tree position.
        /// </returns>
        [CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
        public ITreeEnumerator<UATreePosition> GetChildEnumerator()
        {
            // Current is the position this enumerator is on, so call MoveNext first.
            if (Current == null)
                throw new InvalidOperationException("Current must not be null.");

            UANodeDescriptor currentNodeDescriptor = Current;

            IEnumerable<UANodeElement> nodeEnumerable = null;
            UAException exception = null;
            try
            {
                // A browse failure is stored on the position and not thrown, so the walk can go on
                // past nodes that cannot be browsed.
                nodeEnumerable = BrowseNodes(currentNodeDescriptor);
            }
            catch (UAException ex)
            {
                exception = ex;
            }

            // This is written on every call, so a successful browse clears an exception left by an
            // earlier failed one.
            Current.BrowseException = exception;
            if (exception != null)
                return null;

            // The child enumerator shares the position collection, so every level registers its
            // positions in one keyed store.
            return new UATreeEnumerator(BrowseNodes,
                TreePositionCollection, currentNodeDescriptor, nodeEnumerable);
        }

        /// <summary>
        /// Gets the element in the collection at the current position.
        /// </summary>
        /// <returns>
        /// The element in the collection at the current position.
        /// </returns>
        [NotNull]
        public UATreePosition Current
        {
            get
            {
                // The lock makes concurrent reads of Current create and register only one position
                // for the present element.
                lock (_serialize)
                {
                    if (_current == null)
                    {
                        var current = _enumerator.Current;
                        // The parent descriptor is this enumerator's node, and it must already be
                        // in the collection because the UATreePosition constructor looks it up
                        // there.
                        _current = new UATreePosition(TreePositionCollection, current, NodeDescriptor);
                        // A node reached a second time keeps its first registered position, but
                        // this enumerator still returns the new instance.
                        if (!TreePositionCollection.Contains(_current.NodeId))
                            TreePositionCollection.Add(_current);
                    }
                }

                return _current;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            _enumerator.Dispose();
        }

        /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        /// <returns>
        /// The current element in the collection.
        /// </returns>
        [NotNull]
        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        /// <summary>
        /// Advances the enumerator to the next element of the collection.
        /// </summary>
        /// <returns>
        /// true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
        /// </returns>
        public bool MoveNext()
        {
            // Clearing the cached position makes the next read of Current build one for the new
            // element.
            _current = null;
            return _enumerator.MoveNext();
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        public void Reset()
        {
            // The cache is cleared along with the reset so Current is rebuilt after the next
            // MoveNext.
            _current = null;
            _enumerator.Reset();
        }

        [NotNull] private readonly IEnumerator<UANodeElement> _enumerator;
        [CanBeNull] private UATreePosition _current;

        [NotNull] private readonly object _serialize = new object();
    }
}
