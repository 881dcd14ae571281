using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Implementation of <see cref="INamedValues"/> based on an type containing only static properties.
    /// </summary>
    [ComVisible(false), CLSCompliant(true)]
    public class PropertyNamedValues : INamedValues
    {
        /// <summary>
        /// Initializes an instance of the <see cref="PropertyNamedValues"/> class.
        /// </summary>
        /// <param name="providingType">
        /// .NET <see cref="Type"/> that the instance provides names for.
        /// </param>
        public PropertyNamedValues([NotNull] Type providingType)
        {
            // The type is required; its static properties supply the values.
            ContractUtils.RequiresNotNull(providingType, "providingType");
            ProvidingType = providingType;
        }

        /// <summary>
        /// <see cref="Type"/> that the instance provides names for.
        /// </summary>
        [NotNull]
        public Type ProvidingType { get; private set; }


        /// <summary>
        /// Enumerates through the available names.
        /// </summary>
        [NotNull]
        public IReadOnlyList<string> Names
        {
            get
            {
                // Always returns a list, empty when there are no names, never null.
                ContractUtils.EnsuresNotNullResult<IReadOnlyList<string>>();
                var names = new List<string>();
                foreach (PropertyInfo propertyInfo in PropertyInfos)
                    if (!propertyInfo.IsDefined(typeof(ObsoleteAttribute), false))
                        names.Add(propertyInfo.Name);
                return names;
            }
        }

        /// <summary>
        /// Returns descriptive name of a given value, according to defined enumeration type.
        /// </summary>
        /// <param name="value">
        /// The enumeration value to find the descriptive name of. Must be an element of the enumeration defined by 
        ///   the enumeration type associated with <see cref="INamedValues"/> instance.
        /// </param>
        /// <param name="name">
        /// Descriptive name of the value, returned as a result of this method.
        /// </param> 
        /// <returns>
        /// True if descriptive name was found, false if it was not.
        /// </returns>
        public bool FindName([CanBeNull] object value, out string name)
        {
            // Set first so the out parameter is null on every false return.
            name = null;
            BuildDictionaries();
            if (value == null)
            {
                // A null value cannot be a dictionary key, so null has dedicated names; the
                // current name takes precedence over the obsolete one.
                if (_nullName != null)
                {
                    name = _nullName;
                    return true;
                }
                if (_obsoleteNullName != null)
                {
                    name = _obsoleteNullName;
                    return true;
                }
                return false;
            }

            // The current name is tried first, so a value with both names gets the current one.
            if (NameDictionary.TryGetValue(value, out name))
                return true;

            // Maybe we have better luck with the obsolete name.
            if (ObsoleteNameDictionary.TryGetValue(value, out name))
                return true;

            // Not found in either dictionary; name stays null.
            return false;
        }

        /// <summary>
        /// Returns the value that matches the given descriptive name.
        /// </summary>
        /// <param name="name">
        /// The name to find the value for.
        /// </param>
        /// <param name="value">
        /// Value, returned as a result of this method, representing the given descriptive name.
        /// </param>
        /// <returns>
        /// True if the value matching the descriptive name was found, false if it was not found.
        /// </returns>
        public bool FindValue([NotNull] string name, [CanBeNull] out object value)
        {
            // Matches the name against the type's static properties, not its fields.
            return ProvidingType.TryGetStaticPropertyValue(name, out value);
        }

        [NotNull]
        private Dictionary<object, string> NameDictionary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Dictionary<object, string>>();
                BuildDictionaries();
                return _nameDictionary;
            }
        }

        /// <summary>
        /// Obsolete name dictionary for values, where the value is the dictionary key and the obsolete name is the dictionary value.
        /// </summary>
        /// <value>
        /// Example of returned values: <c>{ { GraphicType.Bar, "Bars" }, { GraphicType.Pie, "Pies" } }</c>.
        /// </value>
        [NotNull]
        private Dictionary<object, string> ObsoleteNameDictionary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Dictionary<object, string>>();
                BuildDictionaries();
                return _obsoleteNameDictionary;
            }
        }

        [NotNull]
        private IEnumerable<PropertyInfo> PropertyInfos
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<PropertyInfo>>();
                lock (_serialize)
                {
                    if (_propertyInfos == null)
                        _propertyInfos = Array.FindAll(ProvidingType.GetProperties(BindingFlags.Public | BindingFlags.Static),
                            propertyInfo => propertyInfo.CanRead && (propertyInfo.GetIndexParameters().Length == 0));
                    return _propertyInfos;
                }
            }
        }

        /// <summary>
        /// Builds both name dictionaries (and the null names) from the values of the static properties, once.
        /// </summary>
        private void BuildDictionaries()
        {
            lock (_serialize)
            {
                if (_nameDictionary != null)
                    return;
                var nameDictionary = new Dictionary<object, string>();
                var obsoleteNameDictionary = new Dictionary<object, string>();
                foreach (PropertyInfo propertyInfo in PropertyInfos)
                {
                    bool obsolete = propertyInfo.IsDefined(typeof(ObsoleteAttribute), false);
                    object value = propertyInfo.GetValue(null, null);
                    // The first property with a given value names it.
                    if (value == null)
                    {
                        if (obsolete)
                            _obsoleteNullName = _obsoleteNullName ?? propertyInfo.Name;
                        else
                            _nullName = _nullName ?? propertyInfo.Name;
                    }
                    else
                    {
                        Dictionary<object, string> dictionary = obsolete ? obsoleteNameDictionary : nameDictionary;
                        if (!dictionary.ContainsKey(value))
                            dictionary.Add(value, propertyInfo.Name);
                    }
                }
                _obsoleteNameDictionary = obsoleteNameDictionary;
                _nameDictionary = nameDictionary;
            }
        }


        /// <summary>
        /// Lock object for lazily building the cached property data and dictionaries.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Cache that stays null until first built.
        /// </summary>
        [CanBeNull]
        private PropertyInfo[] _propertyInfos;

        [CanBeNull]
        private string _nullName;

        [CanBeNull]
        private string _obsoleteNullName;

        [CanBeNull]
        private Dictionary<object, string> _nameDictionary;

        [CanBeNull]
        private Dictionary<object, string> _obsoleteNameDictionary;

        #region Object Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_serialize != null);
            // The providing type must be set at all times; every lookup reads it.
            Contract.Invariant(ProvidingType != null);
        }

        #endregion
    }
}
