using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;

namespace BriviNex.BaseLib.Presentation.Design
{
	// Cannot be abstract, or VS will not use this editor
	// It will use the default editor instead.
	[UsedImplicitly]
	// ReSharper disable once RedundantNameQualifier
	internal class StandardValuesEditor : PropertyValueEditor
	{
		[NotNull]
		private readonly EditorResources _editorResources = new EditorResources();

		public StandardValuesEditor()
		{
			// Inline-only editor. A missing resource key leaves the template null, with no error.
			InlineEditorTemplate = _editorResources["StandardValuesEditorTemplate"] as System.Windows.DataTemplate;
		}

		[UsedImplicitly]
		private void ObjectInvariant()
		{
		}

	}
}
