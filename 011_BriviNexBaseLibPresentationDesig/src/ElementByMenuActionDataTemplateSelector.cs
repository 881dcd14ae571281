using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Interaction;
using BriviNex.BaseLib.Threading;
// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A data template selector that picks a template for a menu action based on whether it is checkable.
    /// </summary>
    internal class ElementByMenuActionDataTemplateSelector : DataTemplateSelector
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
            var menuAction = item as MenuAction;
            // A null or non-MenuAction item falls through to the plain text template.
            if (menuAction != null && menuAction.Checkable)
            {
                // Checkable menu action
                return _editorResources["CheckBoxMenuActionTemplateKey"] as DataTemplate;
            }
            else
            {
                // Default control
                return _editorResources["TextBlockMenuActionTemplateKey"] as DataTemplate;
            }
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
