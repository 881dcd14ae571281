using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using Contracts = System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    /// <summary>
    /// Provides arguments for DA operations operating with read item.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAReadItemArguments : DAItemArguments
    {
        private DAReadParameters readParameters;

        /// <overloads>Initializes a new instance of the <see cref="DAReadItemArguments"/> class.</overloads>
        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class.
        /// </summary>
        public DAReadItemArguments()
            : this(new ServerDescriptor(), new DAItemDescriptor(), new DAReadParameters(), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="itemDescriptor">Contains properties identifying the item. Cannot be <b>null</b>.</param>
        /// <param name="readParameters">Contains properties specific to the read operation. Cannot be <b>null</b>.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>readParameters</i> is <b>null</b>.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public DAReadItemArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAReadParameters readParameters, [CanBeNull] object state)
            : base(serverDescriptor, itemDescriptor, state)
        {
            // The base constructor has already received both descriptors. These lines restate its
            // preconditions and add the one for readParameters.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters", "value != null");

            // Going through the setter keeps readParameters non-null from construction onward.
            this.ReadParameters = readParameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="itemDescriptor">Contains properties identifying the item. Cannot be <b>null</b>.</param>
        /// <param name="readParameters">Contains properties specific to the read operation. Cannot be <b>null</b>.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>readParameters</i> is <b>null</b>.</para>
        /// </exception>
        public DAReadItemArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAReadParameters readParameters)
            : this(serverDescriptor, itemDescriptor, readParameters, null)
        {
            // The chained constructor enforces the same conditions first; these lines state them
            // for this overload's signature.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters", "value != null");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class.
        /// </summary>
        /// <param name="machineName">Computer name of the machine to connect to.  Empty string means the local machine.
        /// Cannot be <b>null</b>.</param>
        /// <param name="serverClass">Class of the server.  Cannot be <b>null</b>.</param>
        /// <param name="itemId">Identifier of the item.  Cannot be <b>null</b>.</param>
        /// <param name="dataType"><see cref="VarType"/> value specifying the data type. Cannot be <b>null</b>.</param>
        /// <param name="valueAge">Specifies the maximum age of the value that is acceptable to the caller, in
        /// milliseconds.</param>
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
        ///   <para><i>valueAge</i> is not a valid value.</para>
        /// </exception>
        public DAReadItemArguments([NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId, [NotNull] VarType dataType, int valueAge)
            : this(machineName, serverClass, itemId, dataType, valueAge, null)
        {
            Contracts.Contract.Requires<ArgumentNullException>(machineName != null, "machineName", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemId != null, "itemId", "value != null");
            // Null is rejected before IsValidDataType runs, because the checks are evaluated in
            // order and the validity check needs a value to inspect.
            Contracts.Contract.Requires<ArgumentNullException>(dataType != null, "dataType", "dataType != null");
            // Each range check appears twice. The typed form reports ArgumentOutOfRangeException
            // as documented, and the plain form repeats the same condition without an exception
            // type.
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType",
                "IsValidDataType(dataType)");
            Contracts.Contract.Requires(DAUtilities.IsValidDataType(dataType));
            // Which valueAge values are acceptable is decided entirely by
            // DAUtilities.IsValidValueAge. This overload adds no bounds of its own.
            Contracts.Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge),
                "valueAge", "IsValidValueAge(valueAge)");
            Contracts.Contract.Requires(DAUtilities.IsValidValueAge(valueAge));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class, with a state object.
        /// </summary>
        public DAReadItemArguments([NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId, [NotNull] VarType dataType, int valueAge, [CanBeNull] object state)
            : this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType),
                new DAReadParameters(valueAge), state)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DAReadItemArguments"/> class and deserializes the read item
        /// arguments from the provided <see cref="System.Runtime.Serialization.SerializationInfo"/> and
        /// <see cref="System.Runtime.Serialization.StreamingContext"/>.
        /// </summary>
        /// <param name="info">The serialization information for the operation.</param>
        /// <param name="context">The serialization context for the operation.</param>
        /// <exception cref="ArgumentNullException"><i>info</i> is a null reference (Nothing in Visual Basic).</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected DAReadItemArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");

            // The key must match the one written in GetObjectData. The base class has already
            // restored the server and item descriptors from the same info.
            this.ReadParameters = info.GetObjectNotNull<DAReadParameters>("ReadParameters");
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] DAReadItemArguments itemArguments1,
            [CanBeNull] DAReadItemArguments itemArguments2)
        {
            // ReferenceEquals avoids recursing into this operator. When both operands are null it
            // returns true before any member access.
            if (ReferenceEquals(itemArguments1, itemArguments2)) // handles the case of both being nulls
                return true;

            // Exactly one operand is null here, so the result is false without calling Equals.
            if (ReferenceEquals(itemArguments1, null) || ReferenceEquals(itemArguments2, null))
                return false;

            // Dispatches to the virtual Equals, which rejects operands whose runtime types differ.
            return itemArguments1.Equals(itemArguments2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] DAReadItemArguments itemArguments1,
            [CanBeNull] DAReadItemArguments itemArguments2)
        {
            // Expressed through == so the two operators stay consistent.
            return !(itemArguments1 == itemArguments2);
        }

        /// <summary>
        /// Sets the <see cref="System.Runtime.Serialization.SerializationInfo"/> with the data of the current
        /// instance.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the
        /// serialized object data.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains
        /// contextual information about the source or destination.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");

            // The base class writes its entries first. The "ReadParameters" key must stay unique
            // across the hierarchy and match the deserialization constructor.
            base.GetObjectData(info, context);
            info.AddValue("ReadParameters", this.ReadParameters);
        }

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
            DAReadItemArguments itemArguments = (DAReadItemArguments) obj;
            // The base comparison runs first and short-circuits. ReadParameters is compared only
            // when the server and item parts already match.
            return base.Equals(itemArguments) && itemArguments.ReadParameters == this.ReadParameters;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the base hash with ReadParameters, the field Equals adds, so instances that
            // compare equal produce the same hash.
            return base.GetHashCode() ^ this.ReadParameters.GetHashCode();
        }

        /// <summary>
        /// Provides a <see cref="DAReadParameters"/> object containing properties specific to DA read.
        /// The value cannot be <b>null</b>.
        /// </summary>
        [NotNull]
        public DAReadParameters ReadParameters
        {
            get { return this.readParameters; }
            set
            {
                // Plain Requires: a null value is rejected, but not as ArgumentNullException,
                // unlike the constructor checks.
                Contracts.Contract.Requires(value != null);

                this.readParameters = value;
            }
        }
    }
}
