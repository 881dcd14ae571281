using System;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Threading;
using System.Windows;
using System.Windows.Controls;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A control template selector that picks a template for the control part based the value type.
    /// </summary>
    internal class AutoPropertyValueEditorContentTemplateSelector : DataTemplateSelector
    {
        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate" /> based on custom logic.
        /// </summary>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate" /> or null. The default value is null.
        /// </returns>
        /// <param name="item">The data content.</param>
        /// <param name="container">The element to which the template is applied.</param>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The runtime type of the current value wins, so a bool stored in an object-typed
            // property still gets the boolean editor; when the value is null the declared property
            // type is used instead.
            Type valueType = (item as PropertyValue)?.Value?.GetType()
              ?? (item as PropertyValue)?.ParentProperty?.PropertyType;
            // IsAssignableFrom against bool matches only bool itself. A nullable bool property
            // whose value is null falls back to the default template.
            if (valueType != null && typeof(bool).IsAssignableFrom(valueType))
            {
                // Boolean type
                return _editorResources["BooleanTypeEditorTemplate"] as DataTemplate;
            }
            else
            {
                // Default control
                return _editorResources["DefaultTypeEditorTemplate"] as DataTemplate;
            }
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
