#region Using directives

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Type editor for a <see cref="Guid"/> value, used to create a new GUID value.
    /// </summary>
    public class GuidCreateNewEditor : CreateNewObjectEditor
    {
        #region Protected Instance Methods

        /// <summary>
        /// Creates a new object to be edited.
        /// </summary>
        /// <returns>
        /// A new object.
        /// </returns>
        [NotNull]
        protected override object CreateNewEditObject()
        {
            // The incoming value is ignored. Each call yields a newly generated GUID.
            return Guid.NewGuid();
        }

        #endregion
    }
}
