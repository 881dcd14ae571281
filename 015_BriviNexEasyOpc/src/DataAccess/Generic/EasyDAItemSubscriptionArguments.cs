using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Generic
{
    #region Class EasyDAItemSubscriptionArguments<T>

    /// <summary>
    /// Arguments for OPC Data Access item change subscription methods.
    /// </summary>
    /// <typeparam name="T">
    /// Desired type of the <see cref="DAVtq.Value"/> property in the <see cref="DAVtq"/> objects
    /// obtained through this object.
    /// </typeparam>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComVisible(false), Serializable]
    public class EasyDAItemSubscriptionArguments<T> : BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemSubscriptionArguments
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        public EasyDAItemSubscriptionArguments()
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given server, item, group parameters, callback and state.
        /// </summary>
        /// <param name="serverDescriptor">
        /// OPC server descriptor.
        /// </param>
        /// <param name="itemDescriptor">
        /// OPC item descriptor.
        /// </param>
        /// <param name="groupParameters">
        /// Optional OPC group parameters (an instance of <see cref="DAGroupParameters"/>).
        /// </param>
        /// <param name="callback">
        /// A typed event handler to be invoked for each monitored item change.
        /// </param>
        /// <param name="state">
        /// An optional, user-defined state object.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAItemSubscriptionArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters, [CanBeNull] EasyDAItemChangedEventHandler<T> callback, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, groupParameters, null, state)
        {
            // C# runs the base constructor first, so these checks run after the base has already
            // received the arguments. They still guarantee that no instance of this class exists
            // with a null server descriptor, item descriptor or group parameters.
            if (ReferenceEquals(serverDescriptor, null)) throw new ArgumentNullException("serverDescriptor");
            if (ReferenceEquals(itemDescriptor, null)) throw new ArgumentNullException("itemDescriptor");
            if (ReferenceEquals(groupParameters, null)) throw new ArgumentNullException("groupParameters");
            // The base was given a null untyped callback, so the typed handler is kept here. The
            // untyped slot is then pointed at the adapter below, which forwards each change to
            // this handler.
            this.TypedCallback = callback;
            // This must be the last step. It replaces the null handed to the base, so every
            // notification passes through BaseCallback. While TypedCallback is null, BaseCallback
            // simply returns.
            this.Callback = BaseCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given server, item, group parameters and state.
        /// </summary>
        /// <param name="serverDescriptor">
        /// OPC server descriptor.
        /// </param>
        /// <param name="itemDescriptor">
        /// OPC item descriptor.
        /// </param>
        /// <param name="groupParameters">
        /// Optional OPC group parameters (an instance of <see cref="DAGroupParameters"/>).
        /// </param>
        /// <param name="state">
        /// An optional, user-defined state object.
        /// </param>
        public EasyDAItemSubscriptionArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, groupParameters, state)
        {
            if (ReferenceEquals(serverDescriptor, null)) throw new ArgumentNullException("serverDescriptor");
            if (ReferenceEquals(itemDescriptor, null)) throw new ArgumentNullException("itemDescriptor");
            if (ReferenceEquals(groupParameters, null)) throw new ArgumentNullException("groupParameters");
            // No typed callback is supplied, so TypedCallback stays null and the adapter drops
            // notifications until a caller sets it. The adapter is still installed so that a later
            // assignment of TypedCallback takes effect without touching Callback.
            this.Callback = this.BaseCallback;
        }


        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given machine name, server class, item identifier, data type, requested update rate,
        /// percent deadband, typed callback method and state.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, float percentDeadband,
            [CanBeNull] EasyDAItemChangedEventHandler<T> callback, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, percentDeadband,
            null, state)
        {
            // These checks repeat, after the base call, the rules for machine name, server class,
            // item id, data type, update rate and deadband. A value that DAUtilities rejects
            // raises ArgumentException naming the offending parameter.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            if (ReferenceEquals(dataType, null)) throw new ArgumentNullException("dataType");
            if (!DAUtilities.IsValidDataType(dataType)) throw new ArgumentException("The data type is not valid.", "dataType");
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentException("The requested update rate is not valid.", "requestedUpdateRate");
            if (!DAUtilities.IsValidPercentDeadband(percentDeadband)) throw new ArgumentException("The percent deadband is not valid.", "percentDeadband");
            // Same sequence as the descriptor-based overload: keep the typed handler, then route
            // the untyped Callback through the adapter.
            this.TypedCallback = callback;
            this.Callback = BaseCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given machine name, server class, item identifier, data type, requested update rate, percent deadband and state.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, float percentDeadband, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, percentDeadband, state)
        {
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            if (ReferenceEquals(dataType, null)) throw new ArgumentNullException("dataType");
            if (!DAUtilities.IsValidDataType(dataType)) throw new ArgumentException("The data type is not valid.", "dataType");
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentException("The requested update rate is not valid.", "requestedUpdateRate");
            if (!DAUtilities.IsValidPercentDeadband(percentDeadband)) throw new ArgumentException("The percent deadband is not valid.", "percentDeadband");
            // This overload has no typed callback, so TypedCallback stays null until assigned.
            this.Callback = this.BaseCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given machine name, server class, item identifier, data type, requested update rate and state.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, state)
        {
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            if (ReferenceEquals(dataType, null)) throw new ArgumentNullException("dataType");
            if (!DAUtilities.IsValidDataType(dataType)) throw new ArgumentException("The data type is not valid.", "dataType");
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentException("The requested update rate is not valid.", "requestedUpdateRate");
            // There is no deadband argument here, so only the data type and update rate are
            // validated.
            this.Callback = this.BaseCallback;
        }


        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given machine name, server class, item identifier, requested update rate and typed callback method.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            int requestedUpdateRate, [CanBeNull] EasyDAItemChangedEventHandler<T> callback, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, requestedUpdateRate,
            null, state)
        {
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // There is no data type argument, so only the update rate is validated before the
            // adapter is installed.
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentException("The requested update rate is not valid.", "requestedUpdateRate");
            this.TypedCallback = callback;
            this.Callback = BaseCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given machine name, server class, item identifier and requested update rate.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull]  string serverClass, [NotNull] string itemId,
            int requestedUpdateRate, [CanBeNull] object state)
            : base(machineName, serverClass, itemId, requestedUpdateRate, state)
        {
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            if (!DAUtilities.IsValidUpdateRate(requestedUpdateRate)) throw new ArgumentException("The requested update rate is not valid.", "requestedUpdateRate");
            // The adapter is installed even without a typed callback, so assigning TypedCallback
            // later is enough to start receiving typed notifications.
            this.Callback = this.BaseCallback;
        }


        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given item, group and event handler arguments.
        /// </summary>
        /// <param name="args">
        /// Group and item change event handler arguments.
        /// </param>
        public EasyDAItemSubscriptionArguments([NotNull] DAItemGroupArguments args)
            : base(args)
        {
            if (ReferenceEquals(args, null)) throw new ArgumentNullException("args");
            // The untyped Callback is overwritten with the adapter, so the instance always reports
            // through TypedCallback, which starts as null here.
            this.Callback = this.BaseCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class,
        /// with given item, group, typed event handler arguments and typed callback method.
        /// </summary>
        /// <param name="args">
        /// Group and item change event handler arguments.
        /// </param>
        /// <param name="callback">
        /// Event handler to be invoked for each monitored item change.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAItemSubscriptionArguments([NotNull] DAItemGroupArguments args,
            [CanBeNull] EasyDAItemChangedEventHandler<T> callback)
            : base(args, null)
        {
            // The base receives a null untyped handler, and the typed one is routed through the
            // adapter instead.
            if (ReferenceEquals(args, null)) throw new ArgumentNullException("args");
            // A null callback is accepted and leaves the adapter as a no-op.
            this.TypedCallback = callback;
            this.Callback = BaseCallback;
        }


        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments"/>, as a copy of another instance.
        /// </summary>
        /// <param name="args">
        /// Another <see cref="EasyDAItemSubscriptionArguments"/> object to copy to the current one.
        /// </param>
        public EasyDAItemSubscriptionArguments([NotNull] EasyDAItemSubscriptionArguments<T> args)
            : base(args)
        {
            if (ReferenceEquals(args, null)) throw new ArgumentNullException("args");
            // Callback is re-pointed at this instance's adapter. A delegate carried over from the
            // source would bind to the source object's BaseCallback, so its TypedCallback would be
            // used instead of this one's.
            this.TypedCallback = args.TypedCallback;
            this.Callback = this.BaseCallback;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/>
        /// class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> object that holds the serialized object data.
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination.
        /// </param>
        protected EasyDAItemSubscriptionArguments([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");
            // TypedCallback is marked XmlIgnore and is not written by GetObjectData, so a
            // deserialized instance starts with it null. The adapter is reattached here so that
            // setting it afterwards works.
            this.Callback = BaseCallback;
        }
        #endregion

        #region Equality members

        /// <summary>
        /// Checks if two <see cref="EasyDAItemSubscriptionArguments&lt;T&gt;"/> instances are equal.
        /// </summary>
        /// <param name="left">
        /// Left-hand side of the equality expression.
        /// </param>
        /// <param name="right">
        /// Right-hand side of the equality expression.
        /// </param>
        /// <returns>
        /// true if the instances are equal; otherwise, false.
        /// </returns>
        public static bool operator ==([CanBeNull] EasyDAItemSubscriptionArguments<T> left, [CanBeNull] EasyDAItemSubscriptionArguments<T> right)
        {
            // This calls the static object.Equals, which treats two nulls as equal and one null as
            // unequal, then defers to the virtual Equals override.
            return Equals(left, right);
        }

        /// <summary>
        /// Checks if two <see cref="EasyDAItemSubscriptionArguments&lt;T&gt;"/> instances are not equal.
        /// </summary>
        /// <param name="left">
        /// Left-hand side of the inequality expression.
        /// </param>
        /// <param name="right">
        /// Right-hand side of the inequality expression.
        /// </param>
        /// <returns>
        /// true if the instances are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=([CanBeNull] EasyDAItemSubscriptionArguments<T> left, [CanBeNull] EasyDAItemSubscriptionArguments<T> right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// A typed callback method to be invoked for each significant monitored item change.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("A typed callback method to be invoked for each significant monitored item change.")]
        [DefaultValue(null), XmlIgnore]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        [CanBeNull]
        public EasyDAItemChangedEventHandler<T> TypedCallback { get; set; }

        #endregion


        #region Public methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to
        /// the current <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemSubscriptionArguments{T}"/>.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="System.Object"/> to compare with the current
        /// <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemSubscriptionArguments{T}"/>.
        /// </param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemSubscriptionArguments{T}"/>;
        /// otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a derived class or a different T never compares
            // equal, even with identical settings.
            if (obj.GetType() != this.GetType()) return false;
            // The cast cannot fail after the type check above, and obj is non-null here, so the
            // protected overload never throws.
            return Equals((EasyDAItemSubscriptionArguments<T>) obj);
        }

        /// <summary>
        /// Returns a hash code for this <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemSubscriptionArguments{T}"/>.
        /// </summary>
        /// <returns>
        ///  A hash code for this <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemSubscriptionArguments{T}"/>,
        ///  suitable for use in hashing algorithms and data structures such as a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // The multiply and XOR may overflow; unchecked lets them wrap instead of throwing.
            unchecked
            {
                // 397 spreads the base hash before mixing in the callback hash. For example, a
                // base hash of 2 gives 794, and XOR with a callback hash of 1 gives 795. A null
                // TypedCallback contributes 0. Equal instances give equal hashes because Equals
                // compares the same two parts.
                return (base.GetHashCode()*397) ^ (TypedCallback != null ? TypedCallback.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Populate a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> to populate with data.
        /// </param>
        /// <param name="context">
        /// The destination for this serialization.
        /// </param>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info");
            // Only the base state is written, so TypedCallback is not serialized and is null after
            // deserialization.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Comparison for equality.
        /// </summary>
        /// <param name="other">
        /// The other instance to compare with.
        /// </param>
        /// <returns>
        /// <b>true</b> if this instance is equal to the other instance, otherwise <b>false</b>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] EasyDAItemSubscriptionArguments<T> other)
        {
            // Null is rejected outright. The public Equals(object) filters null before reaching
            // here, but derived callers could pass it.
            if (ReferenceEquals(other, null)) throw new ArgumentNullException("other");
            // Delegates compare equal when they have the same target and method list, so two
            // instances with separately created lambdas are unequal.
            return
                base.Equals(other) &&
                Equals(TypedCallback, other.TypedCallback);
        }
        #endregion

        #region Private stuff

        private void BaseCallback([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs e)
        {
            // With no typed handler, the notification is dropped without allocating wrapper
            // arguments.
            if (TypedCallback == null)
                return;
            // The incoming arguments are reused when they already carry the requested T. Otherwise
            // they are wrapped, and the wrapper's conversion rules then apply to Value.
            var eventArgs = e as EasyDAItemChangedEventArgs<T>;
            if (eventArgs == null)
            {
                eventArgs = new EasyDAItemChangedEventArgs<T>(e);
            }
            // The original sender is passed through unchanged, so handlers see the same source as
            // untyped subscribers.
            TypedCallback(sender, eventArgs);
        }

        #endregion
    }
    #endregion


}
