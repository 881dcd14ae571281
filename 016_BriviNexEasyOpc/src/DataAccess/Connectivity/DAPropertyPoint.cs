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
    /// Describes OPC Data Access connectivity property point.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [ToolboxBitmap(typeof(DAPropertyPoint))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAPropertyPoint : DAPoint, System.ICloneable
    {
        #region Construction

        /// <summary>Initializes a new instance of the <see cref="DAPropertyPoint"/> class.</summary>
        public DAPropertyPoint()
            : this(ServerDescriptor.Null, DANodeDescriptor.Null, DAPropertyDescriptor.Null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DAPropertyPoint"/> class.</summary>
        /// <param name="serverDescriptor">OPC server.</param>
        /// <param name="nodeDescriptor">OPC node.</param>
        /// <param name="propertyDescriptor">OPC item property.</param>
        /// <exception cref="ArgumentNullException">One of the arguments is <c>null</c>.</exception>
        public DAPropertyPoint([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor)
            : base(serverDescriptor)
        {
            #region Contracts

            // The base constructor has already checked the server descriptor. The node and
            // property checks keep this class's invariant.
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(propertyDescriptor, "propertyDescriptor");

            #endregion

            // The given instances are stored as is, not copied.
            _nodeDescriptor = nodeDescriptor;
            _propertyDescriptor = propertyDescriptor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyPoint"/> class from an existing object.
        /// </summary>
        /// <param name="propertyPoint">The <see cref="DAPropertyPoint"/> to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public DAPropertyPoint([NotNull] DAPropertyPoint propertyPoint)
            : this(propertyPoint.ServerDescriptor.Clone(), propertyPoint.NodeDescriptor.Clone(),
            propertyPoint.PropertyDescriptor.Clone())
        {
            #region Contracts

            // The copy is built from Clone() of all three source descriptors rather than sharing
            // the source's instances.
            ContractUtils.RequiresNotNull(propertyPoint, "propertyPoint");

            #endregion
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets the default per-object value of the <see cref="NodeDescriptor"/> property.
        /// </summary>
        [NotNull]
        public static DANodeDescriptor DefaultNodeDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DANodeDescriptor>();

                #endregion

                // The parameterless constructor uses DANodeDescriptor.Null directly, not this
                // property. Changing the value returned here alone would not change what that
                // constructor produces.
                return DANodeDescriptor.Null;
            }
        }

        /// <summary>
        /// Gets the default per-object value of the <see cref="PropertyDescriptor"/> property.
        /// </summary>
        [NotNull]
        public static DAPropertyDescriptor DefaultPropertyDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DAPropertyDescriptor>();

                #endregion

                // The parameterless constructor uses DAPropertyDescriptor.Null directly, not this
                // property, so the two must be kept in step by hand.
                return DAPropertyDescriptor.Null;
            }
        }

        #endregion

        #region Equality Comparison Operators

        /// <summary>
        /// Determines whether two <see cref="DAPropertyPoint"/> objects are equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAPropertyPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAPropertyPoint"/> object to compare.</param>
        /// <overloads>Determines whether two specified <see cref="DAPropertyPoint"/> objects are equal.</overloads>
        /// <returns><c>true</c> if both objects are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] DAPropertyPoint first, [CanBeNull] DAPropertyPoint second)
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

            // This goes through the Equals(object) override, so the type check and all three
            // descriptors take part.
            return first.Equals(second);
        }

        /// <summary>
        /// Determines whether two <see cref="DAPropertyPoint"/> objects are not equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAPropertyPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAPropertyPoint"/> object to compare.</param>
        /// <overloads>Determines whether two <see cref="DAPropertyPoint"/> objects are not equal.</overloads>
        /// <returns><c>true</c> if the objects are different; otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] DAPropertyPoint first, [CanBeNull] DAPropertyPoint second)
        {
            return !(first == second);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the OPC node descriptor.
        /// </summary>
        /// <value>OPC node descriptor.</value>
        /// <exception cref="ArgumentNullException">Value is <c>null</c>.</exception>
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DANodeDescriptor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DANodeDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the OPC node descriptor.")]
        public DANodeDescriptor NodeDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DANodeDescriptor>();

                #endregion

                return _nodeDescriptor;
            }

            set
            {
                #region Contracts

                // Rejecting null keeps the invariant. No PropertyChanged is raised.
                ContractUtils.RequiresNotNull(value, "value");

                #endregion

                _nodeDescriptor = value;
            }
        }

        /// <summary>
        /// Gets or sets the OPC property descriptor.
        /// </summary>
        /// <value>OPC property descriptor.</value>
        /// <exception cref="ArgumentNullException">Value is <c>null</c>.</exception>
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(DAPropertyDescriptor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAPropertyDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the OPC property descriptor.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public DAPropertyDescriptor PropertyDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<DAPropertyDescriptor>();

                #endregion

                return _propertyDescriptor;
            }

            set
            {
                #region Contracts

                // Rejecting null keeps the invariant. No PropertyChanged is raised.
                ContractUtils.RequiresNotNull(value, "value");

                #endregion

                _propertyDescriptor = value;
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
        public DAPropertyPoint Clone()
        {
            #region Contracts

            ContractUtils.EnsuresNotNullResult<DAPropertyPoint>();

            #endregion

            // Cloning reuses the copy constructor, so each descriptor in the clone comes from
            // Clone().
            return new DAPropertyPoint(this);
        }

        #endregion

        #region System.Object Methods

        /// <summary>Determines whether this instance and a specified object, which must also be a <see cref="DAPropertyPoint"/>, have the same value.</summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the argument is a <see cref="DAPropertyPoint"/>
        /// object that has identical value information to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType())) return false;

            DAPropertyPoint other = (DAPropertyPoint)obj;

            // The node descriptors compare with the equality operator declared for
            // BriviNex.EasyOpc.NodeDescriptor.
            return base.Equals(other) &&
                other.NodeDescriptor == NodeDescriptor &&
                other.PropertyDescriptor == PropertyDescriptor;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for the current <see cref="DAPropertyPoint"/>.</returns>
        public override int GetHashCode()
        {
            // XOR of three parts: when the node and property hashes happen to be equal they cancel
            // out, leaving the server hash. For example, 7 ^ 9 ^ 9 = 7. Equal points still always
            // get equal hashes.
            return base.GetHashCode() ^ NodeDescriptor.GetHashCode() ^ PropertyDescriptor.GetHashCode();
        }

        /// <summary>Converts this instance of the <see cref="DAPropertyPoint"/> class to its equivalent <see cref="string"/> representation.</summary>
        /// <returns>A <see cref="string"/> representation of this instance of the <see cref="System.String"/> class.</returns>
        public override string ToString()
        {
            // Only the property descriptor is printed, so points that differ in server or node can
            // produce the same text.
            return PropertyDescriptor.MakeArgumentString(true);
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

        // Found by name through System.ComponentModel reflection. It must stay named after
        // NodeDescriptor.
        private void ResetNodeDescriptor()
        {
            NodeDescriptor = DefaultNodeDescriptor;
        }

        private bool ShouldSerializeNodeDescriptor()
        {
            // The node descriptor is persisted only when it differs from DANodeDescriptor.Null.
            return NodeDescriptor != DefaultNodeDescriptor;
        }

        // Found by name through reflection. It must stay named after PropertyDescriptor.
        private void ResetPropertyDescriptor()
        {
            PropertyDescriptor = DefaultPropertyDescriptor;
        }

        private bool ShouldSerializePropertyDescriptor()
        {
            // The property descriptor is persisted only when it differs from
            // DAPropertyDescriptor.Null.
            return PropertyDescriptor != DefaultPropertyDescriptor;
        }

        #endregion

        #endregion

        #region Instance Fields

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DANodeDescriptor _nodeDescriptor;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAPropertyDescriptor _propertyDescriptor;

        #endregion

        #region Contract invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Together these back the non-null promises of the NodeDescriptor and
            // PropertyDescriptor getters.
            System.Diagnostics.Contracts.Contract.Invariant(_nodeDescriptor != null);
            System.Diagnostics.Contracts.Contract.Invariant(_propertyDescriptor != null);
        }

        #endregion
    }
}
