using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// An editor that displays a <see cref="PropertyGridForm"/> showing properties of the specified r/o object.
    /// </summary>
    public class ReadOnlyDictionaryPropertyGridFormEditor : DictionaryPropertyGridFormEditor
    {
        #region Public Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOnlyDictionaryPropertyGridFormEditor"/> class.
        /// </summary>
        public ReadOnlyDictionaryPropertyGridFormEditor()
        {
            // This replaces the titles set by the base constructors, which run first.
            FormTitle = "Dictionary Viewer";
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Creates an adapter.
        /// </summary>
        [NotNull]
        protected override BaseLib.ComponentModel.DictionaryPropertyGridAdapter GetDictionaryPropertyGridAdapter([NotNull] IDictionary dictionary)
        {
            Contract.Requires<ArgumentNullException>(dictionary != null, "dictionary");

            var gridAdapter = base.GetDictionaryPropertyGridAdapter(dictionary);
            // ReadOnly is set before the adapter is returned, so the grid only ever receives the
            // read-only adapter.
            gridAdapter.ReadOnly = true;
            return gridAdapter;
        }

        #endregion
    }
}
