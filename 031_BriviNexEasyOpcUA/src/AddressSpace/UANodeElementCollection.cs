/*
 * Keeps node elements in an ordered, index-addressed list built on Collection<T> and gives it
 * value semantics: two collections are equal when they have the same runtime type and equal
 * elements in the same order, and the hash folds in the elements in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    #region Interface and class declaration

    /// <summary>
    /// A collection of OPC-UA node elements, keyed by their browse names.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("A collection of OPC-UA node elements, keyed by their browse names.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    public partial class UANodeElementCollection : Collection<UANodeElement>
    {
        public UANodeElementCollection()
        {
        }

        /// <summary>
        /// Wraps the given list instead of copying it, so a change made through either the list or
        /// this collection is seen by both; Collection&lt;T&gt; already throws
        /// ArgumentNullException for a null list.
        /// </summary>
        public UANodeElementCollection([NotNull] IList<UANodeElement> list)
            : base(list)
        {
            Contract.Requires<ArgumentNullException>(list != null, "list");
        }

        public static bool operator ==([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            if (ReferenceEquals(left, right)) return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
            return left.Equals(right);
        }

        public static bool operator !=([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            return !(left == right);
        }

        [NotNull]
        public static UANodeElementCollection Empty
        {
            // Creates a new instance on every read, so adding to one Empty result never affects
            // another.
            get { return new UANodeElementCollection(); }
        }

        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            var other = (UANodeElementCollection)obj;
            // Compares element by element with the default comparer, which calls
            // UANodeElement.Equals, so [a, b] and [b, a] are unequal.
            return this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                foreach (UANodeElement element in this)
                    hash = hash * 31 + (ReferenceEquals(element, null) ? 0 : element.GetHashCode());
                return hash;
            }
        }
    }

    #endregion
}
