using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using Contracts = System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    /// <summary>
    /// Provides arguments for operations operating with a DA property.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAPropertyArguments : BriviNex.BaseLib.OperationModel.OperationArguments
    {
        private ServerDescriptor serverDescriptor;
        private DAPropertyDescriptor propertyDescriptor;
        private DANodeDescriptor nodeDescriptor = new DANodeDescriptor();

        /// <overloads>Initializes a new instance of the <see cref="DAPropertyArguments"/> class.</overloads>
        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyArguments"/> class.
        /// </summary>
        public DAPropertyArguments()
            : this(new ServerDescriptor(), new DAPropertyDescriptor(), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="propertyDescriptor">Contains properties identifying the item on the server. Cannot be
        /// <b>null</b>.</param>
        /// <param name="state">An object containing application-specific information that may be useful in an
        /// asynchronous operation.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>propertyDescriptor</i> is <b>null</b>.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public DAPropertyArguments([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor, [CanBeNull] object state)
            : base(state)
        {
            // The base constructor has already run with state by the time these checks execute, so
            // they guard only the values this class stores.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor", "value != null");

            // Assigning through the properties rather than the fields applies the setter
            // preconditions as well, so both descriptors are never null after construction.
            this.ServerDescriptor = serverDescriptor;
            this.PropertyDescriptor = propertyDescriptor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyArguments"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Contains properties of the server. Cannot be <b>null</b>.</param>
        /// <param name="propertyDescriptor">Contains properties identifying the item on the server. Cannot be
        /// <b>null</b>.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>serverDescriptor</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>propertyDescriptor</i> is <b>null</b>.</para>
        /// </exception>
        public DAPropertyArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
            : this(serverDescriptor, propertyDescriptor, null)
        {
            // The chained constructor runs first and checks the same values, so these checks
            // restate this overload's own precondition and do not change its behavior.
            Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor", "value != null");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyArguments"/> class.
        /// </summary>
        /// <param name="machineName">Computer name of the machine to connect to.  Empty string means the local machine.
        /// Cannot be <b>null</b>.</param>
        /// <param name="serverClass">Class of the server.  Cannot be <b>null</b>.</param>
        /// <param name="itemId">Identifier of the item.  Cannot be <b>null</b>.</param>
        /// <param name="propertyId">Identifier of the property on the item.  Cannot be <b>null</b>.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><i>machineName</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>serverClass</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>itemId</i> is <b>null</b>.</para>
        ///   <para>- or -</para>
        ///   <para><i>propertyId</i> is <b>null</b>.</para>
        /// </exception>
        public DAPropertyArguments([NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
            : this(machineName, serverClass, itemId, propertyId, null)
        {
            // Preconditions are stated again on this overload so that each public constructor
            // carries the contract for its own parameters.
            Contracts.Contract.Requires<ArgumentNullException>(machineName != null, "machineName", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(itemId != null, "itemId", "value != null");
            Contracts.Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId", "value != null");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyArguments"/> class and deserializes the property
        /// arguments from the provided <see cref="System.Runtime.Serialization.SerializationInfo"/> and
        /// <see cref="System.Runtime.Serialization.StreamingContext"/>.
        /// </summary>
        /// <param name="info">The serialization information for the operation.</param>
        /// <param name="context">The serialization context for the operation.</param>
        /// <exception cref="ArgumentNullException"><i>info</i> is a null reference (Nothing in Visual Basic).</exception>
        /// <summary>
        /// Creates arguments for the property of the given node (item).
        /// </summary>
        public DAPropertyArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor, [CanBeNull] object state)
            : this(serverDescriptor, propertyDescriptor, state)
        {
            this.NodeDescriptor = nodeDescriptor;
        }

        /// <summary>
        /// Creates arguments for the property of the given item on the given server.
        /// </summary>
        public DAPropertyArguments([NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId, [NotNull] DAPropertyId propertyId, [CanBeNull] object state)
            : this(new ServerDescriptor(machineName, serverClass), new DANodeDescriptor(itemId), propertyId, state)
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected DAPropertyArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already read its own entries from the same info before this
            // check runs.
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");

            // Keys must match the names written in GetObjectData, or reading data stored by this
            // class fails. The values pass through the setters, so a stored null cannot become the
            // field value.
            this.ServerDescriptor = info.GetObjectNotNull<ServerDescriptor>("ServerDescriptor");
            this.PropertyDescriptor = info.GetObjectNotNull<DAPropertyDescriptor>("PropertyDescriptor");
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] DAPropertyArguments propertyArguments1,
            [CanBeNull] DAPropertyArguments propertyArguments2)
        {
            // ReferenceEquals is used because == on these operands would call this operator again
            // and recurse.
            if (ReferenceEquals(propertyArguments1, propertyArguments2)) // handles the case of both being nulls
                return true;

            // Exactly one operand is null here, and returning early keeps Equals from being called
            // on a null reference.
            if (ReferenceEquals(propertyArguments1, null) || ReferenceEquals(propertyArguments2, null))
                return false;

            // This goes through the virtual Equals, which demands the same runtime type. A base
            // instance and a derived instance therefore never compare equal, even through this
            // operator.
            return propertyArguments1.Equals(propertyArguments2);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] DAPropertyArguments propertyArguments1,
            [CanBeNull] DAPropertyArguments propertyArguments2)
        {
            // Defined in terms of == so the two operators can never disagree.
            return !(propertyArguments1 == propertyArguments2);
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
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info", "value != null");

            // Base entries are written first. The keys added below must not collide with any key
            // the base class writes.
            base.GetObjectData(info, context);
            // Key names must stay in step with the deserialization constructor.
            info.AddValue("ServerDescriptor", this.ServerDescriptor);
            info.AddValue("PropertyDescriptor", this.PropertyDescriptor);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> instances are the same type and represent the same
        /// value.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null)
                return false;

            // In order to be equal, must be the same type
            if (GetType() != obj.GetType())
                return false;

            // The cast cannot fail, because the runtime types were just found to be identical.
            DAPropertyArguments propertyArguments = (DAPropertyArguments) obj;
            // Each descriptor is compared with its own == operator, so this is value equality only
            // as far as those types define it.
            return base.Equals(propertyArguments) && propertyArguments.ServerDescriptor == this.ServerDescriptor
                   && propertyArguments.PropertyDescriptor == this.PropertyDescriptor;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes only fields that Equals also compares, so equal instances always hash alike
            // even though base state is left out. Both properties are never null, so no null check
            // is needed.
            return this.ServerDescriptor.GetHashCode() ^ this.PropertyDescriptor.GetHashCode();
        }

        /// <summary>
        /// Provides a  <see cref="DA.ServerDescriptor"/> object designating the server where the item resides.
        /// The value cannot be <b>null</b>.
        /// </summary>
        /// <summary>
        /// The node (item) whose property is meant.
        /// </summary>
        [NotNull]
        public DANodeDescriptor NodeDescriptor
        {
            get { return this.nodeDescriptor; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                this.nodeDescriptor = value;
            }
        }

        [NotNull]
        public ServerDescriptor ServerDescriptor
        {
            get { return this.serverDescriptor; }
            set
            {
                // This is the plain form of Requires, so a null value is not reported as
                // ArgumentNullException here, unlike in the constructors.
                Contracts.Contract.Requires(value != null);

                this.serverDescriptor = value;
            }
        }

        /// <summary>
        /// Provides a <see cref="DAPropertyDescriptor"/> object designating the item and its property.
        /// The value cannot be <b>null</b>.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public DAPropertyDescriptor PropertyDescriptor
        {
            get { return this.propertyDescriptor; }
            set
            {
                // Same rule as ServerDescriptor: null is rejected, and the failure is not an
                // ArgumentNullException.
                Contracts.Contract.Requires(value != null);
                
                this.propertyDescriptor = value;
            }
        }
    }
}
