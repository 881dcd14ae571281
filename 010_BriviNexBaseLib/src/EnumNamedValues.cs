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
    /// Implementation of <see cref="INamedValues"/> based on an enumeration type (either an <em>Enum</em>, 
    ///   or a virtual <em>Enum</em> implemented as a class containing only static fields).
    /// </summary>
    [ComVisible(false)]
    public class EnumNamedValues : INamedValues
    {
        /// <summary>
        /// Initializes an instance of the <see cref="EnumNamedValues"/> class.
        /// </summary>
        /// <param name="providingType">
        /// .NET <see cref="Type"/> that the instance provides names for.
        /// </param>
        public EnumNamedValues([NotNull] Type providingType)
        {
            // The type is required; its values are what names are looked up for.
            ContractUtils.RequiresNotNull(providingType, "providingType");
            ProvidingType = providingType;
        }

        /// <summary>
        /// <see cref="Type"/> that the instance provides names for.
        /// </summary>
        [NotNull]
        public Type ProvidingType { get; private set; }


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
                BuildNameDictionaries();
                return _obsoleteNameDictionary;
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
            if (value == null)
            {
                // A null value is never a dictionary key, so it has its own name fields; the
                // current name wins over the obsolete one.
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

            // Current names are tried before obsolete ones, so a value with both gets the current
            // name.
            if (NameDictionary.TryGetValue(value, out name))
                return true;

            // Maybe we have better luck with the obsolete name.
            if (ObsoleteNameDictionary.TryGetValue(value, out name))
                return true;

            // Neither dictionary knows the value; name stays null.
            return false;
        }

        /// <summary>
        /// Returns the value that matches the given descriptive name, or a default value if there is no such value.
        /// </summary>
        /// <param name="name">
        /// The name to find the value for.
        /// </param>
        /// <param name="value">
        /// Metadata element, returned as a result of this method, matching the given descriptive name.
        /// </param>
        /// <returns>
        /// True if the value matching the descriptive name was found, false if it was not found.
        /// </returns>
        public bool FindValue([NotNull] string name, [CanBeNull] out object value)
        {
            // Looks the name up among the type's static fields; the out value comes from that
            // lookup.
            return ProvidingType.TryGetStaticFieldValue(name, out value);
        }

        [NotNull]
        private Dictionary<object, string> NameDictionary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Dictionary<object, string>>();
                BuildNameDictionaries();
                return _nameDictionary;
            }
        }

        [NotNull]
        private IEnumerable<FieldInfo> FieldInfos
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<FieldInfo>>();
                lock (_serialize)
                    return _fieldInfos ?? (_fieldInfos = ProvidingType.GetFields(BindingFlags.Public | BindingFlags.Static));
            }
        }

        /// <summary>
        /// Fills the value-to-name dictionaries from the public static fields of the providing type, once;
        /// fields marked obsolete go to the obsolete dictionary. The first name of a value wins.
        /// </summary>
        private void BuildNameDictionaries()
        {
            IEnumerable<FieldInfo> fieldInfos = FieldInfos;
            lock (_serialize)
            {
                if (_nameDictionary != null)
                    return;
                var nameDictionary = new Dictionary<object, string>();
                var obsoleteNameDictionary = new Dictionary<object, string>();
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    bool isObsolete = fieldInfo.IsDefined(typeof(ObsoleteAttribute), false);
                    object value = fieldInfo.GetValue(null);
                    if (value == null)
                    {
                        if (isObsolete)
                            _obsoleteNullName = _obsoleteNullName ?? fieldInfo.Name;
                        else
                            _nullName = _nullName ?? fieldInfo.Name;
                        continue;
                    }
                    Dictionary<object, string> dictionary = isObsolete ? obsoleteNameDictionary : nameDictionary;
                    if (!dictionary.ContainsKey(value))
                        dictionary.Add(value, fieldInfo.Name);
                }
                _obsoleteNameDictionary = obsoleteNameDictionary;
                _nameDictionary = nameDictionary;
            }
        }


        /// <summary>
        /// Lock object for lazily building the cached field data and dictionaries.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Cache that stays null until first built.
        /// </summary>
        [CanBeNull]
        private FieldInfo[] _fieldInfos;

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
            // The providing type must be set for the life of the object; every lookup reads it.
            Contract.Invariant(ProvidingType != null);
        }

        #endregion
    }
}
