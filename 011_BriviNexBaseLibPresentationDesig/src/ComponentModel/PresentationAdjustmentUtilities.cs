/*
 * Rewrites property values of objects by reflection, driven by the PropertyAdjustment flags
 * registered in PresentationAdjustment. The clones dictionary maps original objects (keys) to
 * their clones (values). GetObjectsForCloneName fills that dictionary by walking an original and
 * its clone in parallel. AdjustObject then visits each flagged property of an object: it may take
 * the value from the original's counterpart, recurses into tracked values, rebuilds collections
 * through Add/Remove, and finally passes the value to AdjustValue, writing it back only when
 * AdjustValue reports a change. AdjustValue clears values, converts values to registered reference
 * types, resolves names back to objects and swaps in clones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Extensions for <see cref="PresentationAdjustment" />.
/// </summary>
[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "OK.")]
public static class PresentationAdjustmentUtilities
{

    #region Utilities

    /// <summary>
    /// A null obj is ignored. Only flags present in both the adjustment and behaviorsMask apply;
    /// for example, an adjustment of Tracked|Cloneable under a mask of Cloneable acts as Cloneable
    /// alone.
    /// </summary>
    public static void AdjustObject([CanBeNull] object obj, PropertyBehaviors behaviorsMask,
        [CanBeNull] IPresentationContext presentationContext, [CanBeNull] Dictionary<object, object> clones)
    {
        if (obj == null)
            return;

        Type objType = obj.GetType();
        foreach (var propertyAdjustment in PresentationAdjustment.GetAdjustments(objType, true))
        {
            PropertyBehaviors behaviors = propertyAdjustment.Behaviors & behaviorsMask;
            if (behaviors == PropertyBehaviors.None)
                continue;
            // The property is looked up by name on the runtime type; a registered name with no
            // matching property is skipped rather than reported.
            PropertyInfo property = objType.GetPropertyOnNearestLevel(propertyAdjustment.Name);
            if (property == null)
                continue;

            object value = property.GetValue(obj);

            // Finds the entry whose clone is obj and reads the same-named property from its
            // original (the key).
            if ((behaviors & PropertyBehaviors.CloneableFromOriginal) != 0 && clones != null)
            {
                foreach (var clone in clones)
                {
                    if (clone.Value == obj)
                    {
                        object cloneSource = clone.Key;
                        object cloneTarget = cloneSource?.GetType().GetPropertyOnNearestLevel(
                            propertyAdjustment.Name)?.GetValue(cloneSource);

                        // When both sides are lists of equal length, each original element is
                        // passed through AdjustValue and stored into obj's own list at the same
                        // index, and value remains obj's list. For example, two elements on each
                        // side are replaced in place; with three originals against two, value
                        // becomes the original's list instead.
                        if (value is IList list && cloneTarget is IList listSource)
                        {
                            if (list.Count == listSource.Count)
                            {
                                for (int j = 0; j < listSource.Count; j++)
                                {
                                    object listSourceValue = listSource[j];
                                    if (AdjustValue(presentationContext, clones, PropertyBehaviors.Cloneable, property, ref listSourceValue))
                                    {
                                        list[j] = listSourceValue;
                                    }
                                }
                                break; // `clone' foreach loop
                            }
                        }
                        // Can be null if the original's type has no such property; the later steps
                        // then see no value.
                        value = cloneTarget;
                        break; // `clone' foreach loop
                    }
                }
            }

            // Recursion uses the same mask and clones, so tracked children are adjusted by the
            // same rules; each element of any IEnumerable value is visited instead of the
            // collection object itself.
            if ((behaviors & PropertyBehaviors.Tracked) != 0 && value != null)
            {
                if (value is IEnumerable valueEnumerable)
                {
                    foreach (var i in valueEnumerable)
                        AdjustObject(i, behaviorsMask, presentationContext, clones);
                }
                else
                {
                    AdjustObject(value, behaviorsMask, presentationContext, clones);
                }
            }

            if ((behaviors & PropertyBehaviors.CloneableEnumerableAddRemove) != 0 && value != null)
            {
                // We rely on the presence of "Add" and "Remove" instance methods.
                var enumerableType = property.GetReturnedType()?.GetEnumerableType();
                if (enumerableType != null)
                {
                    // Add and Remove are looked up on the owning object's type, not on the
                    // collection, and must take exactly the element type; if either is missing,
                    // this step is skipped.
                    var addMethod = objType.GetMethod("Add", new[] { enumerableType });
                    var removeMethod = objType.GetMethod("Remove", new[] { enumerableType });
                    if (addMethod != null && removeMethod != null)
                    {
                        if (value is IEnumerable enumerableValue)
                        {
                            // The elements are copied to a list first, because Remove and Add
                            // below change the collection being walked.
                            var list = enumerableValue.Cast<object>().ToList();
                            bool changed = false;
                            foreach (var item in list)
                            {
                                object itemCopy = item;
                                if (AdjustValue(presentationContext, clones, PropertyBehaviors.Cloneable, property, ref itemCopy))
                                {
                                    // A changed element is removed and its adjusted copy added
                                    // back through the owner, so it ends up wherever the owner's
                                    // Add places it, not necessarily at its old position.
                                    removeMethod.Invoke(obj, new object[] { item });
                                    addMethod.Invoke(obj, new object[] { itemCopy });
                                    changed = true;
                                }
                            }

                            if (changed)
                            {
                                // The property is read again so that the final AdjustValue step
                                // works on the owner's current collection.
                                value = property.GetValue(obj);
                            }
                        }
                    }
                }
            }

            // The write-back happens only when AdjustValue reports a change, so properties that
            // are left alone are never assigned.
            if (AdjustValue(presentationContext, clones, behaviors, property, ref value))
            {
                property.SetValue(obj, value);
            }

        } // foreach loop

    }


    /// <summary>
    /// Converts <see cref="object"/> to the reference type.
    /// </summary>
    /// <param name="baseType">Base type.</param>
    /// <param name="value">Value.</param>
    /// <exception cref="InvalidCastException"><paramref name="value"/> cannot be converted.</exception>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "OK.")]
    [NotNull]
    public static object ConvertValueToReferenceType([NotNull] Type baseType, [NotNull] object value)
    {
        Always.RequiresNotNull(baseType, nameof(baseType));
        Always.RequiresNotNull(value, nameof(value));

        // Throws when no reference type is registered for baseType. The check compares exact
        // types, so an instance of a subclass of the reference type is still converted.
        Type type = PresentationAdjustment.GetReferenceType(baseType);
        if (type == null)
            throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resource1.Adjustment_ReferenceTypeForTypeIsUnknownTextFormat, baseType));

        if (value.GetType() != type)
        {
            value = ComponentModelDesignUtilities.ToReference(baseType, type, value);
            if (value == null)
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resource1.Adjustment_CannotCreateReferenceTypeInstanceTextFormat, type.FullName));
        }

        return value;
    }


    /// <summary>
    /// Converts <see cref="object"/> to the reference type.
    /// </summary>
    /// <param name="baseType">Base type.</param>
    /// <param name="name">Value.</param>
    /// <exception cref="InvalidCastException"><paramref name="name"/> cannot be converted.</exception>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "OK.")]
    [NotNull]
    private static object ConvertNameToReferenceType([NotNull] Type baseType, [NotNull] string name)
    {
        Type referenceType = PresentationAdjustment.GetReferenceType(baseType);
        if (referenceType == null)
            throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resource1.Adjustment_ReferenceTypeForTypeIsUnknownTextFormat, baseType));

        // Requires a public constructor taking a single string; without one, the method ends in
        // InvalidCastException.
        ConstructorInfo referenceConstructor = referenceType.GetConstructor(new[] { typeof(string) });
        if (referenceConstructor != null)
        {
            object referenceInstance = referenceConstructor.Invoke(new object[] { name });
            // Reference site is needed to get serialized properly as a name.
            object result = ConvertToObjectWithReferenceSite(baseType, referenceInstance);
            if (result != null)
                return result;
        }

        throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resource1.Adjustment_CannotCreateReferenceTypeInstanceTextFormat, referenceType.FullName));
    }


    /// <summary>
    /// Converts value to an object with reference site (in designer; for serialization).
    /// </summary>
    /// <param name="baseType">Base type.</param>
    /// <param name="reference">Reference.</param>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "OK.")]
    [CanBeNull]
    public static object ConvertToObjectWithReferenceSite([NotNull] Type baseType, [CanBeNull] object reference)
    {
        Always.RequiresNotNull(baseType, nameof(baseType));

        // Only an ISite is wrapped. A fresh baseType instance is made with its parameterless
        // constructor, and if it is an IComponent the site is attached to it. In every other case,
        // including a missing constructor, the reference is returned unchanged.
        if (reference is ISite referenceSite)
        {
            object result = baseType.GetConstructor(Type.EmptyTypes)?.Invoke(new object[0]);
            if (result is IComponent resultComponent)
            {
                resultComponent.Site = referenceSite;
                return result;
            }
        }

        return reference;
    }


    /// <summary>
    /// Callers detect a change by reference comparison, so returning the same instance means that
    /// nothing was cloned.
    /// </summary>
    [NotNull]
    private static object CloneValue([NotNull] object value, [CanBeNull] Dictionary<object, object> clones)
    {
        // With no map there is nothing to clone from.
        if (clones == null)
            return value;

        if (clones.TryGetValue(value, out object clonedValue))
        {
            // A key that maps to null falls back to the value itself.
            return clonedValue ?? value;
        }

        // For a named reference, use the clone of the object it currently refers to.
        if (value is INamedReference namedReference)
        {
            // A named reference has no entry of its own, so the object it currently points to is
            // looked up. The clone found there is wrapped in a reference of the same runtime type
            // as value, and the method throws if that wrapping fails.
            object namedReferenceProxied = namedReference.GetCurrentReference();
            if (namedReferenceProxied != null)
            {
                if (clones.TryGetValue(namedReferenceProxied, out clonedValue))
                {
                    if (clonedValue != null)
                    {
                        object referencedValueProxy = ComponentModelDesignUtilities.ToReference(typeof(object), value.GetType(), clonedValue);
                        if (referencedValueProxy == null)
                            throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resource1.Adjustment_CannotCreateReferenceTypeInstanceTextFormat, value.GetType().FullName));
                        return referencedValueProxy;
                    }
                }
            }
        }

        return value;
    }


    /// <summary>
    /// True only for PointBinding instances, including subclasses, because the check uses an 'is'
    /// test.
    /// </summary>
    public static bool IsRequestedCloningByDesignInstances([CanBeNull] object instance)
    {
        return instance is PointBinding;
    }


    public static void GetObjectsForCloneName([NotNull] object originalObj, [NotNull] object clonedObj,
        [NotNull] Dictionary<object, object> subClones)
    {
        Always.RequiresNotNull(originalObj, nameof(originalObj));
        Always.RequiresNotNull(clonedObj, nameof(clonedObj));
        Always.RequiresNotNull(subClones, nameof(subClones));

        Type originalObjType = originalObj.GetType();
        Type clonedObjType = clonedObj.GetType();
        foreach (var propertyAdjustment in PresentationAdjustment.GetAdjustments(originalObjType, true))
        {
            // Only Tracked and CloneName matter here; other flags are ignored.
            PropertyBehaviors behaviors = propertyAdjustment.Behaviors & (PropertyBehaviors.Tracked | PropertyBehaviors.CloneName);
            if (behaviors == PropertyBehaviors.None)
                continue;
            object originalPropertyValue = originalObjType.GetPropertyOnNearestLevel(
                propertyAdjustment.Name)?.GetValue(originalObj);
            if (originalPropertyValue == null)
                continue;

            object clonedPropertyValue = clonedObjType.GetPropertyOnNearestLevel(
                propertyAdjustment.Name)?.GetValue(clonedObj);
            if (clonedPropertyValue == null)
                continue;
            var originalList = originalPropertyValue as IEnumerable;
            var clonedList = clonedPropertyValue as IEnumerable;
            // Enumerables are paired by index up to the shorter length; for example, three
            // originals against two clones pair indexes 0 and 1. Null elements on either side are
            // skipped. If only one side is enumerable, the property is skipped.
            if (originalList != null && clonedList != null)
            {
                List<object> originalValues = originalList.Cast<object>().ToList();
                List<object> cloneValues = clonedList.Cast<object>().ToList();
                int m = originalValues.Count;
                if (m > cloneValues.Count)
                    m = cloneValues.Count;
                for (int j = 0; j < m; j++)
                {
                    object originalValue = originalValues[j];
                    if (originalValue != null)
                    {
                        object cloneValue = cloneValues[j];
                        if (cloneValue != null)
                        {
                            // The first pairing found for an original wins; later duplicates are
                            // ignored rather than overwritten.
                            if ((behaviors & PropertyBehaviors.CloneName) != 0 && !subClones.ContainsKey(originalValue))
                                subClones.Add(originalValue, cloneValue);

                            if ((behaviors & PropertyBehaviors.Tracked) != 0 )
                                GetObjectsForCloneName(originalValue, cloneValue, subClones);
                        }
                    }
                }
            }
            else if (originalList == null && clonedList == null)
            {
                if ((behaviors & PropertyBehaviors.CloneName) != 0 && !subClones.ContainsKey(originalPropertyValue))
                    subClones.Add(originalPropertyValue, clonedPropertyValue);

                if ((behaviors & PropertyBehaviors.Tracked) != 0)
                    GetObjectsForCloneName(originalPropertyValue, clonedPropertyValue, subClones);
            }
        }
    }


    /// <summary>
    /// Applies the steps below in order to value and returns true only if value now refers to a
    /// different object or has become null.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "OK.")]
    private static bool AdjustValue([CanBeNull] IPresentationContext presentationContext, [CanBeNull] Dictionary<object, object> clones,
        PropertyBehaviors behaviors, [NotNull] PropertyInfo property, [CanBeNull] ref object value)
    {
        bool result = false;
        bool hasValueToReferenceBehavior = false;

        // Clears a value that is itself an original in clones, or whose name matches the name of
        // any original by ordinal comparison. It returns at once, skipping every later step.
        if ((behaviors & PropertyBehaviors.ResetIfInClones) != 0)
        {
            if (clones != null)
            {
                if (value != null)
                {
                    if (clones.ContainsKey(value))
                    {
                        value = null;
                        return true;
                    }

                    string valueName = PresentationComponentModelUtilities.GetObjectName(value);
                    if (valueName != null)
                    {
                        foreach (object key in clones.Keys)
                        {
                            string keyName = PresentationComponentModelUtilities.GetObjectName(key);
                            if (keyName != null)
                            {
                                if (string.Equals(valueName, keyName, StringComparison.Ordinal))
                                {
                                    value = null;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Always ends the method. A non-null value is cleared and reported as changed; a null
        // value returns false, so later steps never run for this flag.
        if ((behaviors & PropertyBehaviors.ResetBeforeSave) != 0)
        {
            if (value == null)
                return false;
            value = null;
            return true;
        }

        // Only fills an empty value, and only when the context's target element fits the property
        // type; the later steps can then convert or clone that element.
        if ((behaviors & PropertyBehaviors.CloneName) != 0)
        {
            if (presentationContext?.TargetElement != null)
            {
                if (value == null)
                {
                    if (property.PropertyType.IsInstanceOfType(presentationContext.TargetElement))
                    {
                        value = presentationContext.TargetElement;
                        result = true;
                    }
                }
            }
        }

        // Marks the value as handled so the plain Cloneable step at the end is skipped, even when
        // value is null.
        if ((behaviors & PropertyBehaviors.ValueToReferenceMask) != 0)
        {
            hasValueToReferenceBehavior = true;

            if (value != null)
            {
                object valueCopy = value;
                if ((behaviors & PropertyBehaviors.Cloneable) != 0)
                {
                    // First clone as a value then convert as a reference!
                    valueCopy = CloneValue(valueCopy, clones);
                }
                // Throws InvalidCastException when no reference type is registered for the
                // property type.
                valueCopy = ConvertValueToReferenceType(property.PropertyType, valueCopy);
                if (value != valueCopy)
                {
                    value = valueCopy;
                    result = true;
                }
            }
        }

        if ((behaviors & PropertyBehaviors.ReferenceToValueMask) != 0)
        {
            hasValueToReferenceBehavior = true;

            if (value != null)
            {
                string name = PresentationComponentModelUtilities.GetObjectName(value);
                if (!string.IsNullOrEmpty(name))
                {
                    object referencedValue = null;
                    // If value is itself one of the name resolver's named references, it is kept
                    // as the resolved object instead of being looked up by name.
                    if (presentationContext?.NameResolver is INamedReferenceProvider namedReferenceProvider)
                    {
                        // ReSharper disable once LoopCanBePartlyConvertedToQuery
                        foreach (object namedReference in namedReferenceProvider.NamedReferences)
                        {
                            if (namedReference == value)
                            {
                                referencedValue = value;
                                break;
                            }
                        }
                    }

                    if (referencedValue == null)
                    {
                        // A temporary NamedReference bound to the context resolves the name; it is
                        // disposed once ProxiedObject has been read.
                        using (var namedReference = new NamedReference(name))
                        {
                            WpfSiteUtilities.SetPresentationContext(namedReference, presentationContext);
                            referencedValue = namedReference.ProxiedObject;
                        }
                    }

                    if (referencedValue != null)
                    {
                        if ((behaviors & PropertyBehaviors.Cloneable) != 0)
                        {
                            // First convert as a reference then clone!
                            referencedValue = CloneValue(referencedValue, clones);
                        }
                        if (value != referencedValue)
                        {
                            // A resolved object that does not fit the property type is used only
                            // when ProxyIsSupported is set, wrapped in a NamedReference. Otherwise
                            // value is left unchanged.
                            if (property.PropertyType.IsInstanceOfType(referencedValue))
                            {
                                value = referencedValue;
                                result = true;
                            }
                            else if ((behaviors & PropertyBehaviors.ProxyIsSupported) != 0)
                            {
                                value = new NamedReference(name, referencedValue);
                                result = true;
                            }
                        }
                    }
                    else
                    {
                        // An unresolved name becomes a reference-type instance carrying that name.
                        value = ConvertNameToReferenceType(property.PropertyType, name);
                        result = true;
                    }
                }
                else
                {
                    // A value without a name counts as unhandled, which lets the Cloneable step
                    // below still clone it.
                    hasValueToReferenceBehavior = false;
                }
            }
        }

        if (!hasValueToReferenceBehavior)
        {
            if ((behaviors & PropertyBehaviors.Cloneable) != 0)
            {
                if (value != null)
                {
                    object valueCopy = CloneValue(value, clones);
                    if (value != valueCopy)
                    {
                        value = valueCopy;
                        result = true;
                    }
                }
            }
        }

        return result;
    }


    #endregion

}

}
