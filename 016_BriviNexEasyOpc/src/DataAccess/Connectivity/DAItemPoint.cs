namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing;
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Describes OPC Data Access connectivity item point.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [TypeConverter(typeof(DAItemPointTypeConverterStandard))]
    [ToolboxBitmap(typeof(DAItemPoint))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAItemPoint : DAPoint, System.ICloneable
    {
        #region Construction

        /// <summary>Initializes a new instance of the <see cref="DAItemPoint"/> class.</summary>
        public DAItemPoint()
            : this(DefaultServerDescriptor, DefaultItemDescriptor)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DAItemPoint"/> class.</summary>
        /// <param name="serverDescriptor">OPC server.</param>
        /// <param name="itemDescriptor">OPC item.</param>
        /// <exception cref="ArgumentNullException">One of the arguments is <c>null</c>.</exception>
        public DAItemPoint([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor)
            : base(serverDescriptor)
        {
            #region Contracts

            // By this point base(serverDescriptor) has already run its own null check. The item
            // descriptor check keeps this class's invariant.
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");

            #endregion

            // This stores the given instance as is; the caller keeps a shared reference to it.
            _itemDescriptor = itemDescriptor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPoint"/> class from an existing object.
        /// </summary>
        /// <param name="itemPoint">The <see cref="DAItemPoint"/> to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public DAItemPoint([NotNull] DAItemPoint itemPoint) : this(itemPoint.ServerDescriptor.Clone(), itemPoint.ItemDescriptor.Clone())
        {
            #region Contracts

            // The copy is built from Clone() of each source descriptor rather than from the
            // source's own descriptor instances.
            ContractUtils.RequiresNotNull(itemPoint, "itemPoint");

            #endregion
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets the default per-object value of the <see cref="ItemDescriptor"/> property.
        /// </summary>
        [NotNull]
        public static DAItemDescriptor DefaultItemDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DAItemDescriptor>();

                #endregion

                // The parameterless constructor, ResetItemDescriptor and
                // ShouldSerializeItemDescriptor all rely on this value.
                return DAItemDescriptor.Null;
            }
        }

        #endregion

        #region Equality Comparison Operators

        /// <summary>
        /// Determines whether two <see cref="DAItemPoint"/> objects are equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAItemPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAItemPoint"/> object to compare.</param>
        /// <overloads>Determines whether two specified <see cref="DAItemPoint"/> objects are equal.</overloads>
        /// <returns><c>true</c> if both objects are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] DAItemPoint first, [CanBeNull] DAItemPoint second)
        {
            // Two null references compare equal.
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            // Exactly one side is null here.
            if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
            {
                return false;
            }

            // This goes through the Equals(object) override, so the exact-type check, the server
            // comparison and the item comparison all apply.
            return first.Equals(second);
        }

        /// <summary>
        /// Determines whether two <see cref="DAItemPoint"/> objects are not equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAItemPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAItemPoint"/> object to compare.</param>
        /// <overloads>Determines whether two <see cref="DAItemPoint"/> objects are not equal.</overloads>
        /// <returns><c>true</c> if the objects are different; otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] DAItemPoint first, [CanBeNull] DAItemPoint second)
        {
            return !(first == second);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the OPC item descriptor.
        /// </summary>
        /// <value>OPC item descriptor.</value>
        /// <exception cref="ArgumentNullException">Value is <c>null</c>.</exception>
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DAItemDescriptor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAItemDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the OPC item descriptor.")]
        public DAItemDescriptor ItemDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DAItemDescriptor>();

                #endregion

                return _itemDescriptor;
            }

            set
            {
                #region Contracts

                // Rejecting null keeps the invariant. No PropertyChanged is raised on assignment.
                ContractUtils.RequiresNotNull(value, "value");

                #endregion

                _itemDescriptor = value;
            }
        }

        #endregion

        #region Public Methods

        #region Cloning

        /// <summary>
        /// Creates and returns a new object that is a copy of the current object.
        /// </summary>
        /// <returns>A new object that is a copy of this object.</returns>
        /// <remarks>
        /// This is a convenience method, it simply executes the copy constructor on this object.
        /// Note that this method resides on this class only, but not in its ancestors, because it creates
        /// <i>this</i> type - that is why the method is not implemented by the base class.
        /// </remarks>
        [NotNull]
        public DAItemPoint Clone()
        {
            #region Contracts

            ContractUtils.EnsuresNotNullResult<DAItemPoint>();

            #endregion

            // Cloning reuses the copy constructor, so the clone gets Clone() of each descriptor.
            return new DAItemPoint(this);
        }

        #endregion

        #region System.Object Methods

        /// <summary>Determines whether this instance and a specified object, which must also be a <see cref="DAItemPoint"/>, have the same value.</summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the argument is a <see cref="DAItemPoint"/>
        /// object that has identical value information to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // null or bad type => short-circuit
            if ((obj == null) || (GetType() != obj.GetType())) return false;

            DAItemPoint other = (DAItemPoint)obj;

            // base.Equals repeats the type check and compares the server. The item descriptor must
            // then match as well.
            return base.Equals(other) &&
                other.ItemDescriptor == ItemDescriptor;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for the current <see cref="DAItemPoint"/>.</returns>
        public override int GetHashCode()
        {
            // XOR combines the two parts, which keeps equal points on equal hashes. For example,
            // 0x0C ^ 0x0A = 0x06. Replacing either descriptor changes the hash.
            return base.GetHashCode() ^ ItemDescriptor.GetHashCode();
        }

        /// <summary>Converts this instance of the <see cref="DAItemPoint"/> class to its equivalent <see cref="string"/> representation.</summary>
        /// <returns>A <see cref="string"/> representation of this instance of the <see cref="System.String"/> class.</returns>
        public override string ToString()
        {
            // Only the item descriptor is printed, so points on different servers can produce the
            // same text.
            return ItemDescriptor.ToString();
        }

        #endregion

        #region System.ICloneable Interface

        object System.ICloneable.Clone()
        {
            // This forwards to the typed Clone, so both cloning paths give the same copy.
            return Clone();
        }

        #endregion

        #endregion

        #region Private Instance Methods

        #region Conditional Property Serialization

        // Found by name through System.ComponentModel reflection. It must stay named after the
        // ItemDescriptor property.
        private void ResetItemDescriptor()
        {
            ItemDescriptor = DefaultItemDescriptor;
        }

        private bool ShouldSerializeItemDescriptor()
        {
            // The item descriptor is persisted only when it differs from DAItemDescriptor.Null.
            return ItemDescriptor != DefaultItemDescriptor;
        }

        #endregion

        #endregion

        #region Instance Fields

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAItemDescriptor _itemDescriptor;

        #endregion

        #region Contract invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Backs the non-null promise that the ItemDescriptor getter makes.
            System.Diagnostics.Contracts.Contract.Invariant(_itemDescriptor != null);
        }

        #endregion
    }
}
