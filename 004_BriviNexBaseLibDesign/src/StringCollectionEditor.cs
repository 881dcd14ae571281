namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Collections.Specialized;

    using BriviNex.BaseLib.Diagnostics;

    /// <summary>
    /// Implements a generic collection editor with editing modal dialog for string collections.
    /// </summary>
    public class StringCollectionEditor : CollectionEditor2
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public StringCollectionEditor()
            : base(typeof(StringCollection))
        {
            // New string items cannot come from the default creation path, because string has no
            // parameterless constructor. CreateInstance below supplies them instead.
            Title = "String Collection Editor";
        }

        /// <summary>
        /// Creates an instance of the specified collection item type.
        /// </summary>
        /// <param name="itemType">
        /// The type of item to create.
        /// </param>
        /// <returns>
        /// A new instance of the specified object.
        /// </returns>
        protected override object CreateInstance(Type itemType)
        {
            Always.RequiresNotNull(itemType, nameof(itemType));
            // Only string items are accepted; any other item type fails the requirement.
            Always.Requires<ArgumentException>(itemType == typeof(string));

            // A new entry starts as an empty string for the user to fill in.
            return string.Empty;
        }
    }
}
