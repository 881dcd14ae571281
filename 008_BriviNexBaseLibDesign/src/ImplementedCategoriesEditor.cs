using System;
using System.Collections.ObjectModel;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Type editor that shows <see cref="CollectionForm"/> editing a value of type <see cref="System.Collections.ObjectModel.Collection{Guid}"/>.
    /// </summary>
    public class ImplementedCategoriesEditor : CollectionEditor2
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImplementedCategoriesEditor"/> class.
        /// </summary>
        public ImplementedCategoriesEditor()
            : base(typeof(Collection<Guid>))
        {
            // Items are category GUIDs. Their order is not editable because ordering is switched
            // off.
            SupportOrdering = false;
            Title = "Implemented Categories Editor";
        }
    }
}
