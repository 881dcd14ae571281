using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Performs conversion between standard name (string) and value for an arbitrary type.
    /// </summary>
    /// <remarks>
    /// Provides conversion between standard name (string) and value for an arbitrary type.
    /// Unlike <see cref="EnumStandardProvider"/>, this class is parameterless and works for any type.
    /// Instead of maintaining a table(s) with name-value mappings, this class utilizes reflection to obtain names and values of
    /// mapped static properties (whose property type is to be exactly the property type specified for this mapping) of the specified type.
    /// </remarks>
    public class TypeStandardProvider : IStandardProvider
    {
        /// <summary>
        /// One-level dictionary that translates all individual values in the conversion table.
        /// </summary>
        [CanBeNull]
        private Dictionary<object, string> _nameDictionary;

        /// <summary>
        /// Standard name corresponding to a null reference.
        /// </summary>
        [CanBeNull]
        private string _nullName;

        /// <summary>
        /// One-level dictionary of obsolete names for all individual values in the conversion table.
        /// </summary>
        [CanBeNull]
        private Dictionary<object, string> _obsoleteNameDictionary;

        /// <summary>
        /// Obsolete standard name corresponding to a null reference.
        /// </summary>
        [CanBeNull]
        private string _obsoleteNullName;

        /// <summary>
        /// Properties being analysed.
        /// </summary>
        [CanBeNull]
        private PropertyInfo[] _propertyInfos;

        /// <summary>
        /// For synchronization.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="providingType">Type that provides values.</param>
        public TypeStandardProvider([NotNull] Type providingType)
        {
            // A null type is rejected, because FindStandardValue reads static properties of this
            // type.
            ContractUtils.RequiresNotNull(providingType, "providingType");
            ProvidingType = providingType;
        }

        /// <summary>
        /// Gets the providing type associated with this instance.
        /// </summary>
        [NotNull]
        public Type ProvidingType { get; private set; }

        /// <summary>
        /// Finds a standard name corresponding to the specified value.
        /// </summary>
        /// <param name="value">Value to convert to name.</param>
        /// <param name="standardName">On successful return, contains the standard name with the specified value; <b>null</b> otherwise.</param>
        /// <returns><b>true</b> if standard name corresponding to the specified value exists; <b>false</b> otherwise.</returns>
        public bool FindStandardName(object value, out string standardName)
        {
            // Cleared first so every false return leaves standardName null.
            standardName = null;

            if (value == null)
            {
                // The current null name takes precedence over the obsolete one.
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

            {
                // Current names are tried before obsolete names, so a value having both maps to
                // the current name.
                if (NameDictionary.TryGetValue(value, out standardName))
                {
                    return true;
                }
                if (ObsoleteNameDictionary.TryGetValue(value, out standardName))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Finds a standard value corresponding to the specified name.
        /// </summary>
        /// <param name="name">Name to convert to value.</param>
        /// <param name="standardValue">On successful return, contains the standard value with the specified name. On unsuccessful return, contains the default value (<b>null</b>).</param>
        public bool FindStandardValue(string name, out object standardValue)
        {
            // Looks up a static property by name on ProvidingType instead of reading the name
            // tables.
            return ProvidingType.TryGetStaticPropertyValue(name, out standardValue);
        }

        [NotNull]
        private Dictionary<object, string> NameDictionary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Dictionary<object, string>>();
                // The result is declared non-null, but nothing shown here ever assigns the field.
                return _nameDictionary;
            }
        }

        [NotNull]
        private Dictionary<object, string> ObsoleteNameDictionary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Dictionary<object, string>>();
                return _obsoleteNameDictionary;
            }
        }

        [NotNull]
        private IEnumerable<PropertyInfo> PropertyInfos
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<PropertyInfo>>();
                return _propertyInfos.AssertNotNull();
            }
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_serialize != null);
            Contract.Invariant(ProvidingType != null);
        }
    }
}
