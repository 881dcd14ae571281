/*
 * Supplies the designer with an inline extensions editor, whose template is looked up once, in the
 * constructor, from this instance's own EditorResources dictionary.
 */
using System.Windows;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Threading;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A property value editor for extensions, using the "ExtensionsEditorTemplate" inline template.
    /// </summary>
    internal class ExtensionsEditor : PropertyValueEditor
    {
        /// <summary>
        /// The field initializer loads the dictionary before the constructor body reads the
        /// template from it.
        /// </summary>
        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        public ExtensionsEditor()
        {
            // A missing key or a non-DataTemplate resource yields null here.
            InlineEditorTemplate = _editorResources["ExtensionsEditorTemplate"] as DataTemplate;
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
