/*
 * Supplies the designer with an inline debug editor, whose template is looked up once, in the
 * constructor, from this instance's own EditorResources dictionary.
 */
using System.Windows;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Threading;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A property value editor that shows debug info.
    /// </summary>
    internal class DebugPropertyValueEditor : PropertyValueEditor
    {
        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        public DebugPropertyValueEditor()
        {
            // A missing key or a resource that is not a DataTemplate leaves InlineEditorTemplate
            // null, because of the "as" cast.
            InlineEditorTemplate = _editorResources["DebugPropertyValueEditorTemplate"] as DataTemplate;
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
