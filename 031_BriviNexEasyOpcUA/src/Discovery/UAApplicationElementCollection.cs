/*
 * A keyed collection of application elements, where each element's key is its DiscoveryUriString,
 * taken when the element is added. Two collections are equal when they hold equal elements in the
 * same order. The COM-facing members turn a null key into an empty string before the inherited
 * lookup, contains and remove calls, and cast untyped items to UAApplicationElement before adding
 * them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using System.Collections;

namespace BriviNex.EasyOpc.UA.Discovery
{
    /// <summary>
    /// A collection of application elements (typically servers), keyed by their discovery URLs.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73413B41-5FC2-483D-8D07-432A14B169B9")]
    [ComDefaultInterface(typeof(_UAApplicationElementCollection))]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("A collection of application elements (typically servers), keyed by their discovery URLs.")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    public sealed class UAApplicationElementCollection : KeyedCollection<string, UAApplicationElement>, _UAApplicationElementCollection
    {
        /// <summary>
        /// Same reference, including both null, gives true; exactly one null gives false; otherwise
        /// Equals decides.
        /// </summary>
        public static bool operator ==([CanBeNull] UAApplicationElementCollection left, [CanBeNull] UAApplicationElementCollection right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=([CanBeNull] UAApplicationElementCollection left, [CanBeNull] UAApplicationElementCollection right)
        {
            return !(left == right);
        }

        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            UAApplicationElementCollection other = (UAApplicationElementCollection) obj;
            // SequenceEqual compares elements pairwise in order using UAApplicationElement.Equals.
            // For example, collections holding A,B and B,A are not equal.
            return this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            // Uses the inherited hash rather than one computed from the elements.
            return base.GetHashCode();
        }

        [XmlIgnore]
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("A collection of Discovery URI strings that are keys to the application elements in the dictionary.")]
        [DefaultValue(null)]
        public ICollection<string> Keys
        {
            get
            {
                // KeyedCollection creates its lookup dictionary only when the first item is added
                // under the default threshold, so an empty new collection returns null here
                // instead of an empty set of keys.
                if (Dictionary != null)
                {
                    return Dictionary.Keys;
                }
                return null;
            }
        }
        
        #region Implicit _UAApplicationElementCollection Members
        UAApplicationElement _UAApplicationElementCollection.this[string key]
        {
            get
            {
                // Null is mapped to an empty string, because the inherited indexer throws on a
                // null key. A key that is absent still throws KeyNotFoundException.
                return this[key ?? string.Empty];
            }
        }

        IEnumerator _UAApplicationElementCollection.GetEnumerator()
        {
            return GetEnumerator();
        }

        void _UAApplicationElementCollection.Add(object item)
        {
            // Wanted contract
            Contract.Requires<ArgumentNullException>(item != null, "item");

            // Cast from the general argument type to the specific specialization of the generic point.
            // (If the cast does not succeed, there will an exception.)
            var xElement = (UAApplicationElement) item;

            // Adding a second element whose discovery URI matches an existing key makes the
            // inherited Add throw ArgumentException.
            Add(xElement);
        }

        bool _UAApplicationElementCollection.Contains(string key)
        {
            // Null becomes an empty string, which matches only an element whose discovery URI is
            // empty.
            return Contains(key ?? string.Empty);
        }

        bool _UAApplicationElementCollection.Remove(string key)
        {
            // Null becomes an empty string; the call returns false when no element has that key.
            return Remove(key ?? string.Empty);
        }
        #endregion Implicit _UAApplicationElementCollection Members

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [NotNull]
        protected override string GetKeyForItem([NotNull] UAApplicationElement item)
        {
            // The key is read only when the item is inserted. Changing an element's
            // DiscoveryUriString afterwards leaves it stored under its old key.
            return item.DiscoveryUriString;
        }
    }
}
