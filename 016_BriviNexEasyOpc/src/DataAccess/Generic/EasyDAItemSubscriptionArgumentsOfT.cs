namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    /// Represents read-write parameters for the operation of subscribing (a monitored item) to the data change notification
    /// for a single OPC DA item, using a typed callback.
    /// </summary>
    ///
    /// <typeparam name="T">
    /// The type to be used in the callback to represent the parameter payload (for data values and metadata,
    /// or for error conditions) reported by the invoker.
    /// </typeparam>
    [System.Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class
        EasyDAItemSubscriptionArguments<T> : BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemSubscriptionArguments
    {
        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with default values.
        /// </summary>
        public EasyDAItemSubscriptionArguments()
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="serverDescriptor">
        /// A combination of connection-level properties that describe the OPC DA server.
        /// </param>
        /// <param name="itemDescriptor">
        /// A combination of item-level properties that describe the OPC DA item.
        /// </param>
        /// <param name="groupParameters">
        /// Parameters common to all items of a group. (The group is assembled internally.)
        /// </param>
        /// <param name="callback">
        /// The typed callback method to be invoked for each significant monitored item change.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.DAItemDescriptor itemDescriptor,
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.DAGroupParameters groupParameters,
            [JetBrains.Annotations.CanBeNull]EasyDAItemChangedEventHandler<T> callback,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(serverDescriptor, itemDescriptor, groupParameters, (BriviNex.EasyOpc.DataAccess.EasyDAItemChangedEventHandler)null, state)
        {
            // The base initializer casts null to the untyped EasyDAItemChangedEventHandler. The
            // cast selects the base overload that takes a callback, and the base receives no
            // untyped callback. These null checks run only after that base call has finished.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            TypedCallback = callback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="serverDescriptor">
        /// A combination of connection-level properties that describe the OPC DA server.
        /// </param>
        /// <param name="itemDescriptor">
        /// A combination of item-level properties that describe the OPC DA item.
        /// </param>
        /// <param name="groupParameters">
        /// Parameters common to all items of a group. (The group is assembled internally.)
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.DAItemDescriptor itemDescriptor,
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.DAGroupParameters groupParameters,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(serverDescriptor, itemDescriptor, groupParameters, state)
        {
            // This overload takes no callback and forwards straight to the matching base
            // constructor. The same null rules hold as in the callback overload.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="machineName">
        /// Name of the machine where the server resides.<br/>
        /// An empty string denotes the local machine. <br/>
        /// Special character combinations '.', 'localhost' or '127.0.0.1' can also be used to denote the local machine.<br/>
        /// You can also use '*datagram*' to request datagram-based discovery of OPC DA servers on the network.<br/>
        /// </param>
        /// <param name="serverClass">
        /// ProgID (or CLSID) of the server.
        /// </param>
        /// <param name="itemId">
        /// The "coordinates" of the desired item in the server address space.
        /// </param>
        /// <param name="dataType">
        /// The required data type of the value.
        /// </param>
        /// <param name="requestedUpdateRate">
        /// Requested update rate in milliseconds for the underlying group.
        /// </param>
        /// <param name="percentDeadband">
        /// Percent deadband to be set on the underlying OPC DA item group.
        /// </param>
        /// <param name="callback">
        /// The typed callback method to be invoked for each significant monitored item change.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]string machineName,
            [JetBrains.Annotations.NotNull]string serverClass,
            [JetBrains.Annotations.NotNull]string itemId,
            [JetBrains.Annotations.NotNull]BriviNex.BaseLib.ComInterop.VarType dataType,
            int requestedUpdateRate,
            float percentDeadband,
            [JetBrains.Annotations.CanBeNull]EasyDAItemChangedEventHandler<T> callback,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, percentDeadband, (BriviNex.EasyOpc.DataAccess.EasyDAItemChangedEventHandler)null, state)
        {
            // These checks run only after the base constructor has already taken the same
            // arguments, because a base initializer always executes before the constructor body. A
            // null or invalid value can therefore reach the base class before it is rejected here.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(dataType, "dataType");
            // The data type is checked for validity, not just for null. Through Code Contracts a
            // failed check surfaces as an ArgumentException rather than an ArgumentNullException,
            // so callers should catch both kinds.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidDataType(dataType));
            // The update rate is a plain int, so it can only be range-checked, never null-checked.
            // The accepted range is whatever DAUtilities.IsValidUpdateRate decides.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidUpdateRate(requestedUpdateRate));
            // The deadband is a float, and its accepted values are whatever
            // DAUtilities.IsValidPercentDeadband decides.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidPercentDeadband(percentDeadband));
            TypedCallback = callback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="machineName">
        /// Name of the machine where the server resides.<br/>
        /// An empty string denotes the local machine. <br/>
        /// Special character combinations '.', 'localhost' or '127.0.0.1' can also be used to denote the local machine.<br/>
        /// You can also use '*datagram*' to request datagram-based discovery of OPC DA servers on the network.<br/>
        /// </param>
        /// <param name="serverClass">
        /// ProgID (or CLSID) of the server.
        /// </param>
        /// <param name="itemId">
        /// The "coordinates" of the desired item in the server address space.<br/>
        /// </param>
        /// <param name="dataType">
        /// The required data type of the value.
        /// </param>
        /// <param name="requestedUpdateRate">
        /// Requested update rate in milliseconds for the underlying group.
        /// </param>
        /// <param name="percentDeadband">
        /// Percent deadband to be set on the underlying OPC DA item group.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]string machineName,
            [JetBrains.Annotations.NotNull]string serverClass,
            [JetBrains.Annotations.NotNull]string itemId,
            [JetBrains.Annotations.NotNull]BriviNex.BaseLib.ComInterop.VarType dataType,
            int requestedUpdateRate,
            float percentDeadband,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, percentDeadband, state)
        {
            // These are the same rules as in the overload with a callback: the three strings and
            // the data type must not be null, and the data type, update rate and deadband must
            // pass the DAUtilities checks.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(dataType, "dataType");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidDataType(dataType));
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidUpdateRate(requestedUpdateRate));
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidPercentDeadband(percentDeadband));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="machineName">
        /// Name of the machine where the server resides.<br/>
        /// An empty string denotes the local machine. <br/>
        /// Special character combinations '.', 'localhost' or '127.0.0.1' can also be used to denote the local machine.<br/>
        /// You can also use '*datagram*' to request datagram-based discovery of OPC DA servers on the network.<br/>
        /// </param>
        /// <param name="serverClass">
        /// ProgID (or CLSID) of the server.
        /// </param>
        /// <param name="itemId">
        /// The "coordinates" of the desired item in the server address space.<br/>
        /// </param>
        /// <param name="dataType">
        /// The required data type of the value.
        /// </param>
        /// <param name="requestedUpdateRate">
        /// Requested update rate in milliseconds for the underlying group.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]string machineName,
            [JetBrains.Annotations.NotNull]string serverClass,
            [JetBrains.Annotations.NotNull]string itemId,
            [JetBrains.Annotations.NotNull]BriviNex.BaseLib.ComInterop.VarType dataType,
            int requestedUpdateRate,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(machineName, serverClass, itemId, dataType, requestedUpdateRate, state)
        {
            // No deadband is taken here, so only the data type and the update rate are validated.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(dataType, "dataType");
            // An invalid data type is rejected as an ArgumentException through Code Contracts.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidDataType(dataType));
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidUpdateRate(requestedUpdateRate));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="machineName">
        /// Name of the machine where the server resides.<br/>
        /// An empty string denotes the local machine. <br/>
        /// Special character combinations '.', 'localhost' or '127.0.0.1' can also be used to denote the local machine.<br/>
        /// You can also use '*datagram*' to request datagram-based discovery of OPC DA servers on the network.<br/>
        /// </param>
        /// <param name="serverClass">
        /// ProgID (or CLSID) of the server.
        /// </param>
        /// <param name="itemId">
        /// The "coordinates" of the desired item in the server address space.
        /// </param>
        /// <param name="requestedUpdateRate">
        /// Requested update rate in milliseconds for the underlying group.
        /// </param>
        /// <param name="callback">
        /// The typed callback method to be invoked for each significant monitored item change.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]string machineName,
            [JetBrains.Annotations.NotNull]string serverClass,
            [JetBrains.Annotations.NotNull]string itemId,
            int requestedUpdateRate,
            [JetBrains.Annotations.CanBeNull]EasyDAItemChangedEventHandler<T> callback,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(machineName, serverClass, itemId, requestedUpdateRate, (BriviNex.EasyOpc.DataAccess.EasyDAItemChangedEventHandler)null, state)
        {
            // The base again receives a null untyped callback through the cast. There is no data
            // type or deadband, so the update rate is the only value checked beyond null.
            TypedCallback = callback;
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidUpdateRate(requestedUpdateRate));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="machineName">
        /// Name of the machine where the server resides.<br/>
        /// An empty string denotes the local machine. <br/>
        /// Special character combinations '.', 'localhost' or '127.0.0.1' can also be used to denote the local machine.<br/>
        /// You can also use '*datagram*' to request datagram-based discovery of OPC DA servers on the network.<br/>
        /// </param>
        /// <param name="serverClass">
        /// ProgID (or CLSID) of the server.
        /// </param>
        /// <param name="itemId">
        /// The "coordinates" of the desired item in the server address space.
        /// </param>
        /// <param name="requestedUpdateRate">
        /// Requested update rate in milliseconds for the underlying group.
        /// </param>
        /// <param name="state">
        /// User-defined operation state to be returned in <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.State"/>.
        /// </param>
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]string machineName,
            [JetBrains.Annotations.NotNull]string serverClass,
            [JetBrains.Annotations.NotNull]string itemId,
            int requestedUpdateRate,
            [JetBrains.Annotations.CanBeNull]object state)
            : base(machineName, serverClass, itemId, requestedUpdateRate, state)
        {
            // These are the same checks as in the overload above, without any callback.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(
                BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidUpdateRate(requestedUpdateRate));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="args">
        /// Arguments of type <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.DAItemGroupArguments"/>; specified values are copied.
        /// </param>
        public EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.OperationModel.DAItemGroupArguments args)
            : base(args)
        {
            // The specified values are copied from args by the base constructor. This check runs
            // after that copy has been made.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(args, "args");
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="args">
        /// Arguments of type <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.DAItemGroupArguments"/>; specified values are copied.
        /// </param>
        /// <param name="callback">
        /// The typed callback method to be invoked for each significant monitored item change.
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public
            EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.OperationModel.DAItemGroupArguments args,
            [JetBrains.Annotations.CanBeNull]EasyDAItemChangedEventHandler<T> callback)
            : base(args, (BriviNex.EasyOpc.DataAccess.EasyDAItemChangedEventHandler)null)
        {
            // The untyped callback passed to the base is always null, so the base overload taking
            // both args and a handler is the one selected.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(args, "args");
            TypedCallback = callback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// with specified values.
        /// </summary>
        ///
        /// <param name="args">
        /// Arguments of type <see cref="EasyDAItemSubscriptionArguments{T}"/>; specified values are copied.
        /// </param>
        public EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]EasyDAItemSubscriptionArguments<T> args)
            : base((BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemSubscriptionArguments)args)
        {
            // The cast makes the compiler pick the base copy constructor for
            // EasyDAItemSubscriptionArguments rather than the one for DAItemGroupArguments.
            // Without it, overload resolution could bind to the less specific copy.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(args, "args");
            TypedCallback = args.TypedCallback;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EasyDAItemSubscriptionArguments{T}"/> class,
        /// deserializing values from the specified stream.
        /// </summary>
        ///
        /// <param name="info">
        /// Serialization information.
        /// </param>
        /// <param name="context">
        /// Streaming context.
        /// </param>
        protected EasyDAItemSubscriptionArguments(
            [JetBrains.Annotations.NotNull]System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Deserialization is done entirely by the base constructor, and this type restores no
            // fields of its own.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EasyDAItemSubscriptionArguments{T}"/> objects are equal.
        /// </summary>
        ///
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        ///
        /// <returns>
        /// <b>true</b> if <c>left</c> and <c>right</c> represent the same value; otherwise, <b>false</b>.
        /// </returns>
        public static bool
            operator ==([JetBrains.Annotations.CanBeNull]EasyDAItemSubscriptionArguments<T> left,
            [JetBrains.Annotations.CanBeNull]EasyDAItemSubscriptionArguments<T> right)
        {
            // object.Equals handles nulls before calling the virtual Equals. Two null operands
            // compare equal, one null operand compares unequal, and the same reference compares
            // equal.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EasyDAItemSubscriptionArguments{T}"/> objects are not equal.
        /// </summary>
        ///
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        ///
        /// <returns>
        /// <b>true</b> if <c>left</c> and <c>right</c> do not represent the same value; otherwise, <b>false</b>.
        /// </returns>
        public static bool
            operator !=([JetBrains.Annotations.CanBeNull]EasyDAItemSubscriptionArguments<T> left,
            [JetBrains.Annotations.CanBeNull]EasyDAItemSubscriptionArguments<T> right)
        {
            // This is the exact negation of the == operator, so the two operators always agree,
            // including on null operands.
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Gets or sets the typed callback method to be invoked for each significant monitored item change.
        /// </summary>
        ///
        /// <value>
        /// The typed callback method.
        /// </value>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.DefaultValue(null)]
        [JetBrains.Annotations.CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [System.ComponentModel.Description("A typed callback method to be invoked for each significant monitored item change.")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public EasyDAItemChangedEventHandler<T> TypedCallback { get; set; }

        ///<summary>
        /// Determines whether the specified <see cref = "T:System.Object">Object</see> is equal
        /// to the current <see cref = "T:System.Object">Object</see>
        ///</summary>
        ///
        ///<returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        ///</returns>
        ///
        ///<param name="obj">
        /// The object to compare with the current object.
        ///</param>
        ///<filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance. The check comes first so that
            // obj.GetType() below cannot throw.
            if (object.ReferenceEquals(null, obj)) return false;
            // The same reference is always equal to itself, and returning here skips the field
            // comparison.
            if (object.ReferenceEquals(this, obj)) return true;
            // The exact runtime types must match. A subclass instance holding the same values is
            // not equal, which keeps Equals symmetric between base and derived types.
            if (obj.GetType() != this.GetType()) return false;
            // The cast cannot fail, because the type check above has already proven that obj is
            // exactly this type.
            return Equals((EasyDAItemSubscriptionArguments<T>)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        ///
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        ///
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // The multiplication binds tighter than the XOR, so the base hash is scaled by 397
            // before the callback hash is mixed in. For example, a base hash of 2 and a callback
            // hash of 5 give 2*397 = 794, and 794 ^ 5 = 799. A null callback contributes 0. The
            // multiplication wraps on overflow in the default unchecked context.
            return base.GetHashCode() * 397 ^ (TypedCallback != null ? TypedCallback.GetHashCode() : 0);
        }

        /// <summary>
        /// Sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/>
        /// with information about the object.
        /// </summary>
        ///
        /// <param name="info">
        /// The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized
        /// object data.
        /// </param>
        /// <param name="context">
        /// The <see cref="System.Runtime.Serialization.StreamingContext"/>
        /// that contains contextual information about the source or destination.
        /// </param>
        [System.Security.SecurityCritical]
#pragma warning disable 618
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData(
            [JetBrains.Annotations.NotNull]System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            // This type writes nothing beyond what the base writes. That matches the
            // deserialization constructor, which reads nothing extra either.
            base.GetObjectData(info, context);
        }
#pragma warning restore 618

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        ///
        /// <param name="other">
        /// The object to compare.
        /// </param>
        ///
        /// <returns>
        /// <b>true</b> if the current object is equal to the other parameter; otherwise, <b>false</b>
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([JetBrains.Annotations.NotNull]EasyDAItemSubscriptionArguments<T> other)
        {
            // Null is rejected here because the object overload already filters it out, so only
            // direct callers could pass it.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");

            // Equality of all values held by the base is required before this type is considered
            // equal.
            if (!base.Equals(other)) return false;

            return true;
        }

        private void BaseCallback(
            [JetBrains.Annotations.NotNull]object sender,
            [JetBrains.Annotations.NotNull]BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs e)
        {
            // Both the sender and the event arguments are required to be non-null.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(sender, "sender");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(e, "e");
        }
    }
}
