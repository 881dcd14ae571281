namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    #region using directives

    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Triggering;
    using BriviNex.EasyOpc.DataAccess.OperationModel;

    #endregion

    /// <summary>
    /// Models one OPC item involved in a DA operation.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    public class DAClientItemSource : DAItemSource
    {
        #region Construction
        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor" /> object identifying the requested OPC server.</param>
        /// <param name="itemDescriptor">A <see cref="DAItemDescriptor" /> object identifying the requested OPC item.</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor) :
            this(serverDescriptor, itemDescriptor, null, null)
        {
            #region Contract
            // The chained constructor checks the same arguments again, so each public overload
            // states its own preconditions for the static checker. Null fails here, not in the
            // base.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(itemDescriptor, nameof(itemDescriptor));
            #endregion
        }

        /// <summary>
        /// Constructor with required and optional arguments.
        /// </summary>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor" /> object identifying the requested OPC server.</param>
        /// <param name="itemDescriptor">A <see cref="DAItemDescriptor" /> object identifying the requested OPC item.</param>
        /// <param name="groupParameters">The parameters for an OPC group (or <c>null</c> to use default parameters).</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters) :
            this(serverDescriptor, itemDescriptor, groupParameters, null)
        {
            #region Contract
            // Here the group parameters are required, even though the four-argument constructor
            // accepts null for them. Passing null must go through that overload instead.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(itemDescriptor, nameof(itemDescriptor));
            ContractUtils.RequiresNotNull(groupParameters, nameof(groupParameters));
            #endregion
        }

        /// <summary>
        /// Constructor with required and optional arguments.
        /// </summary>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor" /> object identifying the requested OPC server.</param>
        /// <param name="itemDescriptor">A <see cref="DAItemDescriptor" /> object identifying the requested OPC item.</param>
        /// <param name="readParameters">The read parameters (such as data source or value age).</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAReadParameters readParameters) :
            this(serverDescriptor, itemDescriptor, null, readParameters)
        {
            #region Contract
            // Read parameters are required here, and the group parameters are passed on as null.
            // This overload leaves the group at its default parameters.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(itemDescriptor, nameof(itemDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));
            #endregion
        }
        
        /// <summary>
        /// Constructor with required and optional arguments.
        /// </summary>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor" /> object identifying the requested OPC server.</param>
        /// <param name="itemDescriptor">A <see cref="DAItemDescriptor" /> object identifying the requested OPC item.</param>
        /// <param name="groupParameters">The parameters for an OPC group (or <c>null</c> to use default parameters).</param>
        /// <param name="readParameters">The read parameters (such as data source or value age).</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
                [CanBeNull] DAGroupParameters groupParameters, [CanBeNull] DAReadParameters readParameters) :
           base(serverDescriptor, itemDescriptor)
        {
            #region Contract
            // Only the two descriptors are checked, because group and read parameters may each be
            // null in this overload.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(itemDescriptor, nameof(itemDescriptor));
            #endregion
            GroupParameters = groupParameters;
            ReadParameters = readParameters;
        }
        #endregion

        #region Operators
        /// <summary>
        /// Tests whether the left <see cref="DAClientItemSource" /> is equal to the right <see cref="DAClientItemSource" />.
        /// </summary>
        /// <param name="left">The left <see cref="DAClientItemSource" />.</param>
        /// <param name="right">The right <see cref="DAClientItemSource" />.</param>
        public static bool operator ==([CanBeNull] DAClientItemSource left, [CanBeNull] DAClientItemSource right)
        {
            // This calls the static object.Equals, so two nulls compare equal and a single null
            // compares unequal. For two non-null instances it goes on to the virtual Equals
            // override.
            return Equals(left, right);
        }

        /// <summary>
        /// Tests whether the left <see cref="DAClientItemSource" /> is different than the right <see cref="DAClientItemSource" />.
        /// </summary>
        /// <param name="left">The left <see cref="DAClientItemSource" />.</param>
        /// <param name="right">The right <see cref="DAClientItemSource" />.</param>
        public static bool operator !=([CanBeNull] DAClientItemSource left, [CanBeNull] DAClientItemSource right)
        {
            // This stays the exact negation of the equality operator, so the two operators never
            // disagree.
            return !Equals(left, right);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// The OPC item involved in the operation.
        /// </summary>
        [System.ComponentModel.Description("The OPC item involved in the operation.")]
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public new DAItemDescriptor ItemDescriptor
        {
            get
            {
                #region Contract
                // The postcondition promises callers a non-null descriptor, whatever body this
                // getter ends up with.
                ContractUtils.EnsuresNotNullResult<DAItemDescriptor>();
                #endregion
                // In this contract body the return value exists only to satisfy the compiler. The
                // postcondition above is what the checker uses.
                return null;
            }
        }

        /// <summary>
        /// An object containing subscription parameters, such as the requested update rate.
        /// </summary>
        [System.ComponentModel.Description("An object containing subscription parameters, such as the requested update rate.")]
        [CanBeNull]
        [System.ComponentModel.DefaultValue(null)]
        public DAGroupParameters GroupParameters
        {
            // The getter and setter are marked DebuggerStepThrough so stepping skips this trivial
            // accessor.
            [DebuggerStepThrough]
            get;
            [DebuggerStepThrough]
            private set;
        }

        /// <summary>
        /// The read parameters (such as data source or value age).
        /// </summary>
        [System.ComponentModel.Description("The read parameters (such as data source or value age).")]
        [CanBeNull]
        [System.ComponentModel.DefaultValue(null)]
        public DAReadParameters ReadParameters
        {
            [DebuggerStepThrough]
            get;
            [DebuggerStepThrough]
            private set;
        }

        /// <summary>
        /// Gets the number of subscriptions tied to this source.
        /// </summary>
        [System.ComponentModel.Description("Gets the number of subscriptions tied to this source.")]
        [System.ComponentModel.DefaultValue(0)]
        public int SubscriptionCount
        {
            [DebuggerStepThrough]
            get;
            // This setter is internal so that only the mapping's Subscribed setter adjusts the
            // count. It goes up and down as mappings subscribe and unsubscribe.
            internal set;
        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// Tests whether the specified object equals this <see cref="DAClientItemSource" /> object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // ReSharper disable once ArrangeStaticMemberQualifier
            if (ReferenceEquals(null, obj)) return false;
            // Returning early on the same reference saves the type check and the field comparison.
            // Any object is always equal to itself.
            if (ReferenceEquals(this, obj)) return true;
            // ReSharper disable once PossibleNullReferenceException
            if (obj.GetType() != GetType()) return false;
            // ReSharper disable once TailRecursiveCall
            return Equals((DAClientItemSource)obj);
        }

        /// <summary>
        /// Gets the hash code of this <see cref="DAClientItemSource" /> object.
        /// </summary>
        public override int GetHashCode()
        {
            // The base hash is multiplied by 397 before the XOR, so it is not cancelled by an
            // equal parameter hash. A null parameter adds 0. For example, base 1 and both
            // parameters null give 397.
            return (base.GetHashCode() * 397)
                ^ (GroupParameters == null ? 0 : GroupParameters.GetHashCode())
                ^ (ReadParameters == null ? 0 : ReadParameters.GetHashCode());
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// The client item mappings tied to this client item source.
        /// </summary>
        [NotNull]
        protected System.Collections.Generic.IEnumerable<DAClientItemMapping> Mappings
        {
            get
            {
                #region Contract
                // The postcondition promises a non-null sequence. With no mappings the result is
                // empty, never null.
                ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<DAClientItemMapping>>();
                #endregion
                return null;
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Tests whether the specified <see cref="DAClientItemSource" /> object is equal to this
        /// <see cref="DAClientItemSource" /> object.
        /// </summary>
        /// <param name="other">The <see cref="DAClientItemSource" /> object to compare to this <see cref="DAClientItemSource" /> object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DAClientItemSource other)
        {
            #region Contract
            // The caller must rule out null before calling this. The override above does so with
            // ReferenceEquals and an exact type check.
            ContractUtils.RequiresNotNull(other, nameof(other));
            #endregion
            return false;
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Subscription handle assigned to this client item source by the observable.
        /// </summary>
        internal int SubscriptionHandle { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

        /// <summary>
        /// The suppression means the handler body may catch every exception type, so a failure
        /// there stays inside the event callback.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal void ItemChanged([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs eventArgs)
        {
            #region Contract
            ContractUtils.RequiresNotNull(sender, nameof(sender));
            ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
            // The arguments' State must be a DAClientMapper. Any other state breaks this
            // precondition and throws ArgumentException.
            Contract.Requires<ArgumentException>(eventArgs.Arguments.State is DAClientMapper,
                "Internal error. DAClientItemSource received a State that is not a DAClientMapper.");
            #endregion
        }
        #endregion
    }
}
