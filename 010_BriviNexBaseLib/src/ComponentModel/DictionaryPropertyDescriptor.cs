/*
 * Exposes one entry of a non-generic IDictionary as a PropertyDescriptor, so the entry can show up
 * as a named property wherever descriptors are used, such as property grids. The descriptor holds
 * the dictionary and the key. Every value read and write goes straight to Dictionary[Key] and
 * ignores the component argument that the descriptor API passes in. The property name is the key's
 * ToString text, and the property type follows the runtime type of whatever value is stored when
 * it is asked for. Resetting and serialization are switched off.
 */
namespace BriviNex.BaseLib.ComponentModel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    /// <summary>
    /// Property descriptor for a dictionary item.
    /// </summary>
    internal class DictionaryPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dictionary">Dictionary.</param>
        /// <param name="key">Key in dictionary.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public DictionaryPropertyDescriptor([NotNull] IDictionary dictionary,
            [NotNull] object key)
            : this(dictionary, key, false)
        {
            // The two-argument form always makes a writable descriptor: it passes false for
            // readOnly to the full constructor, which runs these same checks again.
            ContractUtils.RequiresNotNull(dictionary, nameof(dictionary));
            ContractUtils.RequiresNotNull(key, nameof(key));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dictionary">Dictionary.</param>
        /// <param name="key">Key in dictionary.</param>
        /// <param name="readOnly">True if the property is read-only; false otherwise.</param>
        public DictionaryPropertyDescriptor([NotNull] IDictionary dictionary,
            [NotNull] object key,
            bool readOnly)
            : base(key.ToString(), null)
        {
            // The property name comes from key.ToString() in the base call, which runs before
            // these checks; a key of 42 gives a property named "42".
            ContractUtils.RequiresNotNull(dictionary, nameof(dictionary));
            ContractUtils.RequiresNotNull(key, nameof(key));
            Dictionary = dictionary;
            Key = key;
            ReadOnly = readOnly;
        }

        [NotNull]
        public IDictionary Dictionary { get; private set; }

        [NotNull]
        public object Key { get; private set; }

        [NotNull]
        public override Type PropertyType
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Type>();
                // The type of the current value of the entry; an entry holding null is of type object.
                object value = Dictionary[Key];
                // The type is read on each access, so it changes when a value of another type is
                // stored, e.g. typeof(int) after storing 5 becomes typeof(string) after storing
                // "x".
                return (value == null) ? typeof(object) : value.GetType();
            }
        }

        /// <summary>
        /// Fixed at construction and reported through IsReadOnly.
        /// </summary>
        public bool ReadOnly { get; private set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override bool CanResetValue(object component)
        {
            // Reset is not supported: this is always false, and ResetValue does nothing.
            return false;
        }

        [CanBeNull]
        public override Type ComponentType
        {
            // No component type is given because the value lives in the dictionary, not on a
            // component instance.
            get { return null; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Descriptors of different runtime types, including subclasses, never compare equal.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((DictionaryPropertyDescriptor)obj);
        }

        public override int GetHashCode()
        {
            // XORs the hashes of the same four parts that the protected Equals compares.
            return base.GetHashCode() ^ Dictionary.GetHashCode() ^ Key.GetHashCode() ^ ReadOnly.GetHashCode();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override object GetValue(object component)
        {
            // The component argument is ignored; the value is read from the held dictionary by
            // key.
            return Dictionary[Key];
        }

        public override bool IsReadOnly
        {
            get { return ReadOnly; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override void ResetValue(object component)
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override void SetValue([NotNull] object component, [CanBeNull] object value)
        {
            // The component argument is ignored and the value, which may be null, is stored under
            // Key; for an IDictionary, setting the indexer on an absent key adds it.
            Dictionary[Key] = value;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override bool ShouldSerializeValue(object component)
        {
            // Returning false keeps designer serialization from persisting this property's value.
            return false;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DictionaryPropertyDescriptor other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            // The dictionaries must be the same instance, while keys are compared with
            // object.Equals, so two separately boxed keys of equal value match.
            return base.Equals(other) && ReferenceEquals(Dictionary, other.Dictionary) && Equals(Key, other.Key) && (ReadOnly == other.ReadOnly);
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Both are set once by the checked constructor and have private setters only, so they
            // stay non-null afterwards.
            Contract.Invariant(Dictionary != null);
            Contract.Invariant(Key != null);
        }
    }
}
