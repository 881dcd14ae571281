/*
 * Design-time helpers for live bindings, with no shared state between calls. One finds the binding
 * extenders in the root component bag that can extend an object, and the point binders that use
 * those extenders. Others group bindings by target object and check whether an extendee already
 * has non-empty bindings from a named provider. The save helpers write a SetBindingBag into the
 * designer model. SaveSetBindingBag routes FrameworkElement extendees to SaveSetElementBindingBag
 * and named components to the root-based SaveSetComponentBindingBag. That overload resolves the
 * extensions property and delegates to the property-based overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Referencing.Internal;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.LiveBinding;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    internal static class LiveBindingDesignUtilities
    {
        /// <summary>
        /// Both out sequences are always assigned and are never null. A null extendee yields two
        /// empty lists.
        /// </summary>
        public static void GetPointBinderAndBindingExtenderNames(
            [CanBeNull] ModelItem anyModelItem, [CanBeNull] object extendee,
            [NotNull] out IEnumerable<string> bindingExtenderNames, [NotNull] out IEnumerable<string> pointBinderNames)
        {
            var tempBindingExtenderNames = new List<string>();
            var tempPointBinderNames = new List<string>();

            if (extendee is not null)
            {
                ComponentModelDesignUtilities.GetRootComponentBag(anyModelItem, out var rootComponentBagProperty);
                // Only the first entry of the root component bag collection is searched for its
                // Components property. An empty or missing bag leaves componentArrayProperty null,
                // so both lists stay empty.
                var componentArrayProperty = (rootComponentBagProperty?.Collection?.Count ?? 0) > 0
                    ? rootComponentBagProperty?.Collection?[0]?.Properties?.Find(nameof(ComponentBag.Components))
                    : null;
                if (componentArrayProperty?.Collection is not null)
                {
                    // This first pass must run before the point-binder pass, because point binders
                    // are kept only when their extender's name was collected here.
                    foreach (var item in componentArrayProperty.Collection)
                    {
                        if (item is not null)
                        {
                            if (item.GetCurrentValue() is BindingExtender bindingExtender)
                            {
                                if (bindingExtender.CanExtend(extendee))
                                {
                                    string name = item.Name;
                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        tempBindingExtenderNames.Add(name);
                                    }
                                }
                            }
                        }
                    }
                }

                // For example, take components A (an extender that can extend), B (an extender
                // that cannot), P1 (bound to A) and P2 (bound to B). The result is extenders [A]
                // and point binders [P1]. Unnamed items are skipped in both passes.
                if (componentArrayProperty?.Collection is not null)
                {
                    foreach (var item in componentArrayProperty.Collection)
                    {
                        if (item is not null)
                        {
                            if (item.GetCurrentValue() is PointBinder pointBinder)
                            {
                                string name = item.Name;
                                if (!string.IsNullOrEmpty(name) && pointBinder.BindingExtender is not null)
                                {
                                    string extenderName = PresentationComponentModelUtilities.GetObjectName(pointBinder.BindingExtender);
                                    if (!string.IsNullOrEmpty(extenderName) &&
                                        tempBindingExtenderNames.Contains(extenderName))
                                    {
                                        tempPointBinderNames.Add(name);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            bindingExtenderNames = tempBindingExtenderNames;
            pointBinderNames = tempPointBinderNames;
        }


        /// <summary>Collects a dictionary of element bindng collections from specified binding bag and "old" elements.</summary>
        /// <param name="compositeBindingBag">Composite binding bag.</param>
        /// <param name="oldElements">Olde elements (i.e. the elements when you first entered the design page).</param>
        [NotNull]
        public static Dictionary<object, BindingCollection> GetElementBindingCollections(
            [NotNull] IAbstractBinding[] compositeBindingBag, [NotNull] IEnumerable<object> oldElements)
        {
            // Reference equality keys the dictionary by object identity, so two distinct targets
            // that compare equal through Equals still get separate collections.
            var result = new Dictionary<object, BindingCollection>(ReferenceEqualityComparer<object>.Instance);
            foreach (var binding in compositeBindingBag)
            {
                // Bindings without a target object are dropped and appear in no collection.
                object target = binding.ValueTarget.TargetObject;
                if (target is not null)
                {
                    if (!result.TryGetValue(target, out var bindingCollection))
                    {
                        bindingCollection = new BindingCollection();
                        result.Add(target, bindingCollection);
                    }
                    bindingCollection.Add(binding);
                }
            }
            foreach (var item in oldElements)
            {
                // Proxies are unwrapped so that an old element and the bindings targeting its
                // proxied object share one key.
                object unproxiedItem = (item as IObjectProxy)?.ProxiedObject ?? item;
                if (!result.ContainsKey(unproxiedItem))
                {
                    // Old elements that have no bindings get a null value rather than an empty
                    // collection, so callers must handle null values. The ContainsKey check also
                    // keeps duplicate old elements from making Add throw.
                    result.Add(unproxiedItem, null);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns true only when a SetExtendedProperty with the given provider name, compared
        /// ordinally, holds a BindingCollection with at least one binding.
        /// </summary>
        public static bool AnyBindings(
            [NotNull] ModelItem extendeeModelItem, [NotNull] string providerName)
        {
            var extensionsModelProperty = ComponentModelDesignUtilities.GetExtensionsModelProperty(
                extendeeModelItem, out var extendeeName, out var xName);
            if (xName is not null)
            {
                // When the extensions lookup reports an xName, the search descends into the nested
                // property of that name before reading the set list.
                extensionsModelProperty = extensionsModelProperty.Value?.Properties?.Find(xName);
            }

            if ((extensionsModelProperty?.Value?.GetCurrentValue() as IEnumerable<object>) is not { } setList)
            {
                return false;
            }
            foreach (var subItem in setList)
            {
                if (subItem is SetExtendedProperty setExtendedProperty)
                {
                    string currentProviderName = PresentationComponentModelUtilities.GetObjectName(setExtendedProperty.Provider);
                    if (currentProviderName is not null && string.Equals(providerName, currentProviderName, StringComparison.Ordinal))
                    {
                        // A null extendeeName accepts entries for any extendee. Otherwise the
                        // entry's Extendee must resolve to exactly that name.
                        if (extendeeName is null || string.Equals(extendeeName, PresentationComponentModelUtilities.GetObjectName(setExtendedProperty.Extendee), StringComparison.Ordinal))
                        {
                            // The first matching entry that holds a BindingCollection decides the
                            // result. If that collection is empty, the method returns false
                            // without checking later entries.
                            if (setExtendedProperty.Value is BindingCollection bindingCollection)
                                return bindingCollection.Any();
                        }
                    }
                }
            }
            return false;
        }


        public static void SaveSetBindingBag(
            [NotNull] ModelItem extendeeModelItem, [NotNull] string extenderName, [NotNull] IAbstractBinding[] bindings,
            [CanBeNull] IPresentationContext presentationContext)
        {
            var extendee = extendeeModelItem.GetCurrentValue();
            if (extendee is not null)
            {
                // FrameworkElement is tested before IComponent, so an object that is both is saved
                // on the element path.
                if (extendee is FrameworkElement)
                {
                    SaveSetElementBindingBag(extendeeModelItem, extenderName, bindings, presentationContext);
                    return;
                }

                if (extendee is IComponent component)
                {
                    // The name comes from the model item first and falls back to the component's
                    // object name. If both are empty, the method throws, because the component
                    // path stores the extendee only by name.
                    string extendeeName = extendeeModelItem.Name;
                    if (string.IsNullOrEmpty(extendeeName))
                        extendeeName = PresentationComponentModelUtilities.GetObjectName(component);
                    if (string.IsNullOrEmpty(extendeeName))
                        throw new InvalidOperationException(string.Format(
                            CultureInfo.CurrentCulture, Resource1.ExtendeeMustHaveNameTextFormat, component));
                    if (extendeeModelItem.Root is null)
                        throw new InvalidOperationException(Resource1.RootElementNotFoundText);
                    SaveSetComponentBindingBag(extendeeModelItem.Root, extendeeName, extenderName, bindings, presentationContext);
                    return;
                }
            }

            // This is reached for a null current value and for any value that is neither a
            // FrameworkElement nor an IComponent.
            throw new InvalidOperationException(string.Format(
                CultureInfo.CurrentCulture, Resource1.ModelItemCannotBeAsExtendeeTextFormat, extendeeModelItem));
        }


        public static void SaveSetComponentBindingBag(
            [NotNull] ModelItem rootModelItem,
            [NotNull] string extendeeName, [NotNull] string extenderName, [NotNull] IAbstractBinding[] bindings,
            [CanBeNull] IPresentationContext presentationContext)
        {
            ComponentModelDesignUtilities.GetRootComponentBag(rootModelItem, out var componentArrayProperty);
            // GetExtensionsModelPropertyNotNull resolves the extensions property from the root
            // component bag property returned above.
            SaveSetComponentBindingBag(
                ComponentModelDesignUtilities.GetExtensionsModelPropertyNotNull(componentArrayProperty),
                extendeeName, extenderName, bindings, presentationContext);
        }


        public static void SaveSetComponentBindingBag(
            [NotNull] ModelProperty extensionsModelProperty,
            [NotNull] string extendeeName, [NotNull] string extenderName, [NotNull] IAbstractBinding[] bindings,
            [CanBeNull] IPresentationContext presentationContext)
        {
            var setBindingBag = new SetBindingBag();
            setBindingBag.Bindings.AddRange(bindings);
            // Provider and extendee are stored as name-based NamedReferences rather than object
            // references.
            setBindingBag.Provider = new NamedReference(extenderName);
            setBindingBag.Extendee = new NamedReference(extendeeName);
            // The last argument is null here. The element variant below calls a different save
            // method.
            ComponentModelDesignUtilities.SaveSetExtendedProperty(extensionsModelProperty, setBindingBag, presentationContext, null);
        }


        public static void SaveSetElementBindingBag(
            [NotNull] ModelItem elementModelItem, [NotNull] string extenderName, [NotNull] IAbstractBinding[] bindings,
            [CanBeNull] IPresentationContext presentationContext)
        {
            var setBindingBag = new SetBindingBag();
            setBindingBag.Bindings.AddRange(bindings);
            setBindingBag.Provider = new NamedReference(extenderName);
            // Unlike the component variant, no Extendee is set here; the bag is saved on the
            // element's own model item.
            ComponentModelDesignUtilities.SaveSetElementExtendedProperty(elementModelItem, setBindingBag, presentationContext);
        }
    }
}
