/*
 * An inline-only property editor; construction only loads the OnlineDesignEditorTemplate data
 * template from its own EditorResources, which is null if not a DataTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Design.PropertyEditing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    internal class OnlineDesignEditor : PropertyValueEditor
    {
        #region Construction

        public OnlineDesignEditor()
        {
            InlineEditorTemplate = _editorResources["OnlineDesignEditorTemplate"] as DataTemplate;
        }

        #endregion

        #region Private fields

        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        #endregion
    }
}
