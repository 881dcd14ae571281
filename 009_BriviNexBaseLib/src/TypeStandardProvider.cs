/*
 * Maps the values of a type's public static properties to the property names. Names are gathered
 * lazily by reflection into two dictionaries, one for properties without an Obsolete attribute and
 * one for those with it. A property whose value is null gets its own name slot beside each
 * dictionary. All lazy fields are filled while holding one lock object. FindStandardName looks in
 * the current names first and then in the obsolete ones, while FindStandardValue asks the
 * providing type directly by name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Reflection.Extensions;

namespace BriviNex.BaseLib
{

/// <summary>
/// Provides the fixed set of standard values of a particular type, and their standardized names.
/// </summary>
[PublicAPI]
public class TypeStandardProvider : IStandardProvider
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="providingType">
    /// The providing type.
    /// </param>
    public TypeStandardProvider([NotNull] Type providingType)
    {
        Contract.Requires<ArgumentNullException>(providingType != null);
        // The lock object has to exist before any lazy getter runs, because all three getters lock
        // on it.
        _serialize = new object();
        ProvidingType = providingType;
    }

    private static void RetrieveNames(
        [NotNull] IEnumerable<PropertyInfo> propertyInfos, 
        bool obsolete,
        [NotNull] out Dictionary<object, string> nameDictionary, 
        [CanBeNull] out string nullName)
    {
        nameDictionary = new Dictionary<object, string>();
        nullName = null;
        foreach (PropertyInfo propertyInfo in propertyInfos)
        {
            string name = propertyInfo.Name;
            object value = propertyInfo.GetValue(null, null);
            bool isObsolete = MemberInfoExtension.GetCustomAttribute<ObsoleteAttribute>(propertyInfo, false) != null;
            // Only properties whose obsolete status matches the flag are kept, so the same
            // property list yields the current set on one pass and the obsolete set on the other.
            if (isObsolete != obsolete)
                continue;
            // A null value cannot be a dictionary key, so its name goes to a separate slot. If
            // several properties share a value, the last one enumerated wins; for example, two
            // properties that both return 5 leave only the later name.
            if (value == null)
                nullName = name;
            else
                nameDictionary[value] = name;
        }
    }

    /// <summary>
    /// The type that provides the standard values.
    /// </summary>
    [NotNull]
    public Type ProvidingType { get; private set; }

    /// <summary>
    /// Finds the standardized name of the given value.
    /// </summary>
    public bool FindStandardName(object value, out string standardName)
    {
        standardName = null;
        if (value == null)
        {
            // Make sure that the names (including the names of the null value) have been retrieved.
            _ = NameDictionary;
            _ = ObsoleteNameDictionary;
            if (_nullName != null)
            {
                standardName = _nullName;
                return true;
            }
            if (_obsoleteNullName != null)
            {
                standardName = _obsoleteNullName;
                return true;
            }
            return false;
        }

        // Current names take precedence, so a value that is also returned by an obsolete property
        // yields the current name.
        if (NameDictionary.TryGetValue(value, out standardName))
            return true;
        if (ObsoleteNameDictionary.TryGetValue(value, out standardName))
            return true;
        return false;
    }

    /// <summary>
    /// Finds the standard value with the given name.
    /// </summary>
    public bool FindStandardValue(string name, out object standardValue)
    {
        Contract.Requires<ArgumentNullException>(name != null);
        // No cached dictionary is used here; each call looks the name up on ProvidingType.
        return ProvidingType.TryGetStaticPropertyValue(name, out standardValue);
    }

    [NotNull]
    private Dictionary<object, string> NameDictionary
    {
        get
        {
            lock (_serialize)
            {
                // Because the null check is made under the lock, RetrieveNames runs at most once
                // for each set, even when callers arrive concurrently.
                if (_nameDictionary == null)
                    RetrieveNames(PropertyInfos, false, out _nameDictionary, out _nullName);
                return _nameDictionary;
            }
        }
    }

    [NotNull]
    private Dictionary<object, string> ObsoleteNameDictionary
    {
        get
        {
            lock (_serialize)
            {
                if (_obsoleteNameDictionary == null)
                    RetrieveNames(PropertyInfos, true, out _obsoleteNameDictionary, out _obsoleteNullName);
                return _obsoleteNameDictionary;
            }
        }
    }

    [NotNull]
    private IEnumerable<PropertyInfo> PropertyInfos
    {
        get
        {
            lock (_serialize)
            {
                // The property array is fetched once and shared by both name passes.
                if (_propertyInfos == null)
                    _propertyInfos = ProvidingType.GetProperties(BindingFlags.Public | BindingFlags.Static);
                return _propertyInfos;
            }
        }
    }

    [CanBeNull] private Dictionary<object, string> _nameDictionary;
    [CanBeNull] private string _nullName;
    [CanBeNull] private Dictionary<object, string> _obsoleteNameDictionary;
    [CanBeNull] private string _obsoleteNullName;
    [CanBeNull] private PropertyInfo[] _propertyInfos;
    [NotNull] private readonly object _serialize;
}

}
