using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Graphs
{
    /// <summary>
    /// Enumerates one level of a tree; the children of the current position are enumerated by the child enumerator.
    /// </summary>
    /// <typeparam name="T">The type of the tree positions.</typeparam>
    public interface ITreeEnumerator<T> : IEnumerator<T>
    {
        /// <summary>
        /// Returns an enumerator of the children of the current position, or <c>null</c> when they cannot be had.
        /// </summary>
        [CanBeNull]
        ITreeEnumerator<T> GetChildEnumerator();
    } // ITreeEnumerator
}
