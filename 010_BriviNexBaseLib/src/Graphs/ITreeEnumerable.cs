using JetBrains.Annotations;

namespace BriviNex.BaseLib.Graphs
{
    /// <summary>
    /// A tree whose positions can be enumerated level by level.
    /// </summary>
    /// <typeparam name="T">The type of the tree positions.</typeparam>
    public interface ITreeEnumerable<T>
    {
        /// <summary>
        /// Returns an enumerator of the first level of the tree.
        /// </summary>
        [NotNull]
        ITreeEnumerator<T> GetTreeEnumerator();
    } // ITreeEnumerable
}
