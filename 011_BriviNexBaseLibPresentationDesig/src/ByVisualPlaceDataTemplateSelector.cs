using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.Design.Utilities;

namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Represents a data template selector that selects a templete by the property box visual place -
    /// either in the properties window or in collection editor.
    /// </summary>
    internal class ByVisualPlaceDataTemplateSelector: DataTemplateSelector
    {
        #region Public methods

        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate" /> based on custom logic.
        /// </summary>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate" /> or null. The default value is null.
        /// </returns>
        /// <param name="item">The data object for which to select the template.</param><param name="container">The data-bound object.</param>
        public override System.Windows.DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null container always gets the ordinary editor template.
            if(!(container is null) && WpfPropertiesWindowUtilities.OwnerIsCollectionEditor(container))
            {
                // The lookup uses resource keys. A missing key or a resource that is not a
                // DataTemplate yields null, and the default template selection then applies.
                return _editorResources["IsNotSupportedInCollectionEditorTemplate"] as DataTemplate;
            }
            return _editorResources["ExtensionsEditorContentTemplate"] as DataTemplate;
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
            System.Diagnostics.Contracts.Contract.Invariant(_editorResources != null);
        }

        #endregion

        #region Attributes
        /// <summary>
        /// Each selector holds its own EditorResources instance, created when the selector is
        /// built.
        /// </summary>
        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        #endregion
    }

}
