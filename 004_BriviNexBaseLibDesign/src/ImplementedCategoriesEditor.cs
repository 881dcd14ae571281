namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Implements a generic collection editor with editing modal dialog.
    /// </summary>
    public class ImplementedCategoriesEditor : CollectionEditor2
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ImplementedCategoriesEditor()
            : base(typeof(Collection<Guid>))
        {
            // Items are Guids, and order is not meaningful for them.
            SupportOrdering = false;
            Title = "Implemented Categories Editor";
        }
    }
}
