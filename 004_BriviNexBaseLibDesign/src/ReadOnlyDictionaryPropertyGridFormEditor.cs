namespace BriviNex.BaseLib.Design
{
    using System.Collections;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Drawing;

    /// <summary>
    /// Implements a generic form viewer (read-only) with grid. Handles <see cref="IDictionary"/>.
    /// </summary>
    public class ReadOnlyDictionaryPropertyGridFormEditor : DictionaryPropertyGridFormEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ReadOnlyDictionaryPropertyGridFormEditor()
        {
            // A Title from a CollectionEditorParametersAttribute still replaces this title at edit
            // time.
            FormTitle = "Dictionary Viewer";
        }

        /// <summary>
        /// Gets the object to be displayed in the grid (the editor).
        /// </summary>
        /// <param name="dictionary">
        /// Value.
        /// </param>
        [NotNull]
        protected override DictionaryPropertyGridAdapter GetDictionaryPropertyGridAdapter([NotNull] IDictionary dictionary)
        {
            Always.RequiresNotNull(dictionary, nameof(dictionary));

            // The base builds the adapter, and only the ReadOnly flag is added here, so the
            // construction stays shared with the editing variant.
            var dictionaryPropertyGridAdapter = base.GetDictionaryPropertyGridAdapter(dictionary);
            dictionaryPropertyGridAdapter.ReadOnly = true;

            return dictionaryPropertyGridAdapter;
        }
    }
}
