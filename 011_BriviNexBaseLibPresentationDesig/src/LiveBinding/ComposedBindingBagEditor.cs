/*
 * A dialog-style property editor for a composed binding bag. Its inline template comes from its
 * own EditorResources. Invoking the dialog finds the design-time instance that owns the edited
 * value, which is the element rather than the bag. It then starts editing all live bindings of
 * that instance by its object name, passing the designer context and current selection. Afterwards
 * it raises Refresher.
 */
using System.Windows;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.PropertyEditing;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Presentation.LiveBinding;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    internal class ComposedBindingBagEditor : DialogPropertyValueEditor
    {
        [NotNull] public Refresher Refresher { get; } = new Refresher();

        public ComposedBindingBagEditor()
        {
            InlineEditorTemplate = _editorResources["ComposedBindingBagEditorTemplate"] as DataTemplate;
        }


        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            if (propertyValue is null)
                return;

            // Find ModelItem instance of the element being edited (not of the composed binging bag!)
            var instance = WpfDesignUtilities.FindInstance(propertyValue);

            // The context and the selection use null propagation, so a property without a context
            // passes nulls here instead of throwing.
            BindingContextMenuProvider.InternalAllEditLiveBindingsWithException(
                propertyValue.ParentProperty?.Context,
                propertyValue.ParentProperty?.Context?.Items?.GetValue<Selection>(),
                PresentationComponentModelUtilities.GetObjectName(instance));

            // This runs only after the edit call returns normally, so Refresher subscribers are
            // notified once the bindings may have changed.
            Refresher.RaiseRefresh();
        }

        #region Private fields

        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        #endregion
    }
}
