namespace BriviNex.BaseLib.Design
{
    using System;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics;

    /// <summary>
    /// Implements a dropdown form type editor that enables creation of a new object of the Guid type.
    /// </summary>
    public class GuidCreateNewEditor : CreateNewObjectEditor
    {
        /// <summary>
        /// Creates a new editing object to edit, based on requested type.
        /// </summary>
        /// <param name="type">
        /// Type of requested edit object.
        /// </param>
        [NotNull]
        protected override object CreateEditObject([NotNull] Type type)
        {
            Always.RequiresNotNull(type, nameof(type));

            // The requested type is used only in the null check. Every creation yields a fresh
            // Guid.NewGuid value.
            return Guid.NewGuid();
        }
    }
}
