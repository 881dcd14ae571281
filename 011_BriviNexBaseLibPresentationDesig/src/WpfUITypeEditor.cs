using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;

namespace BriviNex.BaseLib.Presentation.Design
{
	// Cannot be abstract, or VS will not use this editor
	// It will use the default editor instead.
	[UsedImplicitly]
	// ReSharper disable once RedundantNameQualifier
	internal class WpfUITypeEditor : PropertyValueEditor
	{
		[NotNull]
		private readonly EditorResources _editorResources = new EditorResources();

		public WpfUITypeEditor()
		{
			// Inline-only editor. The template comes from the shared resources by key and is null
			// if the key is missing.
			InlineEditorTemplate = _editorResources["WpfUITypeEditorTemplate"] as System.Windows.DataTemplate;
		}

		[UsedImplicitly]
		private void ObjectInvariant()
		{
		}
	}
}
