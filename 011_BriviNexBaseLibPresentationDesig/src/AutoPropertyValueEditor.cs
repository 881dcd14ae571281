using System.Windows;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Threading;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A property value editor that picks a template based on the property type.
    /// </summary>
    internal class AutoPropertyValueEditor : PropertyValueEditor
    {
        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        public AutoPropertyValueEditor()
        {
            // Each instance loads its own EditorResources dictionary; a missing key or a
            // non-DataTemplate entry leaves the template null.
            InlineEditorTemplate = _editorResources["AutoPropertyValueEditorTemplate"] as DataTemplate;
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
