using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Generic
{
    /// <summary>
    /// Encapsulates arguments for single monitored item operation (monitoring of values).
    /// </summary>
    /// <remarks>
    /// <para>
    /// When an instance of the <see cref="EasyUAMonitoredItemArguments{T}">EasyUAMonitoredItemArguments&lt;T&gt;</see> is
    /// used as an argument, it is not possible to specify the typed callback delegate through the inherited callback.
    /// Because the base <see cref="OperationArguments{TException}">OperationArguments</see> class already contains a non-typed
    /// <see cref="OperationArguments{TException}.Callback">Callback</see> delegate of type
    /// <see cref="EasyUAMonitoredItemChangedEventHandler">EasyUAMonitoredItemChangedEventHandler</see>, declaring another
    /// <see cref="Callback"/> here would not be possible, even with the <c>new</c> keyword. Therefore, use
    /// the <see cref="TypedCallback"/> property for specifying a typed callback for this class.
    /// </para>
    /// </remarks>
    [Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    public class EasyUAMonitoredItemArguments<T> : EasyUAMonitoredItemArguments
    {
        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments()
        {
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from specified individual parameters.
        /// </summary>
        /// <param name="state">State object.
        /// Used when <paramref name="callback"/> is specified, and the callback has an expectation that a state object
        /// is passed to it in this parameter.
        /// </param>
        /// <param name="callback">Typed callback method.</param>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="monitoringParameters">Parameters of the monitoring.</param>
        /// <param name="subscriptionParameters">Parameters of the subscription that the monitoring will create.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments(
            [CanBeNull] EasyUAMonitoredItemChangedEventHandler<T> callback,
            [CanBeNull] object state,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(monitoringParameters != null);
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            TypedCallback = callback;
            // The inherited untyped Callback is pointed at BaseCallback after TypedCallback is
            // stored; the base class raises only the untyped delegate, so without this line the
            // typed callback would never run.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from specified individual parameters.
        /// </summary>
        /// <param name="state">State object.
        /// Used when <paramref name="callback"/> is specified, and the callback has an expectation that a state object
        /// is passed to it in this parameter.
        /// </param>
        /// <param name="callback">Typed callback method.</param>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="monitoringParameters">Parameters of the monitoring.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments(
            [CanBeNull] EasyUAMonitoredItemChangedEventHandler<T> callback,
            [CanBeNull] object state,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(monitoringParameters != null);

            TypedCallback = callback;
            // Same wiring as in the other constructors: the untyped Callback routes into the typed
            // one.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from specified individual parameters.
        /// </summary>
        /// <param name="state">State object.
        /// Used when <paramref name="callback"/> is specified, and the callback has an expectation that a state object
        /// is passed to it in this parameter.
        /// </param>
        /// <param name="callback">Typed callback method.</param>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments(
            [CanBeNull] EasyUAMonitoredItemChangedEventHandler<T> callback,
            [CanBeNull] object state,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
            : base(state, endpointDescriptor, nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            TypedCallback = callback;
            // Same wiring as in the other constructors: the untyped Callback routes into the typed
            // one.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from specified individual parameters.
        /// </summary>
        /// <param name="state">State object.</param>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="monitoringParameters">Parameters of the monitoring.</param>
        /// <param name="subscriptionParameters">Parameters of the subscription that the monitoring will create.</param>
        public EasyUAMonitoredItemArguments(
            [CanBeNull] object state,
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(monitoringParameters != null);
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            // TypedCallback stays null in this overload, yet Callback still points at
            // BaseCallback, so notifications are ignored until a typed callback is assigned later.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from specified operation arguments.
        /// </summary>
        /// <param name="operationArguments">Operation arguments.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments([NotNull] BriviNex.BaseLib.OperationModel.OperationArguments operationArguments)
            : base(operationArguments)
        {
            Contract.Requires<ArgumentNullException>(operationArguments != null);

            // Any untyped Callback copied from the source arguments by the base constructor is
            // replaced here by BaseCallback, so only a typed callback assigned afterwards is
            // invoked.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from a specified instance of the <see cref="UAAttributeArguments"/> class.
        /// </summary>
        /// <param name="attributeArguments">
        /// An instance of the <see cref="OperationModel.UAAttributeArguments">UAAttributeArguments</see> class initialized as desired.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments([NotNull] UAAttributeArguments attributeArguments)
            : base(attributeArguments)
        {
            Contract.Requires<ArgumentNullException>(attributeArguments != null);

            // Callback is replaced by BaseCallback; TypedCallback starts as null.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from a specified instance of the <see cref="UAAttributeArguments"/> class and other specified
        /// parameters.
        /// </summary>
        /// <param name="attributeArguments">
        /// An instance of the <see cref="OperationModel.UAAttributeArguments">UAAttributeArguments</see> class initialized as desired.
        /// </param>
        /// <param name="subscriptionParameters">Parameters of the subscription.</param>
        /// <param name="monitoringParameters">Parameters of the monitoring.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments(
            [NotNull] UAAttributeArguments attributeArguments,
            [NotNull] UASubscriptionParameters subscriptionParameters,
            [NotNull] UAMonitoringParameters monitoringParameters)
            : base(attributeArguments, monitoringParameters, subscriptionParameters)
        {
            // The subscription and monitoring parameters come in the opposite order from the base
            // constructor's parameters, which this call swaps to match.
            Contract.Requires<ArgumentNullException>(attributeArguments != null);
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);
            Contract.Requires<ArgumentNullException>(monitoringParameters != null);

            // Callback is replaced by BaseCallback; TypedCallback starts as null.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from a specified instance of the <see cref="EasyUAMonitoredItemArguments"/> class.
        /// </summary>
        /// <param name="monitoredItemArguments">
        /// An instance of the <see cref="EasyUAMonitoredItemArguments">EasyUAMonitoredItemArguments</see> class initialized as desired.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments([NotNull] OperationModel.EasyUAMonitoredItemArguments monitoredItemArguments)
            : base(monitoredItemArguments)
        {
            Contract.Requires<ArgumentNullException>(monitoredItemArguments != null);

            // An untyped Callback carried by the source arguments is overwritten here; it is not
            // converted into a typed one, so its handler is lost.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from a specified typed callback and a specified instance of the
        /// <see cref="OperationModel.UAMonitoredItemArguments"/> class.
        /// </summary>
        /// <param name="callback">Typed callback method.</param>
        /// <param name="monitoredItemArguments">
        /// An instance of the <see cref="OperationModel.UAMonitoredItemArguments">UAMonitoredItemArguments</see> class initialized as desired.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments(
            [CanBeNull] EasyUAMonitoredItemChangedEventHandler<T> callback,
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
            : base(monitoredItemArguments)
        {
            Contract.Requires<ArgumentNullException>(monitoredItemArguments != null);

            TypedCallback = callback;
            // The typed callback passed in takes the place of whatever untyped Callback the source
            // arguments held.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Constructor; creates a new instance of the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> class and
        /// initializes it from a specified instance of the <see cref="UANodeArguments"/> class.
        /// </summary>
        /// <param name="nodeArguments">
        /// An instance of the <see cref="OperationModel.UANodeArguments">UANodeArguments</see> class initialized as desired.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyUAMonitoredItemArguments([NotNull] UANodeArguments nodeArguments)
            : base(nodeArguments)
        {
            Contract.Requires<ArgumentNullException>(nodeArguments != null);

            // Callback is replaced by BaseCallback; TypedCallback starts as null.
            Callback = BaseCallback;
        }

        /// <summary>
        /// Serialization constructor; initializes the <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> with
        /// serialized pieces of data.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Unlike the constructors that take values of the individual properties as arguments, this method throws
        /// an exception when some of the retrieved data is null.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected EasyUAMonitoredItemArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null);

            // Reads the entry written by GetObjectData under the same "Callback<>" key; the two
            // keys must stay identical. This constructor does not assign Callback itself, so the
            // untyped Callback here depends on what the base serialization constructor restores.
            TypedCallback = info.GetObject<EasyUAMonitoredItemChangedEventHandler<T>>("Callback<>");
        }

        // --- operators ---

        /// <summary>
        /// Compares two instances of the class <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> for equality.
        /// </summary>
        /// <param name="left">The instance to be compared on the left-hand side. Can be null.</param>
        /// <param name="right">The instance to be compared on the right-hand side. Can be null.</param>
        /// <returns>True if the values of the instances are equal; false otherwise.</returns>
        public static bool operator ==([CanBeNull] EasyUAMonitoredItemArguments<T> left, [CanBeNull] EasyUAMonitoredItemArguments<T> right)
        {
            // Equals(object, object) handles the cases where either side is null or both sides are
            // the same reference, and then calls the virtual Equals, so the == operator never
            // dereferences null.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares two instances of the class <b>EasyUAMonitoredItemArguments&lt;T&gt;</b> for inequality.
        /// </summary>
        /// <param name="left">The instance to be compared on the left-hand side. Can be null.</param>
        /// <param name="right">The instance to be compared on the right-hand side. Can be null.</param>
        /// <returns>True if the values of the instances are not equal; false otherwise.</returns>
        public static bool operator !=([CanBeNull] EasyUAMonitoredItemArguments<T> left, [CanBeNull] EasyUAMonitoredItemArguments<T> right)
        {
            // Defined as the exact negation of ==, so the two operators cannot disagree.
            return !Equals(left, right);
        }

        // --- properties ---

        /// <summary>
        /// A typed callback method to be invoked for each significant monitored item change.
        /// </summary>
        [PropertyBehavior(true)]
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [XmlIgnore]
        [DefaultValue(null)]
        [Description("A typed callback method to be invoked for each significant monitored item change.")]
        public EasyUAMonitoredItemChangedEventHandler<T> TypedCallback { get; set; }

        // --- methods ---

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>True if the object is the same as this instance; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            // The exact-type check above guarantees that this cast succeeds and that a derived
            // instance never compares equal to a base instance, which keeps equality symmetric.
            return Equals((EasyUAMonitoredItemArguments<T>) obj);
        }

        /// <summary>
        /// Returns the hash code of this object.
        /// </summary>
        /// <returns>Hash code of this object.</returns>
        public override int GetHashCode()
        {
            // Hash must agree with Equals: both include the base state and TypedCallback and
            // nothing else.
            unchecked
            {
                // Combines the base hash with the hash of the typed callback, using multiplication
                // by 397 and XOR; unchecked lets the product wrap around on overflow instead of
                // throwing. A null callback contributes 0. Because TypedCallback is settable, the
                // hash changes when it is reassigned.
                return (base.GetHashCode() * 397) ^ (TypedCallback != null ? TypedCallback.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Sets a specified <b>SerializationInfo</b> with all the necessary data to serialize the object.
        /// </summary>
        /// <param name="info">
        /// The <b>SerializationInfo</b> that holds the serialized object data.
        /// </param>
        /// <param name="context">The <b>StreamingContext</b> that contains contextual information about the source or destination.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null);

            base.GetObjectData(info, context);
            // The key "Callback<>" differs from any key the base writes for the untyped callback,
            // so the two delegates are kept as separate entries. The typed callback is stored here
            // even though XmlIgnore keeps it out of XML serialization.
            info.AddValue("Callback<>", TypedCallback);
        }

        /// <summary>
        /// Typed equality helper called only after Equals(object) has confirmed that the runtime
        /// types match; the other instance must not be null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] EasyUAMonitoredItemArguments<T> other)
        {
            Contract.Requires<ArgumentNullException>(other != null);

            // Delegate equality compares the target object and the method. Since every instance's
            // untyped Callback is bound to that instance's own BaseCallback, how that comparison
            // in the base class behaves determines whether two separate instances can ever compare
            // equal.
            return base.Equals(other)
            && Equals(TypedCallback, other.TypedCallback);
        }

        /// <summary>
        /// Adapter installed as the untyped Callback by every constructor except the serialization
        /// one; it forwards each untyped notification to TypedCallback. It is an instance method,
        /// so the delegate it produces captures this instance.
        /// </summary>
        private void BaseCallback([NotNull] object sender, [NotNull] OperationModel.EasyUAMonitoredItemChangedEventArgs e)
        {
            // The property is read once into a local so that a concurrent assignment of null
            // between the check and the call cannot lead to invoking a null delegate.
            var typedCallback = TypedCallback;
            // With no typed callback set, a change notification is silently dropped here rather
            // than raising an error, because the untyped Callback always points at this method.
            if (typedCallback == null) return;
            // Events that already arrive typed are passed through unchanged; any other event is
            // wrapped into a new typed instance, so the typed callback always receives an
            // EasyUAMonitoredItemChangedEventArgs<T> and never a bare untyped one.
            var typedEventArgs = e as EasyUAMonitoredItemChangedEventArgs<T> ?? new EasyUAMonitoredItemChangedEventArgs<T>(e);
            typedCallback(sender, typedEventArgs);
        }
    }
}
