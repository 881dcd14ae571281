namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Describes generic OPC Data Access connectivity point.
    /// </summary>
    [Serializable]
    [BriviNex.BaseLib.Annotations.DesignableAttribute]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Base class constructor called by copy constructor.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Describes generic OPC Data Access connectivity point.")]
    public abstract class DAPoint : System.ComponentModel.INotifyPropertyChanged
    {
        #region Construction

        /// <summary>Initializes a new instance of the <see cref="DAPoint"/> class.</summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <exception cref="ArgumentNullException"><i>serverDescriptor</i> is <c>null</c>.</exception>
        protected DAPoint([NotNull] ServerDescriptor serverDescriptor)
        {
            #region Contracts

            // The contract invariant requires the stored descriptor to be non-null from
            // construction on.
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");

            #endregion

            _serverDescriptor = serverDescriptor;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets the default per-object value of the <see cref="ServerDescriptor"/> property.
        /// </summary>
        [NotNull]
        public static ServerDescriptor DefaultServerDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<ServerDescriptor>();

                #endregion

                // ResetServerDescriptor and ShouldSerializeServerDescriptor compare against this
                // value, so changing it changes what designers consider "default".
                return ServerDescriptor.Null;
            }
        }

        #endregion


        #region Equality Comparison Operators

        /// <summary>
        /// Determines whether two <see cref="DAPoint"/> objects are equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAPoint"/> object to compare.</param>
        /// <overloads>Determines whether two specified <see cref="DAPoint"/> objects are equal.</overloads>
        /// <returns><c>true</c> if both objects are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] DAPoint first, [CanBeNull] DAPoint second)
        {
            // Two null references compare equal.
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            // Exactly one side is null. Returning here avoids a call on null.
            if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
            {
                return false;
            }

            // This calls the virtual Equals(object), so derived overrides, with their exact-type
            // check and extra fields, apply even through DAPoint-typed references.
            return first.Equals(second);
        }

        /// <summary>
        /// Determines whether two <see cref="DAPoint"/> objects are not equal.
        /// </summary>
        /// <param name="first">The first <see cref="DAPoint"/> object to compare.</param>
        /// <param name="second">The second <see cref="DAPoint"/> object to compare.</param>
        /// <overloads>Determines whether two <see cref="DAPoint"/> objects are not equal.</overloads>
        /// <returns><c>true</c> if the objects are different; otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] DAPoint first, [CanBeNull] DAPoint second)
        {
            return !(first == second);
        }

        #endregion

        #region System.Object Methods

        /// <summary>Determines whether this instance and a specified object, which must also be a <see cref="DAPoint"/>, have the same value.</summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <i>obj</i> is a <see cref="DAPoint"/>
        /// object that has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Runtime types must match exactly, so a DAItemPoint and a DAPropertyPoint with the
            // same server never compare equal.
            if ((obj == null) || (GetType() != obj.GetType())) return false;

            DAPoint other = (DAPoint)obj;

            // At this level only the server descriptor counts. Subclasses chain here and add their
            // own fields.
            return other.ServerDescriptor == ServerDescriptor;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for the current <see cref="DAPoint"/>.</returns>
        public override int GetHashCode()
        {
            // The hash uses the server descriptor only, consistent with Equals. It changes when
            // the descriptor is replaced through the setter.
            return ServerDescriptor.GetHashCode();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the OPC server descriptor that is an argument to the operation.
        /// </summary>
        /// <value>OPC server descriptor.</value>
        /// <exception cref="ArgumentNullException">Value is <c>null</c>.</exception>
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(ServerDescriptor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.ServerDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the OPC server descriptor that is an argument to the operation.")]
        public ServerDescriptor ServerDescriptor
        {
            get
            {
                #region Contracts

                ContractUtils.EnsuresNotNullResult<ServerDescriptor>();

                #endregion

                return _serverDescriptor;
            }

            set
            {
                #region Contracts

                // Rejecting null keeps the invariant. The setter raises no PropertyChanged, as the
                // event documentation states.
                ContractUtils.RequiresNotNull(value, "value");

                #endregion

                _serverDescriptor = value;
            }
        }

        #endregion

        #region Public Events

        #region System.ComponentModel.INotifyPropertyChanged Members

        /// <summary>
        /// Inherited from INotifyPropertyChanged, does not produce notifications.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Does not produce notifications.
        /// </para>
        /// <para>
        /// Note: althrough .NET specumentation calls this a "property", and VB.NET has the "Custom Event" syntax
        /// (http://msdn.microsoft.com/en-us/library/wc0y8c9b.aspx), C# does not have the new syntax, so the listing
        /// does not show with the regular properties in the class outline. It's treated the same way anyway - full
        /// member-level documentation is available through Sandcastle-generated documentation.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        // Note: CA1026 does not work for implementing INotifyPropertyChanged (only for overloading existing methods).
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
        {
            // Copying to a local guards against a handler being removed between the null check and
            // the invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;

            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Private Instance Methods

        #region Conditional Property Serialization

        /// <summary>
        /// System.ComponentModel finds Reset and ShouldSerialize methods by name through
        /// reflection, so they work while private. Renaming them or the property breaks designer
        /// reset and serialization.
        /// </summary>
        private void ResetServerDescriptor()
        {
            ServerDescriptor = DefaultServerDescriptor;
        }

        private bool ShouldSerializeServerDescriptor()
        {
            // The descriptor is persisted only when it differs from ServerDescriptor.Null.
            return ServerDescriptor != DefaultServerDescriptor;
        }

        #endregion

        #endregion

        #region Instance Fields

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServerDescriptor _serverDescriptor;

        #endregion

        #region Contract invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Code Contracts checks this after public members run. Nothing calls it directly,
            // which is why it is marked UsedImplicitly.
            System.Diagnostics.Contracts.Contract.Invariant(_serverDescriptor != null);
        }

        #endregion
    }
}
