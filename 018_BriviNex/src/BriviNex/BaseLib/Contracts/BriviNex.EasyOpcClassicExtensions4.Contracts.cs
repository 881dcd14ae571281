namespace BriviNex.BaseLib.Contracts {
    using System;
    using System.Diagnostics.Contracts;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;

    internal static class ContractUtils {
        public const string ContractExceptionTypeName = "ContractException";
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        [ContractAbbreviator, SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"), SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL),
         ValidatedNotNull] object value) {
            // With the contract rewriter enabled, a null value throws ArgumentNullException; this
            // overload gives no parameter name, hence the Obsolete attribute steering callers to
            // the other one.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        [ContractAbbreviator, SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL),
         ValidatedNotNull] object value, [NotNull, LocalizationRequired(false),
         InvokerParameterName] string paramName) {
            // Marked as a contract abbreviator, so the rewriter inlines this precondition into
            // each caller, which then fails with ArgumentNullException naming paramName.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        [ContractAbbreviator, SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"), SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL),
         ValidatedNotNull] object value) {
            // Null reports an object in the wrong state, so the failure is
            // InvalidOperationException rather than an argument error.
            Contract.Requires<InvalidOperationException>(value != null);
        }

        [ContractAbbreviator, SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL),
         ValidatedNotNull] object value, [NotNull, LocalizationRequired(true)] string message) {
            // Same as above, with a localizable message carried into the
            // InvalidOperationException.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }
    }
}
namespace BriviNex.EasyOpc.DataAccess.Reactive {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.DataAccess.Extensions;

    /// <summary>
    /// Serves <see cref="DAReactive"/> instances.
    /// </summary>
    /// <version version="2.2.3">This class is new in version 2.2.3.</version>
    [
    Serializable,
    Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
    ]
    public class DAReactive {
        static DAReactive() {
            // Set in the static constructor so the class invariant that DefaultClientSelector is
            // never null holds before any instance or caller reads it; the selector is keyed by
            // this type's full name.
            DefaultClientSelector = new EasyDAClientSelector(typeof(DAReactive).FullName);
        }

        /// <summary>
        /// Uses whatever DefaultClientSelector holds at construction time; replacing the static
        /// property later does not affect existing instances through this path.
        /// </summary>
        internal DAReactive() : this(DefaultClientSelector) {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal DAReactive([NotNull] EasyDAClientSelector clientSelector) {
            // Checked even though callers already check, because this constructor is also reached
            // from the parameterless one.
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
        }

        [NotNull]
        public static EasyDAClientSelector DefaultClientSelector {
            get; set;
        }

        private static bool CheckLicense([NotNull] EasyDAClient client) {
            ContractUtils.RequiresNotNull(client, "client");
            return true;
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant() {
            // Any assignment of null to DefaultClientSelector breaks this invariant.
            Contract.Invariant(DefaultClientSelector != null);
        }

        #endregion

        /// <summary>
        /// Gets or sets the <see cref="EasyDAClientSelector"/> to use for obtaining <see cref="EasyDAClient"/> instances.
        /// </summary>
        /// <version version="3.13.336">This property is new in version 3.13.</version>
        [NotNull]
        public EasyDAClientSelector ClientSelector {
            get; set;
        }

        /// <summary>
        /// Obtains a client from the client selector.
        /// </summary>
        /// <version version="3.13.336">This method is new in version 3.13.</version>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyDAClient ObtainClient() {
            Contract.Ensures(Contract.Result<EasyDAClient>() != null);
            return null;
        }

        /// <summary>
        /// Returns a client to the client selector.
        /// </summary>
        /// <version version="3.13.336">This method is new in version 3.13.</version>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyDAClient client) {
            ContractUtils.RequiresNotNull(client, "client");
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant() {
            // Every instance must keep a non-null ClientSelector, so setting it to null breaks
            // this invariant.
            Contract.Invariant(ClientSelector != null);
        }

        #endregion
    }
}
namespace BriviNex.EasyOpc.DataAccess.Reactive {
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Contracts;

    /// <summary>
    /// Serves <see cref="DAWriteItemValueObserver{TValue}"/> instances.
    /// </summary>
    public static class DAWriteItemValueObserver {
        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] DAItemArguments itemArguments) {
            ContractUtils.RequiresNotNull(itemArguments, "itemArguments");
            Contract.Ensures(Contract.Result<DAWriteItemValueObserver<TValue>>() != null);
            return null;
        }

        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor) {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            Contract.Ensures(Contract.Result<DAWriteItemValueObserver<TValue>>() != null);
            return null;
        }

        [NotNull]
        public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId) {
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            Contract.Ensures(Contract.Result<DAWriteItemValueObserver<TValue>>() != null);
            return null;
        }

    }
}
namespace BriviNex.EasyOpc.DataAccess.Reactive {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;

    /// <summary>
    /// An observer that writes by sending the value to the item.
    /// </summary>
    public class DAWriteItemValueObserver<TValue> : DAReactive, IObserver<TValue> {
        [CanBeNull]
        private EasyDAClient _client;
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// The selector goes to the base class and is checked there as well as here, so a null
        /// fails with the parameter named either way.
        /// </summary>
        public DAWriteItemValueObserver([NotNull] EasyDAClientSelector clientSelector, [NotNull] DAItemArguments itemArguments)
            : base(clientSelector) {
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
            ContractUtils.RequiresNotNull(itemArguments, "itemArguments");
        }

        /// <summary>
        /// Returns a client still held when OnCompleted never ran.
        /// </summary>
        ~DAWriteItemValueObserver() {
            if (_client != null) {
                ReturnClient(_client);
            }
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant() {
            Contract.Invariant(_serialize != null);
            // ItemArguments must never be null once constructed; it is read on every OnNext.
            Contract.Invariant(ItemArguments != null);
        }

        #endregion

        [NotNull]
        public DAItemArguments ItemArguments {
            get; private set;
        }

        public void OnNext([CanBeNull] TValue value) {
            // The lock covers only the lazy obtain, so concurrent first calls obtain one client
            // per observer instead of one each.
            lock (_serialize) {
                if (_client == null) {
                    _client = ObtainClient();
                }
            }
            // The client stays held between values and goes back only in OnCompleted or the
            // finalizer.
            _client.WriteItemValue(ItemArguments.ServerDescriptor, ItemArguments.ItemDescriptor, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void OnError(Exception error) {
        }

        /// <summary>
        /// The client is returned and cleared under the same lock that obtains it, so a later
        /// OnNext obtains a fresh client instead of reusing a returned one.
        /// </summary>
        public void OnCompleted() {
            lock (_serialize) {
                if (_client != null) {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// This object is the base class for EasyAE Reactive Extensions.
    /// </summary>
    /// <version version="3.13.338">This class is new in version 3.13.</version>
    [
    Serializable,
    Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    TypeConverter(typeof(ExpandableObjectConverter))
    ]
    public class AEReactive {
        static AEReactive() {
            // Set in the static constructor so the class invariant that DefaultClientSelector is
            // never null holds from first use; the selector is keyed by this type's full name.
            DefaultClientSelector = new EasyAEClientSelector(typeof(AEReactive).FullName);
        }

        /// <summary>
        /// Uses whatever DefaultClientSelector holds at construction time.
        /// </summary>
        internal AEReactive() : this(DefaultClientSelector) {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal AEReactive([NotNull] EasyAEClientSelector clientSelector) {
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
        }

        [NotNull]
        public static EasyAEClientSelector DefaultClientSelector {
            get; set;
        }

        private static bool CheckLicense([NotNull] EasyAEClient client) {
            ContractUtils.RequiresNotNull(client, "client");
            return true;
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant() {
            // Any assignment of null to DefaultClientSelector breaks this invariant.
            Contract.Invariant(DefaultClientSelector != null);
        }

        #endregion

        /// <summary>
        /// Gets or sets the <see cref="EasyAEClientSelector"/> to use for obtaining <see cref="EasyAEClient"/> instances.
        /// </summary>
        /// <version version="3.13.336">This property is new in version 3.13.</version>
        [NotNull]
        public EasyAEClientSelector ClientSelector {
            get; set;
        }

        /// <summary>
        /// Obtains a client from the client selector.
        /// </summary>
        /// <version version="3.13.336">This method is new in version 3.13.</version>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyAEClient ObtainClient() {
            Contract.Ensures(Contract.Result<EasyAEClient>() != null);
            return null;
        }

        /// <summary>
        /// Returns a client to the client selector.
        /// </summary>
        /// <version version="3.13.336">This method is new in version 3.13.</version>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyAEClient client) {
            ContractUtils.RequiresNotNull(client, "client");
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant() {
            // Every instance must keep a non-null ClientSelector.
            Contract.Invariant(ClientSelector != null);
        }

        #endregion
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive {
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

    /// <summary>
    /// Adapts an <see cref="IObserver{T}"/> interface to the OPC AE specification.
    /// </summary>
    /// <version version="3.13.335">This class is new in version 3.13.</version>
    [
    Serializable,
    TypeConverter(typeof(ExpandableObjectConverter))
    ]
    public partial class AENotificationObservable : AEReactive, IObservable<EasyAENotificationEventArgs> {
        [NotNull]
        public static AENotificationObservable Create([NotNull] AEEventsSubscriptionArguments args) {
            ContractUtils.RequiresNotNull(args, "args");
            Contract.Ensures(Contract.Result<AENotificationObservable>() != null);
            return null;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="AENotificationObservable"/> class with one set of arguments.
        /// </summary>
        /// <version version="5.20.442">This method is new in version 5.20.</version>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create([NotNull] ServerDescriptor serverDescriptor, [NotNull] AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive = true, [CanBeNull] object state = null) {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
            Contract.Ensures(Contract.Result<AENotificationObservable>() != null);
            return null;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="AENotificationObservable"/> class with one set of
        /// simple arguments.
        /// </summary>
        /// <version version="5.20.442">This method is new in version 5.20.</version>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create([NotNull] string machineName, [NotNull] string serverClass, int notificationRate,
            [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory,
            bool active = true, bool refreshWhenActive = true, [CanBeNull] object state = null) {
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            // The rate is validated between the string and filter checks, so the first invalid
            // argument in parameter order is the one reported.
            AEUtilities.ValidateNotificationRate(notificationRate, "notificationRate");
            ContractUtils.RequiresNotNull(filter, "filter");
            ContractUtils.RequiresNotNull(returnedAttributesByCategory, "returnedAttributesByCategory");
            Contract.Ensures(Contract.Result<AENotificationObservable>() != null);
            return null;
        }

        /// <summary>
        /// The parameterless constructor uses the default selector and starts with no subscription
        /// arguments.
        /// </summary>
        internal AENotificationObservable() : this(DefaultClientSelector, Enumerable.Empty<AEEventsSubscriptionArguments>()) {
        }

        /// <summary>
        /// Subscribes an observer to receive notifications for AE events.
        /// </summary>
        /// <param name="observer">The object that is to receive notifications.</param>
        /// <returns>
        /// A reference to an interface that allows observers to stop receiving notifications before the provider has finished sending them.
        /// </returns>
        /// <version version="3.13.335">This method is new in version 3.13.</version>
        [SuppressMessage("Microsoft.Reliability", "CA2000"), NotNull, SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public IDisposable Subscribe([NotNull] IObserver<EasyAENotificationEventArgs> observer) {
            // Select is lazy: CreateEventsSubscriptionArguments runs for each entry in Arguments
            // only when ToArray enumerates it inside the try block, so a failure there also
            // returns the obtained client.
            var eventsSubscriptionArgumentses =
                Arguments.Select(args => CreateEventsSubscriptionArguments(observer, args));
            EasyAEClient client = ObtainClient();
            try {
                // One handle comes back per subscription argument, in the same order; an empty
                // Arguments collection yields an empty array and a subscription holding no
                // handles.
                int[] handles = client.SubscribeMultipleEvents(eventsSubscriptionArgumentses.ToArray());
                // The returned subscription takes ownership of the client and the handles;
                // disposing of it unsubscribes them and returns the client.
                return new AEEventsSubscription(this, client, observer, handles);
            } catch (Exception) {
                ReturnClient(client);
                throw;
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="AEEventsSubscriptionArguments"/> objects.
        /// </summary>
        /// <version version="3.13.335">This property is new in version 3.13.</version>
        [NotNull]
        public Collection<AEEventsSubscriptionArguments> Arguments {
            get; private set;
        }

        [NotNull, SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyAEEventsSubscriptionArguments CreateEventsSubscriptionArguments(
            [NotNull] IObserver<EasyAENotificationEventArgs> observer, [NotNull] AEEventsSubscriptionArguments eventsSubscriptionArguments) {
            ContractUtils.RequiresNotNull(observer, "observer");
            ContractUtils.RequiresNotNull(eventsSubscriptionArguments, "eventsSubscriptionArguments");
            Contract.Ensures(Contract.Result<EasyAEEventsSubscriptionArguments>() != null);
            return null;
        }
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

    /// <summary>
    /// Holds data that represents an OPC AE events subscription from an <see cref="AENotificationObservable"/> instance.
    /// </summary>
    /// <remarks>
    /// The implementation is structured according to the Observer Design Pattern specification.
    /// See <see href="http://en.wikipedia.org/wiki/Observer_pattern"/> for details.
    /// </remarks>
    /// <remarks>
    /// This class does not have the Serializable attribute since it would not make much sense to serialize it.
    /// It is also not data-contract-serializable.
    /// </remarks>
    /// <version version="3.13.335">This class is new in version 3.13.</version>
    internal class AEEventsSubscription : IDisposable {
        private bool _disposed;

        public AEEventsSubscription([NotNull] AEReactive reactive, [NotNull] EasyAEClient client, [NotNull] IObserver<EasyAENotificationEventArgs> observer,
            [NotNull] System.Collections.Generic.IEnumerable<int> handles) {
            ContractUtils.RequiresNotNull(reactive, "reactive");
            ContractUtils.RequiresNotNull(client, "client");
            ContractUtils.RequiresNotNull(observer, "observer");
            ContractUtils.RequiresNotNull(handles, "handles");
        }

        /// <summary>
        /// Runs the same cleanup as Dispose, only when Dispose was never called, because Dispose
        /// suppresses finalization.
        /// </summary>
        ~AEEventsSubscription() {
            Dispose(false);
        }

        /// <summary>
        /// This method is called when the subscription is disposed of.
        /// </summary>
        /// <param name="disposing"></param>
        /// <version version="3.13.335">This method is new in version 3.13.</version>
        protected virtual void Dispose(bool disposing) {
            // Unsubscribing must come before the client goes back to its selector, because the
            // handles belong to that client; the observer hears OnCompleted only after both. The
            // flag is set first, so a second call does nothing even after a step threw.
            if (!_disposed) {
                _disposed = true;
                Client.UnsubscribeMultipleEvents(Handles);
                Reactive.ReturnClient(Client);
                Observer.OnCompleted();
            }
        }

        public void Dispose() {
            // After a successful dispose there is nothing left for the finalizer to release.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Object invariant and class invariant

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant() {
            // All four references are required for Dispose to unsubscribe, return the client and
            // complete the observer.
            Contract.Invariant(Client != null);
            Contract.Invariant(Handles != null);
            Contract.Invariant(Observer != null);
            Contract.Invariant(Reactive != null);
        }

        #endregion

        /// <summary>
        /// Gets the client associated.
        /// </summary>
        /// <version version="3.13.335">This property is new in version 3.13.</version>
        [NotNull]
        public EasyAEClient Client {
            get; private set;
        }

        /// <summary>
        /// Gets the handles associated.
        /// </summary>
        /// <version version="3.13.335">This property is new in version 3.13.</version>
        [NotNull]
        public System.Collections.Generic.IEnumerable<int> Handles {
            get; private set;
        }

        /// <summary>
        /// Gets the observer associated.
        /// </summary>
        /// <version version="3.13.335">This property is new in version 3.13.</version>
        [NotNull]
        public IObserver<EasyAENotificationEventArgs> Observer {
            get; private set;
        }

        /// <summary>
        /// Gets the <see cref="AEReactive"/> object associated.
        /// </summary>
        /// <version version="3.13.335">This property is new in version 3.13.</version>
        [NotNull]
        public AEReactive Reactive {
            get; private set;
        }
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

    /// <summary>
    /// An observer that acknowledges conditions by sending a request to the server.
    /// </summary>
    /// <version version="5.21.458">This class is new in version 5.21.</version>
    public class AEAcknowledgeConditionObserver : AEReactive, IObserver<AEAcknowledgeConditionArguments> {
        [CanBeNull]
        private EasyAEClient _client;
        [NotNull]
        private readonly object _serialize = new object();

        /// <summary>
        /// Constructs a new instance of the <see cref="AEAcknowledgeConditionObserver"/> class.
        /// </summary>
        /// <version version="5.21.458">This method is new in version 5.21.</version>
        public AEAcknowledgeConditionObserver([NotNull] EasyAEClientSelector clientSelector) : base(clientSelector) {
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
        }

        internal AEAcknowledgeConditionObserver() : this(DefaultClientSelector) {
        }

        /// <summary>
        /// Returns a client still held when OnCompleted never ran.
        /// </summary>
        ~AEAcknowledgeConditionObserver() {
            if (_client != null) {
                ReturnClient(_client);
            }
        }

        /// <summary>
        /// Serves <see cref="AEAcknowledgeConditionObserver"/> instances.
        /// </summary>
        /// <version version="5.21.458">This method is new in version 5.21.</version>
        [NotNull]
        public static AEAcknowledgeConditionObserver Create() {
            Contract.Ensures(Contract.Result<AEAcknowledgeConditionObserver>() != null);
            return null;
        }

        /// <summary>
        /// This method is called automatically when the value is returned.
        /// </summary>
        /// <param name="value">Value returned by the provider.</param>
        /// <version version="5.21.458">This method is new in version 5.21.</version>
        public void OnNext([CanBeNull] AEAcknowledgeConditionArguments value) {
            // The parameter is annotated as nullable, yet a null value is rejected here before any
            // client is obtained.
            PublicNoContract.RequiresNotNull(value, "value");

            // The same lazy obtain as in the write observer: the lock ensures at most one client
            // is obtained for this observer.
            lock (_serialize) {
                if (_client == null) {
                    _client = ObtainClient();
                }
            }
            // Each value is sent as a one-element batch.
            _client.AcknowledgeMultipleConditions(new[] { value });
        }

        /// <summary>
        /// This method is called automatically when the observer detects an error.
        /// </summary>
        /// <param name="error"></param>
        /// <version version="5.21.458">This method is new in version 5.21.</version>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public void OnError(Exception error) {
        }

        /// <summary>
        /// This method is called automatically when the server determines that it will not return more values.
        /// </summary>
        /// <version version="5.21.458">This method is new in version 5.21.</version>
        public void OnCompleted() {
            // Clearing the field after returning lets a later OnNext obtain a new client and keeps
            // the finalizer from returning the same client twice.
            lock (_serialize) {
                if (_client != null) {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }

        #region Object invariant and class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant() {
            Contract.Invariant(_serialize != null);
        }

        #endregion
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive {
    /// <summary>
    /// Contains declaration of the namespace.
    /// </summary>
    internal class NamespaceDoc {
        /// <summary>
        /// Exists only to carry the namespace documentation.
        /// </summary>
        public NamespaceDoc() {
        }
    }
}
