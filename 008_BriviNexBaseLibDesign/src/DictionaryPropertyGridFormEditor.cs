using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// An editor that displays a <see cref="PropertyGridForm"/> showing properties of the specified object.
    /// </summary>
    public class DictionaryPropertyGridFormEditor : PropertyGridFormEditor
    {
        #region Public Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DictionaryPropertyGridFormEditor"/> class.
        /// </summary>
        public DictionaryPropertyGridFormEditor()
        {
            // This replaces the base title after the base constructor has set its own.
            FormTitle = "Dictionary Editor";
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Creates an adapter.
        /// </summary>
        [NotNull]
        protected virtual BaseLib.ComponentModel.DictionaryPropertyGridAdapter GetDictionaryPropertyGridAdapter([NotNull] IDictionary dictionary)
        {
            Contract.Requires<ArgumentNullException>(dictionary != null, "dictionary");

            // A fresh adapter wraps the dictionary on each edit. Overrides configure it before it
            // reaches the grid.
            return new BaseLib.ComponentModel.DictionaryPropertyGridAdapter(dictionary);
        }

        /// <summary>
        /// Returns the object that will be grid-edited (i.e. the selected object of the <see cref="Property Grid"/>).
        /// </summary>
        /// <param name="value"> The value argument passed to the EditValue method.</param>
        /// <returns>
        /// The object that will be grid-edited.
        /// </returns>
        [CanBeNull]
        protected override object GetGridObject([CanBeNull] object value)
        {
            var dictionary = value as IDictionary;
            // Values that are not an IDictionary yield null, so EditValue returns them unchanged
            // without a dialog.
            if (dictionary == null)
                return null;

            return GetDictionaryPropertyGridAdapter(dictionary);
        }

        #endregion
    }
}
