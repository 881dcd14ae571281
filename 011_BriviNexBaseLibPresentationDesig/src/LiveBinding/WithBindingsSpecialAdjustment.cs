/*
 * A save adjustment that detaches named-reference binding groups from a SetBindingBag before it is
 * saved and restores them afterwards. An instance made with only a property name serves as the
 * factory. Its BeforeSave captures the groups by index into a new instance and clears them on the
 * bindings. The AfterSave of that new instance writes each group back, by the same index, to the
 * model items under the property name and to their live binding objects. BeforeSave must therefore
 * run before the save and AfterSave after it.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Windows.Design.Model;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.LiveBinding;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    // Internal to the Framework
    internal class WithBindingsSpecialAdjustment : IBeforeSaveAdjustment, IAfterSaveAdjustment
    {
        #region Construction

        public WithBindingsSpecialAdjustment([NotNull] string propertyName)
        {
            _propertyName = propertyName;
        }


        private WithBindingsSpecialAdjustment([NotNull] string propertyName, [NotNull] Collection<IAbstractBinding> bindings)
        {
            _propertyName = propertyName;
            // Capturing the groups also clears them on the passed bindings, so building this
            // instance changes the bag being saved.
            _bindingGroups = AdjustBindingsBeforeSave(bindings);
        }

        #endregion


        #region Implementation of IBeforeSaveAdjustment

        public IAfterSaveAdjustment BeforeSave(object value)
        {
            var bindings = (value as SetBindingBag)?.Bindings;
            if (bindings is null)
                return null;
            return new WithBindingsSpecialAdjustment(_propertyName, bindings);
        }

        #endregion


        #region Implementation of IAfterSaveAdjustment

        public void AfterSave(ModelItem modelItem, object value, IPresentationContext presentationContext)
        {
            // Instances built with only a property name have no captured groups, so their
            // AfterSave does nothing.
            if (_bindingGroups is null)
                return;

            var bindingsProperty = modelItem.Properties?.Find(_propertyName);
            if (bindingsProperty is not null)
                AdjustBindingsAfterSave(bindingsProperty, _bindingGroups);
        }

        #endregion


        [NotNull]
        public static INamedReference[] AdjustBindingsBeforeSave([NotNull] Collection<IAbstractBinding> bindings)
        {
            // The array runs parallel to the bindings by index. For bindings [b0 with named group
            // G, b1 without], the result is [G, null] and b0.BindingGroup becomes null.
            var bindingGroups = new INamedReference[bindings.Count];
            int index = 0;
            foreach (var bindingAsBase in bindings)
            {
                bindingGroups[index] = null;
                if (bindingAsBase is BindingBase bindingBase)
                {
                    if (bindingBase.BindingGroup is INamedReference named)
                    {
                        bindingGroups[index] = named;
                        bindingBase.BindingGroup = null;
                    }
                }
                index++;
            }
            return bindingGroups;
        }


        public static void AdjustBindingsAfterSave(
            [NotNull] ModelProperty bindingsModelProperty, [NotNull] INamedReference[] bindingGroups)
        {
            // Min keeps the loop within both sizes if the saved model collection has fewer items
            // than were captured.
            int count = Math.Min(bindingGroups.Length, bindingsModelProperty.Collection?.Count ?? 0);
            for (int index = 0; index < count; index++)
            {
                var namedReference = bindingGroups[index];
                if (namedReference is not null)
                {
                    var modelItem = bindingsModelProperty.Collection?[index];
                    if (modelItem is not null)
                    {
                        var bindingGroupProperty = modelItem.Properties?.Find(nameof(BindingBase.BindingGroup));
                        if (bindingGroupProperty is not null)
                            bindingGroupProperty.SetValue(new NamedReference(namedReference));

                        var value = modelItem.GetCurrentValue();
                        if (value is not null)
                        {
                            var type = value.GetType();
                            var propertyInfo = type.GetPropertyOnNearestLevel(nameof(BindingBase.BindingGroup));
                            propertyInfo?.SetValue(value, bindingGroups[index]);
                        }
                    }
                }
            }
        }


        #region Private fields

        [NotNull]
        private readonly string _propertyName;

        [CanBeNull]
        private readonly INamedReference[] _bindingGroups;

        #endregion
    }
}
