/*
 * Keeps an ordered, index-addressable list of UANodeElement items on top of Collection<T>, and
 * adds value equality and an object-typed interface. Two collections are equal when they have the
 * same runtime type and hold equal elements in the same order, and the == and != operators go
 * through that same comparison. The explicit _UANodeElementCollection members take object
 * arguments, cast each one to UANodeElement and pass it to the matching Collection<T> member, so
 * the typed and untyped paths share one backing list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
namespace BriviNex.EasyOpc.UA.AddressSpace
{
    [Serializable]
    [System.ComponentModel.Description("A collection of OPC-UA node elements, keyed by their browse names.")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(_UANodeElementCollection))]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F10BE69C-6077-4A5C-A76E-EBD079098D6F")]
    [BriviNex.BaseLib.Annotations.Designable]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UANodeElementCollection : Collection<UANodeElement>, _UANodeElementCollection
    {
        //---------------------------------------------------------------------
        // Construction
        //---------------------------------------------------------------------
        public UANodeElementCollection()
        {
        }

        /// <summary>
        /// Collection&lt;T&gt; wraps the given list rather than copying it, so later changes made
        /// through either the list or this collection show up in both.
        /// </summary>
        public UANodeElementCollection([NotNull] IList<UANodeElement> list)
            : base(list)
        {
            // base(list) has already run when this check executes, so the Collection<T>
            // constructor is the first to reject a null list.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(list, "list");
        }

        //---------------------------------------------------------------------
        // Operators
        //---------------------------------------------------------------------
        public static bool operator ==([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            // Handles both the same instance and both sides null, so two nulls compare equal.
            if (ReferenceEquals(left, right))
                return true;
            // Exactly one side is null here, and that is never equal.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        public static bool operator !=([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            return !(left == right);
        }

        //---------------------------------------------------------------------
        // Public properties
        //---------------------------------------------------------------------
        /// <summary>
        /// Returns an empty instance.
        /// </summary>
        [NotNull]
        public static UANodeElementCollection Empty
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UANodeElementCollection>();
                return EmptyInitializer;
            }
        }

        //---------------------------------------------------------------------
        // Overridden methods
        //---------------------------------------------------------------------
        public override bool Equals([CanBeNull] object obj)
        {
            // A derived collection type never equals a plain UANodeElementCollection, even when
            // the elements are identical.
            if ((obj == null) || (this.GetType() != obj.GetType()))
                return false;
            var other = (UANodeElementCollection) obj;
            // Compares element by element using each UANodeElement's Equals, so the counts must
            // match and order matters: [a, b] does not equal [b, a].
            return this.SequenceEqual<UANodeElement>(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        //---------------------------------------------------------------------
        // Explicit implementations
        //---------------------------------------------------------------------
        void _UANodeElementCollection.Add(object item)
        {
            // Any argument that is not a UANodeElement throws InvalidCastException here, while
            // null passes through the cast unchanged and reaches Add.
            this.Add((UANodeElement) item);
        }

        bool _UANodeElementCollection.Contains(object item)
        {
            return this.Contains((UANodeElement) item);
        }

        IEnumerator _UANodeElementCollection.GetEnumerator()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<IEnumerator>();
            return this.GetEnumerator();
        }

        int _UANodeElementCollection.IndexOf(object item)
        {
            return this.IndexOf((UANodeElement) item);
        }

        void _UANodeElementCollection.Insert(int index, object item)
        {
            // Collection<T>.Insert accepts an index from 0 through Count, and an index equal to
            // Count appends.
            this.Insert(index, (UANodeElement) item);
        }

        bool _UANodeElementCollection.Remove(object item)
        {
            // Returns false without throwing when the item is absent, and removes only the first
            // equal occurrence.
            return this.Remove((UANodeElement) item);
        }
    }
}
