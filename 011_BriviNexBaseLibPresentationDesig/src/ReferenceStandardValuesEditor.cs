using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;

namespace BriviNex.BaseLib.Presentation.Design
{
	// Cannot be abstract, or VS will not use this editor
	// It will use the default editor instead.
	[UsedImplicitly]
	// ReSharper disable once RedundantNameQualifier
	internal class ReferenceStandardValuesEditor : PropertyValueEditor
	{
		[NotNull]
		private readonly EditorResources _editorResources = new EditorResources();

		public ReferenceStandardValuesEditor()
		{
			// This editor has no dialog. It is only an inline template chosen by resource key,
			// which is null if the key is missing.
			InlineEditorTemplate = _editorResources["ReferenceStandardValuesEditorTemplate"] as System.Windows.DataTemplate;
		}

		[UsedImplicitly]
		private void ObjectInvariant()
		{
		}

	}
}
