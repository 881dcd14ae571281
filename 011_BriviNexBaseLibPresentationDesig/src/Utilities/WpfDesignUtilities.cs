using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using JetBrains.Annotations;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Services;
using BriviNex.BaseLib.Forms.Common;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Extensions;

namespace BriviNex.BaseLib.Presentation.Design.Utilities
{
    /// <summary>
    /// Helpers linking WPF designer property entries to the edited instances and model items.
    /// </summary>
    internal static class WpfDesignUtilities
    {
        /// <summary>
        ///     Tries to find instance that a given WPF property relates to.
        /// </summary>
        /// <param name="propertyValue">The WPF property.</param>
        /// <returns>The found instance, or null if not found.</returns>
        /// <remarks>
        ///     Finds the instance whose property that relates to the WPF property editor is a display for.
        /// </remarks>
        [CanBeNull]
        public static object FindInstance([CanBeNull] PropertyValue propertyValue)
        {
            // The parent property carries the context needed to find the owning instance.
            return FindInstance(propertyValue?.ParentProperty);
        }

        /// <summary>
        ///     Tries to find instance that a given WPF property relates to.
        /// </summary>
        /// <param name="propertyValue">The WPF property value.</param>
        /// <param name="instanceModelItem">Found model item that represents the instance, or null if not found.</param>
        /// <returns>The found instance, or null if not found.</returns>
        /// <remarks>
        ///     Finds the instance whose property that relates to the WPF property editor is a display for.
        ///     If the instance itself is being manipulated, then <see cref="PropertyEntryExtension.GetModelItem" />
        ///     typically does not carry a value.
        /// </remarks>
        [CanBeNull]
        public static object FindInstance([CanBeNull] PropertyValue propertyValue, [CanBeNull] out ModelItem instanceModelItem)
        {
            // The overload with the out parameter also reports which model item was used.
            return FindInstance(propertyValue?.ParentProperty, out instanceModelItem);
        }

        /// <summary>
        ///     Tries to find instance that a given WPF property relates to.
        /// </summary>
        /// <param name="property">The WPF property editor.</param>
        /// <returns>The found instance, or null if not found.</returns>
        [CanBeNull]
        public static object FindInstance([CanBeNull] PropertyEntry property)
        {
            // Uses the parent value first and falls back to the primary selection's current value.
            if (property is null)
                return null;

            // Null when the property is directly on the selected item rather than on a nested
            // value.
            object result = property.ParentValue?.Value;
            if (result is null)
                result = property.Context?.Items?.GetValue<Selection>()?.PrimarySelection?.GetCurrentValue();

            return result;
        }

        /// <summary>
        ///     Tries to find instance that a given WPF property relates to.
        /// </summary>
        /// <param name="property">The WPF property editor.</param>
        /// <param name="instanceModelItem">Found model item that represents the instance, or null if not found.</param>
        /// <returns>The found instance, or null if not found.</returns>
        /// <remarks>
        ///     If the instance itself is being manipulated, then <see cref="PropertyEntryExtension.GetModelItem" />
        ///     typically does not carry a value.
        /// </remarks>
        [CanBeNull]
        public static object FindInstance([CanBeNull] PropertyEntry property, [CanBeNull] out ModelItem instanceModelItem)
        {
            // Assigned before any return so the out value is always defined.
            instanceModelItem = null;
            if (property is null)
                return null;

            object result = property.ParentValue?.Value;
            if (result is not null)
            {
                // The model item may be null even when an instance was found.
                instanceModelItem = property.GetModelItem();
                return result;
            }

            // The selection gives both the instance and its model item in one step.
            ModelItem actualModelItem = property.GetPrimarySelection();
            instanceModelItem = actualModelItem;
            return actualModelItem?.GetCurrentValue();
        }

        /// <summary>
        ///     Returns the <see cref="PropertyDescriptor" /> corresponding to this property within a given instance.
        /// </summary>
        /// <param name="propertyValue">The WPF property value.</param>
        /// <param name="instance">The object whose property we are accessing.</param>
        /// <returns>The property descriptor.</returns>
        /// <remarks>
        ///     First obtains the property descriptor from the instance. If attributes are available from the WPF property
        ///     entry, a new property descriptor is created that is adorned by these attributes.
        /// </remarks>
        [CanBeNull]
        public static PropertyDescriptor RetrievePropertyDescriptor([CanBeNull] PropertyValue propertyValue, [CanBeNull] object instance)
        {
            // Obtain the property name and the property entry attributes
            string propertyName = propertyValue?.ParentProperty?.PropertyName;
            // Read before the descriptor so the entry's attributes can be layered on top of it.
            Attribute[] propertyEntryAttributes = WpfVSxxxxDesignUtilities.GetAttributesPropertyValueAsArray(propertyValue?.ParentProperty);

            // Obtain an instance of a property descriptor based on the instance and the original property descriptor
            // from the type, if available
            PropertyDescriptor result = null;
            // TypeDescriptor.GetProperties returns null for an unknown name, so the result stays
            // null.
            if (!string.IsNullOrEmpty(propertyName))
                result = TypeDescriptor.GetProperties(instance)[propertyName];

            // If we have both attributes and property descriptor, create a replacement of the property descriptor
            // (we cannot change properties of the existing one, because the attributes are read-only)

            if (propertyEntryAttributes is not null && result is not null)
                result = new AttributedPropertyDescriptor(result, propertyEntryAttributes);

            // Return the result (may be null)
            return result;
        }

        /// <summary>
        /// Reconciles the instance with the model after a property change. With
        /// RefreshProperties.All, it also re-inserts the whole item so that the designer redraws
        /// every property.
        /// </summary>
        public static void RefreshWholeInstance([NotNull] PropertyValue propertyValue)
        {
            // Obtain the model property
            ModelProperty modelProperty = propertyValue.GetModelProperty();
            // Without a model property there is nothing to compare IsSet against.
            if (modelProperty is null)
                return;

            // Test whether the property requires refreshing all properties after every change
            bool refreshAll = modelProperty.GetAttributes(typeof(RefreshPropertiesAttribute))?.FirstOrDefault() is RefreshPropertiesAttribute refreshAttribute
                && refreshAttribute.RefreshProperties == RefreshProperties.All;

            // Get the instance
            object instance = FindInstance(propertyValue);

            // Obtain an instance of a property descriptor that was constructed for the specific property
            PropertyDescriptor propertyDescriptor = RetrievePropertyDescriptor(propertyValue, instance);

            // Update the instance.
            bool removeValueResultBackupNeeded = false;
            // The instance side is changed only when both descriptor and instance exist.
            if (propertyDescriptor is not null && instance is not null)
            {
                // The value is non-default but the model has no setting, so the instance is reset
                // to match the model.
                if (propertyDescriptor.WpfDesignerShouldSerializeValue(instance))
                {
                    // A set model property needs nothing here.
                    if (!modelProperty.IsSet)
                    {
                        // With refreshAll the reset is postponed and applied to the model item's
                        // current value, which is the object re-inserted below.
                        if (refreshAll)
                            removeValueResultBackupNeeded = true;
                        else
                            propertyDescriptor.ResetValue(instance);
                    }
                }
                else
                {
                    // The instance holds a default value but the model still stores one, so the
                    // model entry is cleared.
                    if (modelProperty.IsSet && !refreshAll)
                    {
                        // Clearing may change the instance value, so it is saved first and written
                        // back afterwards.
                        object resultBackup = propertyDescriptor.GetValue(instance);
                        modelProperty.ClearValue();
                        propertyDescriptor.SetValue(instance, resultBackup);
                    }
                }
            }

            // The rest is not done when we don't refresh all properties
            if (!refreshAll)
                return;

            // Obtain the actual model item
            var modelItem = modelProperty.Parent;
            // No parent item means nothing to re-insert.
            if (modelItem is null)
                return;

            // Trigger refreshing of the whole model item.
            object modelItemValue = modelItem.GetCurrentValue();
            // removeValueResultBackupNeeded is set only when propertyDescriptor is not null, so it
            // is never null here.
            if (modelItemValue is not null && removeValueResultBackupNeeded)
                propertyDescriptor.ResetValue(modelItemValue);

            // The current value is read again after the reset above.
            RefreshInstance(propertyValue, modelProperty, modelItem.GetCurrentValue());
        }

        /// <summary>
        ///     Re-inserts the instance into the model, thus effecting visual representations of the property due to
        ///     changes to the model.
        /// </summary>
        /// <param name="propertyValue">The WPF property value.</param>
        /// <param name="modelProperty">The model property (can be null).</param>
        /// <param name="value">The value to save (can be null).</param>
        /// <remarks>
        ///     In order to replicate model changes in the designer, we have to re-insert the instance back into the document,
        ///     either into the property it is a value of, or into its parent collection.
        /// </remarks>
        private static void RefreshInstance([NotNull] PropertyValue propertyValue, [CanBeNull] ModelProperty modelProperty, [CanBeNull] object value)
        {
            // Lets callers pass null when they have no model property yet.
            if (modelProperty is null)
                modelProperty = propertyValue.GetModelProperty();

            // Obtain the model item
            var modelItem = modelProperty?.Parent;
            if (modelItem is null)
                return;

            EditingContext context = propertyValue.ParentProperty?.Context;
            // Captured before re-insertion because the old model item leaves the model.
            bool wasSelected = propertyValue.ParentProperty?.Context?.Items?.GetValue<Selection>()?.PrimarySelection == modelItem;
            string name = modelItem.Name;
            ModelItem newModelItem = null;

            // Obtain the root object, for the presentation context
            object root = propertyValue.ParentProperty?.Context?.Services?.GetService<ModelService>()?.Root?.GetCurrentValue();
            // The document root lets the save step resolve references relative to the whole
            // document.
            var presentationContext = new PresentationContext { IsValid = true, RootObjectProvider = new RootObjectProvider(root) };

            // This is a property setting
            var modelValue = modelItem.Source;
            // A non-null Source means the item is the value of a property, so it is saved back
            // into that property under the same name.
            if (modelValue is not null)
                newModelItem = ComponentModelDesignUtilities.SaveValue(modelValue, value, name, presentationContext);
            else
            {
                // Otherwise, this is a collection item, so remove it from the collection and then add it back in
                var modelItemParent = modelItem.Parent;
                var modelItemCollection = modelItemParent?.Content?.Collection;
                // The item is re-inserted only when its parent's content is a collection that
                // still holds it.
                if (modelItemCollection is not null)
                {
                    if (modelItemCollection.Contains(modelItem))
                    {
                        // Remove and add share one edit scope, so they are committed together;
                        // disposing without Complete abandons them.
                        using (ModelEditingScope editingScope = modelItemParent.BeginEdit())
                        {
                            modelItemCollection.Remove(modelItem);
                            newModelItem = ComponentModelDesignUtilities.SaveValue(modelItemCollection, value, name, presentationContext);
                            editingScope?.Complete();
                        }
                    }
                }
            }

            // Attempt to re-select
            if (newModelItem is not null)
            {
                // Selection is restored only when the old item was the primary selection.
                if (wasSelected)
                    SelectionOperations.SelectOnly(context, newModelItem);
            }
        }

        /// <summary>
        /// Returns the first contained item whose value is not a T, or the root when all are T or
        /// none exist.
        /// </summary>
        [CanBeNull]
        internal static ModelItem FindFirstNoTypeElement<T>([NotNull] ModelItem root)
            where T : class
        {
            return root.GetAllContentedModelItemsWithNames((modelItem) => (modelItem is not null) && !(modelItem.GetCurrentValue() is T))
                .Keys.FirstOrDefault() ?? root;
        }

        /// <summary>
        /// Designer metadata attributes come first, then the type's own reflected attributes, also
        /// inherited ones. Duplicates are kept.
        /// </summary>
        [NotNull]
        internal static IEnumerable<Attribute> GetAttributes([NotNull] Type type)
        {
            // Obtain the metadata attributes, including the inherited ones (the result can be empty)
            IEnumerable<Attribute> attributes = WpfVSxxxxDesignUtilities.GetMetadataAttributes(type, null, true);
            // Append the custom attributes of the type
            return attributes.Concat(type.GetCustomAttributes(true).OfType<Attribute>());
        }

        /// <summary>
        /// Maps each search object by reference to the model item whose current value it is. Slots
        /// without a match stay null. When the same value appears more than once, the last item in
        /// enumeration order wins.
        /// </summary>
        [NotNull]
        public static ModelItem[] SearchModelItems([NotNull] ModelItem root, [NotNull] object[] searchObjects)
        {
            IEnumerable<ModelItem> allModelItems = root.GetAllContentedModelItems();
            int count = searchObjects.Length;
            var result = new ModelItem[count];
            // An empty search list returns an empty array without walking the model.
            if (count <= 0)
                return result;

            for (int i = 0; i < count; i++)
                result[i] = null;

            // For each model item, find the first searched object that is the same reference as its current value.
            foreach (ModelItem modelItem in allModelItems)
            {
                object currentValue = modelItem?.GetCurrentValue();
                if (currentValue is not null)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Reference equality, not Equals, so equal but distinct objects are not
                        // matched.
                        if (searchObjects[i] == currentValue)
                        {
                            result[i] = modelItem;
                            // One model item fills at most the first slot holding its value;
                            // duplicate search objects after it stay null.
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     Displays error information using a standard form.
        /// </summary>
        /// <param name="title">The dialog title.</param>
        /// <param name="labelText">The dialog label text.</param>
        /// <param name="exceptions">The exceptions.</param>
        public static void ShowError([LocalizationRequired] [CanBeNull] string title, [LocalizationRequired] [CanBeNull] string labelText, [NotNull] IEnumerable<Exception> exceptions)
        {
            // The using statement disposes the form once ShowDialog returns.
            using var form = new ErrorListForm();
            form.Text = title;
            if (labelText is not null)
            {
                // The label is found by control name; when it is absent, the label text is
                // silently not shown.
                if (form.Controls.Find("label1", true).FirstOrDefault() is System.Windows.Forms.Label label)
                    label.Text = labelText;
            }
            form.Exceptions = exceptions;
            // Modal, so the call blocks until the user closes the list.
            form.ShowDialog();
        }
    }
}
