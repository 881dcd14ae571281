using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using Contracts = System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    /// <summary>
    /// Provides arguments for DA operations operating with item subscription.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EasyDAItemSubscriptionArguments : DAItemGroupArguments
    {
        /// <overloads>Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.</overloads>
        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        public EasyDAItemSubscriptionArguments()
            : this(new ServerDescriptor(), new DAItemDescriptor(), new DAGroupParameters(), null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="itemDescriptor">Contains properties identifying the item. Cannot be <b>null</b>.</param>
        /// <param name="groupParameters">Contains properties specific to the DA group. Cannot be <b>null</b>.</param>
        /// <param name="callback">Delegate to call on update. Can be <b>null</b>.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>groupParameters</i> is <b>null</b>.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDAItemSubscriptionArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters,
            [CanBeNull] EasyDAItemChangedEventHandler callback, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, groupParameters, state)
        {
            // The base constructor has already taken these three values. Only callback is stored
            // by this class, and it is not checked because null means no callback.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(groupParameters != null, "groupParameters", "value != null");

            // Callback is never validated; null is accepted and leaves the subscription without a
            // delegate.
            this.Callback = callback;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="itemDescriptor">Contains properties identifying the item. Cannot be <b>null</b>.</param>
        /// <param name="groupParameters">Contains properties specific to the DA group. Cannot be <b>null</b>.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>groupParameters</i> is <b>null</b>.</para>
        /// </exception>
        public EasyDAItemSubscriptionArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters, [CanBeNull] object state)
            : this(serverDescriptor, itemDescriptor, groupParameters, null, state)
        {
            // This overload passes a null callback to the chained constructor, so Callback starts
            // out null.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(groupParameters != null, "groupParameters", "value != null");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="machineName">Computer name of the machine to connect to.  Empty string means the local machine.
        /// Cannot be <b>null</b>.</param>
        /// <param name="serverClass">Class of the server.  Cannot be <b>null</b>.</param>
        /// <param name="itemId">Identifier of the item.  Cannot be <b>null</b>.</param>
        /// <param name="dataType"><see cref="VarType"/> value specifying the data type. Cannot be <b>null</b>.</param>
        /// <param name="requestedUpdateRate">Requested update rate in milliseconds,
        /// as specified in OPC DA <b>RemoteGroup:requestedUpdateRate</b> parameter.</param>
        /// <param name="percentDeadband">Percent deadband value.  Must be in the range from 0.0 to 100.0.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>machineName</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>serverClass</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemId</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>dataType</i> is <b>null</b>.</para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   <para><i>dataType</i> is not a valid value.</para>
        ///   <para>- or -</para>
        ///   <para><i>requestedUpdateRate</i> is not a valid value.</para>
        ///   <para>- or -</para>
        ///   <para><i>percentDeadband</i> is not a valid value.</para>
        /// </exception>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, float percentDeadband, [CanBeNull] object state)
            : this(machineName, serverClass, itemId, dataType, requestedUpdateRate, percentDeadband, null, state)
        {
            // This overload passes a null callback, so an instance built here has no delegate
            // until Callback is set.
            Contracts.Contract.Requires<ArgumentNullException>(machineName != null, "machineName", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemId != null, "itemId", "value != null");
            // The null check must come before IsValidDataType, since the checks are evaluated in
            // order.
            Contracts.Contract.Requires<ArgumentNullException>(dataType != null, "dataType", "dataType != null");
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType",
                "IsValidDataType(dataType)");
            Contracts.Contract.Requires(DAUtilities.IsValidDataType(dataType));
            // Validity of the update rate is decided only by DAUtilities.IsValidUpdateRate. This
            // overload imposes no range of its own.
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate),
                "requestedUpdateRate", "IsValidUpdateRate(updateRate)");
            Contracts.Contract.Requires(DAUtilities.IsValidUpdateRate(requestedUpdateRate));
            // The documented range is 0.0 to 100.0 percent; the check itself is delegated to
            // DAUtilities.IsValidPercentDeadband.
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband),
                "percentDeadband", "IsValidPercentDeadband(percentDeadband)");
            Contracts.Contract.Requires(DAUtilities.IsValidPercentDeadband(percentDeadband));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="machineName">Computer name of the machine to connect to.  Empty string means the local machine.
        /// Cannot be <b>null</b>.</param>
        /// <param name="serverClass">Class of the server.  Cannot be <b>null</b>.</param>
        /// <param name="itemId">Identifier of the item.  Cannot be <b>null</b>.</param>
        /// <param name="dataType"><see cref="VarType"/> value specifying the data type. Cannot be <b>null</b>.</param>
        /// <param name="requestedUpdateRate">Requested update rate in milliseconds,
        /// as specified in OPC DA <b>RemoteGroup:requestedUpdateRate</b> parameter.</param>
        /// <param name="callback">Delegate to call when update occurs.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>machineName</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>serverClass</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemId</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>dataType</i> is <b>null</b>.</para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   <para><i>dataType</i> is not a valid value.</para>
        ///   <para>- or -</para>
        ///   <para><i>requestedUpdateRate</i> is not a valid value.</para>
        /// </exception>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, [CanBeNull] EasyDAItemChangedEventHandler callback,
            [CanBeNull] object state)
            : this(machineName, serverClass, itemId, dataType, requestedUpdateRate, 0f, callback, state)
        {
            // This overload passes 0f as the percent deadband to the chained constructor, so there
            // is no deadband parameter to check here.
            Contracts.Contract.Requires<ArgumentNullException>(machineName != null, "machineName", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemId != null, "itemId", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(dataType != null, "dataType", "dataType != null");
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType",
                "IsValidDataType(dataType)");
            Contracts.Contract.Requires(DAUtilities.IsValidDataType(dataType));
            // The contract message names "updateRate", while the parameter reported is
            // "requestedUpdateRate".
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate",
                "IsValidUpdateRate(updateRate)");
            Contracts.Contract.Requires(DAUtilities.IsValidUpdateRate(requestedUpdateRate));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="machineName">Computer name of the machine to connect to.  Empty string means the local machine.
        /// Cannot be <b>null</b>.</param>
        /// <param name="serverClass">Class of the server.  Cannot be <b>null</b>.</param>
        /// <param name="itemId">Identifier of the item.  Cannot be <b>null</b>.</param>
        /// <param name="dataType"><see cref="VarType"/> value specifying the data type. Cannot be <b>null</b>.</param>
        /// <param name="requestedUpdateRate">Requested update rate in milliseconds,
        /// as specified in OPC DA <b>RemoteGroup:requestedUpdateRate</b> parameter.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>machineName</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>serverClass</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemId</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>dataType</i> is <b>null</b>.</para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   <para><i>dataType</i> is not a valid value.</para>
        ///   <para>- or -</para>
        ///   <para><i>requestedUpdateRate</i> is not a valid value.</para>
        /// </exception>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId, [NotNull] VarType dataType, int requestedUpdateRate, [CanBeNull] object state)
            : this(machineName, serverClass, itemId, dataType, requestedUpdateRate, 0f, state)
        {
            // Chains with a percent deadband of 0f and a null callback, so Callback starts out
            // null.
            Contracts.Contract.Requires<ArgumentNullException>(machineName != null, "machineName", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemId != null, "itemId", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(dataType != null, "dataType", "dataType != null");
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType",
                "IsValidDataType(dataType)");
            Contracts.Contract.Requires(DAUtilities.IsValidDataType(dataType));
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate",
                "IsValidUpdateRate(updateRate)");
            Contracts.Contract.Requires(DAUtilities.IsValidUpdateRate(requestedUpdateRate));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class.
        /// </summary>
        /// <param name="args">Arguments of the item in the DA group. Cannot be <b>null</b>.</param>
        /// <param name="callback">Delegate to call on update. Can be <b>null</b>.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAItemSubscriptionArguments([NotNull] DAItemGroupArguments args,
            [CanBeNull] EasyDAItemChangedEventHandler callback)
            : this(args)
        {
            // The chained constructor receives args before this check runs.
            Contracts.Contract.Requires<ArgumentNullException>(args != null, "args", "value != null");

            // The callback is supplied separately from args and set after the rest is copied.
            // Passing null leaves no callback.
            this.Callback = callback;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class, with a callback.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] VarType dataType, int requestedUpdateRate, float percentDeadband,
            [CanBeNull] EasyDAItemChangedEventHandler callback, [CanBeNull] object state)
            : this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType),
                new DAGroupParameters(requestedUpdateRate, percentDeadband), callback, state)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class, for an item of
        /// any data type, with a callback.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            int requestedUpdateRate, [CanBeNull] EasyDAItemChangedEventHandler callback, [CanBeNull] object state)
            : this(machineName, serverClass, itemId, new VarType(), requestedUpdateRate, 0f, callback, state)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class, for an item of
        /// any data type.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            int requestedUpdateRate, [CanBeNull] object state)
            : this(machineName, serverClass, itemId, requestedUpdateRate, null, state)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class from the arguments
        /// of an item in a DA group, with no callback.
        /// </summary>
        public EasyDAItemSubscriptionArguments([NotNull] DAItemGroupArguments args)
            : this(args.ServerDescriptor, args.ItemDescriptor, args.GroupParameters, null, args.State)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="EasyDAItemSubscriptionArguments"/> class and deserializes
        /// the item subscription arguments from the provided <see cref="System.Runtime.Serialization.SerializationInfo"/>
        /// and <see cref="System.Runtime.Serialization.StreamingContext"/>.
        /// </summary>
        /// <param name="info">The serialization information for the operation.</param>
        /// <param name="context">The serialization context for the operation.</param>
        /// <exception cref="ArgumentNullException"><i>info</i> is a null reference (Nothing in Visual Basic).</exception>
        protected EasyDAItemSubscriptionArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Callback is not read here, so an instance created by deserialization always has a
            // null Callback.
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] EasyDAItemSubscriptionArguments itemSubscriptionArguments1,
            [CanBeNull] EasyDAItemSubscriptionArguments itemSubscriptionArguments2)
        {
            // ReferenceEquals avoids recursing into this operator, and covers both operands being
            // null.
            if (ReferenceEquals(itemSubscriptionArguments1,
                    itemSubscriptionArguments2)) // handles the case of both being nulls
                return true;

            // Exactly one operand is null, so the result is false without calling Equals.
            if (ReferenceEquals(itemSubscriptionArguments1, null) || ReferenceEquals(itemSubscriptionArguments2, null))
                return false;

            // Dispatches to the virtual Equals, which requires identical runtime types and
            // compares Callback.
            return itemSubscriptionArguments1.Equals(itemSubscriptionArguments2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] EasyDAItemSubscriptionArguments itemSubscriptionArguments1,
            [CanBeNull] EasyDAItemSubscriptionArguments itemSubscriptionArguments2)
        {
            // Expressed through == so the two operators always agree.
            return !(itemSubscriptionArguments1 == itemSubscriptionArguments2);
        }

        /// <summary>
        /// Sets the <see cref="System.Runtime.Serialization.SerializationInfo"/> with the data of the current
        /// instance.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the
        /// serialized object data.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains
        /// contextual information about the source or destination.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");

            // Only base data is written; the callback delegate is never serialized. A copy made by
            // serialization therefore has a null Callback and compares unequal to an original
            // whose Callback was set.
            base.GetObjectData(info, context);
        }
        /// <summary>
        /// Gets or sets a <see cref="System.EventHandler"/> object notifying the client that new data is available.
        /// </summary>
        [XmlIgnore]
        [CanBeNull]
        public EasyDAItemChangedEventHandler Callback { get; set; }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> instances are the same type and represent the same
        /// value.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null)
                return false;

            // In order to be equal, must be the same type
            if (GetType() != obj.GetType())
                return false;

            // The cast is safe because the exact runtime types were compared above.
            EasyDAItemSubscriptionArguments itemSubscriptionArguments = (EasyDAItemSubscriptionArguments) obj;
            // Delegate == compares target and method (and the whole invocation list for multicast
            // delegates), not references. Two delegates created separately for the same method on
            // the same object count as equal.
            return base.Equals(itemSubscriptionArguments) && itemSubscriptionArguments.Callback == this.Callback;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Callback may be null, unlike the descriptors and parameters hashed in the other
            // classes. Its hash joins the base hash because Equals compares it too.
            return base.GetHashCode() ^ ObjectUtilities.GetHashCode(this.Callback);
        }
    }
}
