/*
 * A dialog property editor for the binding bag of one extendee. InternalShowDialog first resolves
 * the root from the primary selection. It then finds the extendee and whether it is an element
 * binding, and reads the provider name from the parent SetExtendedProperty. Next it prepares that
 * binding extender through ComponentModelDesignInstances.Current and locates the extendee's
 * component. After BindingBagEditor returns a bag, the editor stores it in the extender, then in
 * the designer model. Element bindings go on the element and component bindings on the root. The
 * shared design instances are reset afterwards in every case.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Forms.Design;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.PropertyEditing;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Forms.Common;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    internal class SetBindingBagEditor : DialogPropertyValueEditor
    {
        #region Construction

        public SetBindingBagEditor()
        {
            InlineEditorTemplate = _editorResources["SetBindingBagEditorTemplate"] as DataTemplate;
        }

        #endregion


        #region Overridden methods

        // Provides the ability for inline editors to open a dialog. This method is called when the user invokes the dialog and display it.
        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            // Every exception from validation, editing or saving is shown in ExceptionBox instead
            // of propagating to the designer host.
            try
            {
                InternalShowDialog(propertyValue, commandSource);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        #endregion


        private void InternalShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            if (propertyValue is null)
                return;

            // Find the root ModelItem
            var rootModelItem = propertyValue.ParentProperty?.Context?.Items?.GetValue<Selection>()?.PrimarySelection?.Root;
            if (rootModelItem is null)
                throw new InvalidOperationException(Resource1.RootElementNotFoundText);
            var root = rootModelItem.GetCurrentValue();
            // The root must be a FrameworkElement. A missing root and a non-element root raise the
            // same error.
            if (!(root is FrameworkElement))
                throw new InvalidOperationException(Resource1.RootElementNotFoundText);

            var extendee = propertyValue.GetExtendee(out var isElementBinding, out _, out var extendeeModelItem);
            // isElementBinding is a nullable flag; null means the binding kind could not be
            // determined and is treated like a missing extendee.
            if (extendee is null || isElementBinding is null)
                throw new InvalidOperationException(Resource1.SetBindingBagEditor_ExtendeeNotFoundText);

            string extenderName = PresentationComponentModelUtilities.GetObjectName(
                propertyValue.GetParentObject<SetExtendedProperty>(true)?.Provider);

            // This is set only after a component-binding save, so the properties window is
            // refreshed only in that case.
            bool refresh = false;
            try
            {
                // Work directly with binging extender
                if (!(ComponentModelDesignInstances.Current.PrepareForObject(rootModelItem, extenderName) is BindingExtender bindingExtender) ||
                    string.IsNullOrEmpty(extenderName))
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture, Resource1.BindingExtenderNotFoundTextFormat, extenderName ?? Resource1.NoExtenderText));

                // Locate the extendee as a component
                var unproxiedExtendee = (extendee as IObjectProxy)?.ProxiedObject ?? extendee;
                // The component is found by its element first; the name lookup below is a fallback
                // when no component wraps that object.
                var extendeeComponent = bindingExtender.Container?.Components?.FindComponentWithElement(unproxiedExtendee);
                if (extendeeComponent is null)
                {
                    var extendeeName = PresentationComponentModelUtilities.GetObjectName(extendee);
                    if (extendeeName is not null)
                    {
                        extendeeComponent = bindingExtender.Container?.Components?.FindComponentByName(extendeeName);
                    }
                }
                var extendeeObjectName = PresentationComponentModelUtilities.GetObjectName(extendeeComponent);
                // Element bindings need the model item to save on, and component bindings need a
                // non-empty component name, so either gap aborts before the editor opens.
                if ((extendeeComponent is null) || ((extendeeModelItem is null) && isElementBinding.Value) ||
                    (!isElementBinding.Value && string.IsNullOrEmpty(extendeeObjectName)))
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture, Resource1.ElementNotFoundTextFormat, extendee));

                // Get the current binding set binding bag.
                var bindingBag = bindingExtender.GetBindingBag(extendeeComponent);

                // A null result from the editor skips every write below.
                var newBindingBag = new BindingBagEditor().EditBindingBag(
                    null, extendeeComponent, bindingExtender.Container, bindingBag, true);
                if (newBindingBag is not null)
                {
                    // It appears that when the collection editor has been invoked, everything we do here
                    // is "too late" as the PropertyValue has disappeared from the "roster" meanwhile.
                    // So we hack: we add the UIService again so that design features will work later.
                    ComponentModelDesignInstances.Current.AddUIService();

                    // Set the binging bag.
                    bindingExtender.SetBindingBag(extendeeComponent, newBindingBag);
                    // The bag is read back after setting it, so the model receives the bindings
                    // the extender actually holds.
                    newBindingBag = bindingExtender.GetBindingBag(extendeeComponent);

                    if (isElementBinding.Value)
                    {
                        // Is the element binding => set the set-extended-property on the element
                        LiveBindingDesignUtilities.SaveSetElementBindingBag(extendeeModelItem, extenderName, newBindingBag.Bindings.ToArray(), null);
                    }
                    else
                    {
                        // Is the extendee binding => set the set-extended-property on the root.
                        LiveBindingDesignUtilities.SaveSetComponentBindingBag(
                            rootModelItem, extendeeObjectName, extenderName, newBindingBag.Bindings.ToArray(), null);
                        // Only the root's model changes in this branch, so the properties window
                        // is asked to refresh afterwards.
                        refresh = true;
                    }
                }
            }
            finally
            {
                // This runs in finally, so the prepared design instances are reset even when
                // validation or saving throws.
                ComponentModelDesignInstances.Current.ResetWithouException();
                if (refresh)
                {
                    WpfPropertiesWindowUtilities.Refresh(propertyValue.ParentProperty?.Context, true);
                }
            }
        }

        #region Private fields

        [NotNull]
        private readonly EditorResources _editorResources = new EditorResources();

        #endregion
    }
}
