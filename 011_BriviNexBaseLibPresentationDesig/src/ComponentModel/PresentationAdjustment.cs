/*
 * Keeps the registrations, in static fields for the whole process, that
 * PresentationAdjustmentUtilities reads while adjusting, cloning and converting objects. These are
 * property adjustments per class, a mapping from base types to reference types, and special
 * adjustments per type. Callers register first and adjust later, because every lookup reads only
 * what has been added so far.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{


/// <summary>
/// Presentation adjustment.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "OK.")]
public static class PresentationAdjustment
{

    /// <summary>
    /// Holds PropertyAdjustment entries per class; AddProperty and GetAdjustments only validate
    /// their arguments and pass them to this store.
    /// </summary>
    [NotNull]
    private static readonly ClassAdjustments ClassAdjustments = new ClassAdjustments();
    /// <summary>
    /// Keyed by exact Type. Because AddSpecialAdjustment uses Dictionary.Add, registering the same
    /// type twice throws ArgumentException.
    /// </summary>
    [NotNull]
#pragma warning disable IDE1006 // Naming Styles
    internal static readonly Dictionary<Type, ISpecialAdjustment> SpecialAdjustments = new Dictionary<Type, ISpecialAdjustment>();
#pragma warning restore IDE1006 // Naming Styles
    /// <summary>
    /// An ordered list instead of a dictionary so that lookup order can be controlled;
    /// GetReferenceType scans it and returns the value of the first pair whose key matches.
    /// </summary>
    [NotNull]
    private static readonly List<KeyValuePair<Type, Type>> ReferenceTypes = new List<KeyValuePair<Type, Type>>();


    public static void AddProperty([NotNull] Type classType, [NotNull] PropertyAdjustment propertyAdjustment)
    {
        Always.RequiresNotNull(classType, nameof(classType));
        Always.RequiresNotNull(propertyAdjustment, nameof(propertyAdjustment));
        ClassAdjustments.AddProperty(classType, propertyAdjustment);
    }


    [NotNull]
    public static IEnumerable<PropertyAdjustment> GetAdjustments([NotNull] Type classType, bool inherited)
    {
        Always.RequiresNotNull(classType, nameof(classType));
        return ClassAdjustments.GetAdjustments(classType, inherited);
    }


    /// <summary>
    /// Compares with exact Type equality, so a pair registered for a base class does not match a
    /// derived type. A null result makes the conversions in PresentationAdjustmentUtilities throw
    /// InvalidCastException.
    /// </summary>
    [CanBeNull]
    public static Type GetReferenceType([NotNull] Type type)
    {
        Always.RequiresNotNull(type, nameof(type));
        foreach (var i in ReferenceTypes)
        {
            if (i.Key == type)
                return i.Value;
        }

        return null;
    }


    public static void AddReferenceType([NotNull] Type baseType, [NotNull] Type referenceType, bool toStart)
    {
        Always.RequiresNotNull(baseType, nameof(baseType));
        Always.RequiresNotNull(referenceType, nameof(referenceType));
        // With toStart the pair is placed at index 0, so GetReferenceType finds it before any pair
        // registered earlier for the same base type.
        if (toStart)
            ReferenceTypes.Insert(0, new KeyValuePair<Type, Type>(baseType, referenceType));
        ReferenceTypes.Add(new KeyValuePair<Type, Type>(baseType, referenceType));
    }


    /// <summary>
    /// Registers a special adjustment for the given type.
    /// </summary>
    /// <param name="type">The type the adjustment applies to.</param>
    /// <param name="specialAdjustment">The special adjustment.</param>
    public static void AddSpecialAdjustment([NotNull] Type type, [NotNull] ISpecialAdjustment specialAdjustment)
    {
        Always.RequiresNotNull(type, nameof(type));
        Always.RequiresNotNull(specialAdjustment, nameof(specialAdjustment));
        SpecialAdjustments.Add(type, specialAdjustment);
    }


    [UsedImplicitly]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Code contracts.")]
    private static void ClassInvariant()
    {
    }


}

}
