using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Defines fields of a license.
    /// </summary>
    [ComVisible(false)]
    public class DataFieldDefinition : ICloneable
    {
        // ReSharper disable once InconsistentNaming
        /// <summary>Initializes a new instance of the <see cref="DataFieldDefinition"/> class.</summary>
        /// <param name="name">The name. The valid values are non-null and non-empty strings.</param>
        /// <param name="type">The type. </param>
        /// <param name="size">The size.</param>
        /// <param name="kind">The kind. The valid values are non-null strings.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DataFieldDefinition([NotNull] string name, uint type, uint size, [NotNull] string kind)
        {
            // The empty-string check comes first because an empty name would break the invariant
            // just as a null one would.
            Contract.Requires<ArgumentException>(!string.IsNullOrEmpty(name), "Name must be neither null nor empty.");
            // An empty kind is allowed; only null is rejected.
            ContractUtils.RequiresNotNull(kind, "kind");

            Name = name;
            Type = type;
            Size = size;
            Kind = kind;
        }

        /// <summary>Gets the name of the license field.</summary>
        /// <remarks>The valid values are non-empty strings.</remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
#pragma warning disable 612,618
        [InvalidValue(null, typeof(ArgumentNullException))]
#pragma warning restore 612,618
        public string Name { get; set; }

        /// <summary>Gets the type of the license field.</summary>
        /// <remarks>
        /// <para>0: Implicit type.</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public uint Type { get; set; }

        /// <summary>Gets the size of the license field.</summary>
        /// <remarks>
        /// <para>0: Variable size.</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public uint Size { get; set; }
        
        /// <summary>Gets the kind of the license field.</summary>
        /// <remarks>
        /// <para>The valid values are non-null strings.</para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string Kind { get; set; }
        
        /// <summary>Sets the size with bug.</summary>
        /// <param name="sizeWithBug">Size with bug.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public void SetSizeWithBug(uint sizeWithBug)
        {
            // Zero is rejected because a size of 0 means variable size.
            Contract.Requires<ArgumentException>(sizeWithBug != 0, "sizeWithBug must be non-zero.");
            // Requires an explicit type first, since a type of 0 means the type is implicit.
            Contract.Requires<InvalidOperationException>(Type != 0);

            Size = sizeWithBug;
        }

        #region ICloneable Members

        /// <summary>
        /// Implements the ICloneable interface.
        /// </summary>
        /// <returns>A shallow copy of this instance.</returns>
        [NotNull]
        public virtual object Clone()
        {
            // A clone always exists, so it is never null.
            ContractUtils.EnsuresNotNullResult<object>();
            return MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// These hold after every public call: a non-empty name and a non-null kind.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        // ReSharper disable once UnusedMember.Local
        private void ObjectInvariant()
        {
            Contract.Invariant(!string.IsNullOrEmpty(this.Name));
            Contract.Invariant(this.Kind != null);
        }
    }

    /// <summary>
    /// Collection of field definitions, one per key, with the key taken from each item; adding a
    /// second item with the same key throws.
    /// </summary>
    internal sealed class DataFieldDefinitionCollection : KeyedCollection<string, DataFieldDefinition>
    {
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override string GetKeyForItem([NotNull] DataFieldDefinition dataFieldDefinition)
        {
            // A null key would be rejected by the keyed collection, so the key is promised
            // non-null.
            ContractUtils.EnsuresNotNullResult<string>();
            return dataFieldDefinition.Name;
        }
    }

}
