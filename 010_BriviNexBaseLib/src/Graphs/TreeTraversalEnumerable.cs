using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Graphs
{
    /// <summary>
    /// Enumerates all positions of a tree, depth first: each position comes before its children.
    /// </summary>
    /// <typeparam name="T">The type of the tree positions.</typeparam>
    public class TreeTraversalEnumerable<T> : IEnumerable<T>
    {
        public TreeTraversalEnumerable([NotNull] ITreeEnumerable<T> treeEnumerable)
        {
            if (treeEnumerable == null)
                throw new ArgumentNullException("treeEnumerable");
            TreeEnumerable = treeEnumerable;
        }

        [NotNull]
        public ITreeEnumerable<T> TreeEnumerable { get; private set; }

        public IEnumerator<T> GetEnumerator()
        {
            return Traverse(TreeEnumerable.GetTreeEnumerator()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static IEnumerable<T> Traverse([CanBeNull] ITreeEnumerator<T> treeEnumerator)
        {
            if (treeEnumerator == null)
                yield break;
            using (treeEnumerator)
            {
                while (treeEnumerator.MoveNext())
                {
                    yield return treeEnumerator.Current;
                    foreach (T child in Traverse(treeEnumerator.GetChildEnumerator()))
                        yield return child;
                }
            }
        }
    } // TreeTraversalEnumerable
}
