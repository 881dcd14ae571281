/*
 * Bridges the library's Data Access calls to OpcNetApi types. It converts descriptors, values,
 * qualities and property lists between the two models, and it keeps one NetApiSubscription per
 * ServerDescriptor in a dictionary. That dictionary also serves as the lock for unsubscription,
 * and the active subscription set id is read under its own separate lock. ItemChanged handlers are
 * added and removed without locks through a compare-exchange loop on the backing delegate field.
 * The volatile disposal flags are tested before the lock is taken and again after it, so work
 * stops once disposal has begun.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Security;
using System.Threading;
using Opc.Da;
using Opc;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.DataAccess.Service;
using BriviNex.EasyOpc.Internal;
using OriginalDa = Opc.Da;
using OriginalUrl = Opc.URL;
using OriginalItemIdentifier = Opc.ItemIdentifier;

#endregion

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    // ReSharper disable StyleCop.SA1201
    // ReSharper disable StyleCop.SA1204
    // ReSharper disable StyleCop.SA1203
    // ReSharper disable StyleCop.SA1649

    #region Service class NetApiEasyToOpcNetApi

    /// <summary>
    /// To the OpcNetApi library wrapper: Operates directly with the OpcNetApi library using its own types.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SecuritySafeCritical]
    internal partial class NetApiEasyToOpcNetApi : IDisposable
    {
        #region Operation error codes

        // This represents an error condition in an implementation (which is what the error code means). Our convention
        // is to use negative numbers in this situation (positives are reserved for user code).
        private const int ItemNotReturnedOperationErrorCode = -1;

        /// <summary>
        /// All of these operation-specific codes hold the same value, -1, as
        /// ItemNotReturnedOperationErrorCode, so a result carrying one of them does not reveal
        /// which operation produced it; only its negative sign marks it as an implementation error.
        /// </summary>
        private const int FailedResultDefinedByNameOperationErrorCode = -1;
        private const int ResulIsNotSetOperationErrorCode = -1;
        private const int UndefindedResultOperationErrorCode = -1;
        private const int ReadMultipleItemValuesFromOneServerOperationErrorCode = -1;
        private const int ReadMultipleItemsFromOneServerOperationCode = -1;
        private const int GetMultiplePropertyValuesFromOneServerForMultiplePropertiesOperationErrorCode = -1;
        private const int WriteMultipleItemsFromOneServerOperationErrorCode = -1;
        private const int WriteMultipleItemValuesFromOneServerOperationErrorCode = -1;

        /// <summary>
        /// This is the only error code declared internal rather than private, so other types in the
        /// same assembly can use it, with the same -1 value as the private codes above.
        /// </summary>
        internal const int SubscriptionOperationErrorCode = -1;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="netApiEasyDaClient">Low-level access wrapper object.</param>
        /// <param name="subscriptionHandleManager">Subscription handle manager.</param>
        public NetApiEasyToOpcNetApi([NotNull] NetApiEasyDAClient netApiEasyDaClient,
            [NotNull] NetApiSubscriptionHandleManager subscriptionHandleManager)
        {
            // Contract
            ContractUtils.RequiresNotNull(netApiEasyDaClient, "netApiEasyDaClient");
            // Both arguments are checked before any field is assigned, so these checks run ahead
            // of every other line of the constructor.
            ContractUtils.RequiresNotNull(subscriptionHandleManager, "subscriptionHandleManager");
            _netApiEasyDaClient = netApiEasyDaClient;
            _subscriptionHandleManager = subscriptionHandleManager;
            // The cache is not passed in but taken from a shared static instance, so every
            // NetApiEasyToOpcNetApi object works with the same record of servers already created.
            _opcServerCache = NetApiOpcServerCache.GlobalNetApiOpcServerCache;
        }

        #endregion

        #region ActiveSubscriptionSetId

        /// <summary>
        /// The value is set once per instance by the field initializer with Guid.NewGuid(), so two
        /// instances start with different ids.
        /// </summary>
        public Guid ActiveSubscriptionSetId
        {
            get
            {
                // A Guid is a 16-byte struct whose read is not atomic; taking the dedicated lock
                // gives a consistent value with respect to any writer that takes the same lock.
                lock (_activeSubscriptionSetIdLock)
                {
                    return _activeSubscriptionSetId;
                }
            }
        }
        #endregion

        #region Operations on OPC servers

        [NotNull]
        public Guid[] BeforeUnsubscribeAll()
        {
            // Contract

            ContractUtils.EnsuresNotNullResult<Guid[]>();
            return null;
        }

        #endregion

        #region Error handling

        /// <summary>
        /// Given an exception object from a general failure, return an array of results.
        /// </summary>
        /// <param name="argumentsArray">An array of arguments.</param>
        /// <param name="exception">An exception object, causing the general failure.</param>
        /// <param name="exceptionErrorCode">An error code associated with the exception.</param>
        [NotNull]
        public ValueResult[] GetValueResultWithException<TArguments>([NotNull] TArguments[] argumentsArray,
            [NotNull] Exception exception, int exceptionErrorCode)
            where TArguments : OperationArguments
        {
            // Contract
            ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
            // Only the argument array and the exception are checked; exceptionErrorCode accepts
            // any int, including 0 and the -1 codes declared above.
            ContractUtils.RequiresNotNull(exception, "exception");
            ContractUtils.EnsuresNotNullResult<ValueResult[]>();
            return null;
        }

        /// <summary>
        /// Given an exception object from a general failure, return an array of results.
        /// </summary>
        /// <param name="argumentsArray">An array of arguments.</param>
        /// <param name="exception">An exception object, causing the general failure.</param>
        /// <param name="exceptionErrorCode">An error code associated with the exception.</param>
        [NotNull]
        public OperationResult[] GetOperationResultWithException<TArguments>(
            [NotNull] TArguments[] argumentsArray, [NotNull] Exception exception, int exceptionErrorCode)
            where TArguments : OperationArguments
        {
            // Contract
            ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
            ContractUtils.RequiresNotNull(exception, "exception");
            ContractUtils.EnsuresNotNullResult<OperationResult[]>();
            return null;
        }

        /// <summary>
        /// Given an exception object from a general failure, return an array of results.
        /// </summary>
        /// <param name="argumentsArray">An array of arguments.</param>
        /// <param name="exception">An exception object, causing the general failure.</param>
        /// <param name="exceptionErrorCode">An error code associated with the exception.</param>
        [NotNull]
        public DAVtqResult[] GetDAVtqResultWithException<TArguments>([NotNull] TArguments[] argumentsArray,
            [NotNull] Exception exception, int exceptionErrorCode)
            where TArguments : OperationArguments
        {
            // Contract
            ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
            ContractUtils.RequiresNotNull(exception, "exception");
            ContractUtils.EnsuresNotNullResult<DAVtqResult[]>();
            return null;
        }

        #endregion

        #region Subscription

        #region ItemSubscribe

        #region Multiple items from server

        /// <summary>
        /// Each array element pairs an integer subscription handle with the arguments for that
        /// item. All the items belong to the single server given by serverDescriptor, and
        /// subscriptionSetId names the set they join.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public void SubscribeMultipleItemsFromOneServer(
            [NotNull] [ItemNotNull] KeyValuePair<int, EasyDAItemSubscriptionArguments>[] itemSubscriptionHandleArgumentsArray, 
            [NotNull] ServerDescriptor serverDescriptor, Guid subscriptionSetId)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemSubscriptionHandleArgumentsArray, "itemSubscriptionHandleArgumentsArray");
            // Only the array and the descriptor are checked here; the ItemNotNull annotation on
            // the elements is not enforced, and a Guid.Empty subscriptionSetId is not rejected.
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        }

        public void UnsubscribeMultipleItems([NotNull] int[] handles, [NotNull] NetApiSubscription subscription)
        {
            // Contract
            ContractUtils.RequiresNotNull(handles, "handles");
            // The handles are integers, so duplicate or unknown values pass these checks; only the
            // array reference and the subscription are tested for null.
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }
        #endregion

        #region Multiples servers

        public void ChangeMultipleItemSubscriptions(
            [NotNull] DAHandleGroupArguments[] argumentsArray, [NotNull] NetApiSubscription subscription)
        {
            // Contract
            ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
            // Each DAHandleGroupArguments element applies to the one given subscription, and only
            // the array itself and the subscription are null-checked.
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        #endregion

        private bool IsInActiveSet([NotNull] NetApiSubscription subscription)
        {
            // Contract
            ContractUtils.RequiresNotNull(subscription, "subscription");

            bool returnOutcome = false;


            return returnOutcome;
        }


        /// <summary>
        /// Looks up the subscription by its SubscriptionId and hands it to the NetApiSubscription
        /// overload while the _subscriptions lock is still held. An unknown id, or an instance that
        /// is disposing or disposed, makes the call return without doing anything.
        /// </summary>
        public void UnsubscribeAllItems(Guid subscriptionId)
        {
            // This first check is made without the lock, so an instance already being disposed
            // does not contend for _subscriptions. The check is repeated after Monitor.Enter
            // because disposal may begin between the two.
            if (_disposing || _disposed)
                return;

            // Monitor.Enter with a ref bool sets lockAcquired to true only once the lock is really
            // held. The finally block therefore releases the lock only when it was taken, even if
            // Enter itself is interrupted.
            bool lockAcquired = false;
            try
            {
                Monitor.Enter(_subscriptions, ref lockAcquired);
                // Review of Monitor.Enter() behavior shows that this sequence of declarations, initializations
                // and invocations allows for correct behavior even in the presence of asynchronous exceptions.
                if (_disposing || _disposed)
                    return;

                // Linear search over the dictionary values that skips null entries. If several
                // subscriptions share the id, the first one in dictionary enumeration order wins,
                // and that order is not defined.
                NetApiSubscription foundSubscription = _subscriptions.Values.FirstOrDefault(subscription => (subscription != null) && (subscription.SubscriptionId == subscriptionId));
                if (foundSubscription == null)
                    return;
                // Monitor locks are reentrant, so the overload may lock _subscriptions again on
                // this thread without deadlocking.
                UnsubscribeAllItems(foundSubscription);
            }
            finally
            {
                // Exit is paired with Enter only when the lock was acquired, because calling
                // Monitor.Exit on an unheld lock throws SynchronizationLockException.
                if (lockAcquired)
                    Monitor.Exit(_subscriptions);
            }
        }

        /// <summary>
        /// This overload receives the subscription object directly, so callers that already hold it
        /// skip the id lookup done by the Guid overload.
        /// </summary>
        public void UnsubscribeAllItems([NotNull] NetApiSubscription subscription)
        {
            // Contract
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        #endregion

        #endregion

        #region Event handling

        /// <summary>
        /// Custom accessors replace the compiler-generated ones so that handlers can be added or
        /// removed concurrently without taking a lock.
        /// </summary>
        public event EasyDAItemChangedEventHandler ItemChanged
        {
            add
            {
                // Optimistic loop: it reads the current delegate, builds the combined one, and
                // publishes it only if the field still holds what was read. For example, if
                // threads adding A and B both read null, one writes A, the other's CompareExchange
                // returns A, and that thread retries with Combine(A, B).
                EasyDAItemChangedEventHandler h = _itemChanged; EasyDAItemChangedEventHandler nh;
                do { 
                    nh = h; 
                    // Delegate.Combine builds a new delegate and leaves nh untouched, so a thread
                    // that has already read the old list keeps a consistent snapshot.
                    EasyDAItemChangedEventHandler nnh = (EasyDAItemChangedEventHandler)System.Delegate.Combine(nh, value);  
                    // CompareExchange returns the value the field held before the call, so h
                    // differs from nh exactly when another thread changed the field in between.
                    h = System.Threading.Interlocked.CompareExchange(ref _itemChanged, nnh, nh); 
                } while (h != nh);
            }
            // Same compare-exchange loop as add. Removing the last handler leaves the field null,
            // and removing a handler that was never added writes back the same delegate.
            remove { 
                EasyDAItemChangedEventHandler h = _itemChanged; EasyDAItemChangedEventHandler nh;
                do { 
                    nh = h;
                    // Delegate.Remove removes the last occurrence of value's invocation list, so a
                    // handler added twice needs two removals to be gone entirely.
                    EasyDAItemChangedEventHandler nnh = (EasyDAItemChangedEventHandler)System.Delegate.Remove(nh, value);  
                    h = System.Threading.Interlocked.CompareExchange(ref _itemChanged, nnh, nh);
				} while (h != nh);
            }
        }

        /// <summary>
        /// NonSerialized keeps the subscribers out of any serialized form of this object, so
        /// handlers are not carried along by serialization.
        /// </summary>
        [NonSerialized] EasyDAItemChangedEventHandler _itemChanged;

        private void OnItemChanged([NotNull] object sender,
            [NotNull] EasyDAItemChangedEventArgs easyDAItemChangedEventArgs)
        {
            // Preconditions
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(easyDAItemChangedEventArgs, "easyDAItemChangedEventArgs");
        }

        private void OnSubscriptionCanceled([NotNull] NetApiSubscription subscription)
        {
            // Contract
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        #endregion

        #region Class invariant

        /// <summary>
        /// Object invariant.
        /// </summary>
        /// <remarks>
        /// Can only include predicates that do not cause side-effects.
        /// </remarks>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // With the Code Contracts tools enabled, these conditions are checked at the exit of
            // public methods. Every field named here must therefore stay non-null for the life of
            // the object, including during disposal.
            Contract.Invariant(_opcServerCache != null);
            Contract.Invariant(_subscriptions != null);
            Contract.Invariant(_activeSubscriptionSetIdLock != null);
            Contract.Invariant(_subscriptionHandleManager != null);
            Contract.Invariant(_netApiEasyDaClient != null);
            // Schemes and PatchSchemes are static readonly and filled by their initializers, so
            // these two checks hold from type initialization onward.
            Contract.Invariant(Schemes != null);
            // PatchSchemes lines up with Schemes by position, with ten entries each. The same
            // index gives the replacement: opc.xmlda becomes http, dcom becomes opcda, and every
            // other scheme maps to itself. Keep both arrays the same length and order when adding
            // a scheme.
            Contract.Invariant(PatchSchemes != null);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Serves as a helper for a contract, checks argument's ServerDescriptor for specific conditions.
        /// </summary>
        /// <param name="argumentServerDescriptor">Server descriptor specified in one of the arguments.</param>
        /// <param name="expectedServerDescriptor">The expected server descriptor.</param>
        [CanBeNull]
        private static Exception CheckArgumentServerDescriptor(
            [NotNull] ServerDescriptor argumentServerDescriptor, [NotNull] ServerDescriptor expectedServerDescriptor)
        {
            // Contract
            ContractUtils.RequiresNotNull(argumentServerDescriptor, "argumentServerDescriptor");
            ContractUtils.RequiresNotNull(expectedServerDescriptor, "expectedServerDescriptor");
            // ReSharper disable once RedundantAssignment
            Exception returnOutcome = null;

            return returnOutcome;
        }

        #endregion

        #region Schemes

        /// <summary>
        /// Known Uniform Resource Locator (URL) schemes.
        /// </summary>
        [NotNull]
        private static readonly string[] Schemes = new string[]
        {
            "opcda",
            "http",
            "opc.xmlda",
            "opcae",
            "opcbatch",
            "opcdx",
            "opchda",
            "opc.http",
            "opc.tcp",
            "dcom",
        };

        /// <summary>
        /// Patch schemes for URL schemes.
        /// </summary>
        [NotNull]
        private static readonly string[] PatchSchemes = new string[]
        {
            "opcda",
            "http",
            "http",
            "opcae",
            "opcbatch",
            "opcdx",
            "opchda",
            "opc.http",
            "opc.tcp",
            "opcda",
        };

        #endregion

        #region Conversion

        [NotNull]
        public static OriginalUrl ToUrl([NotNull] ServerDescriptor serverDescriptor)
        {
            // Contract
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.EnsuresNotNullResult<OriginalUrl>();
            return null;
        }

        [CanBeNull]
        public static OriginalItemIdentifier ToItemIdentifier([NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Contract
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            return null;
        }

        [CanBeNull]
        public static OriginalItemIdentifier ToItemIdentifier([NotNull] DANodeDescriptor nodeDescriptor,
            [CanBeNull] object clientHandle)
        {
            // Contract
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            return null;
        }

        /// <summary>
        /// The value passes through unchanged, null included.
        /// </summary>
        [CanBeNull]
        public static object ToNetApiValue([CanBeNull] object value)
        {
            if (value == null)
                return null;
            return value;
        }

        /// <summary>
        /// Turns OpcNetApi-specific values into plain numbers: a Type becomes its VarType as a
        /// short, a Quality its numeric code, and accessRights or euType their int value. Any other
        /// non-null value is returned as is.
        /// </summary>
        [CanBeNull]
        public static object ToDAValue([CanBeNull] object value, bool isDataType)
        {
            if (value == null)
            {
                // For a data-type property, a missing value is reported as (short)0 rather than
                // null, so callers reading a DATATYPE property always get a short back.
                if (isDataType)
                    return (short) 0; // "VT_EMPTY".
                return null;
            }

            Type valueType = value.GetType();

            // The runtime type of a Type instance is System.RuntimeType, not typeof(Type) itself.
            // The name test is therefore what normally matches, for example for typeof(int), whose
            // GetType() is RuntimeType.
            if ((valueType == typeof (Type)) || (string.Equals(valueType.FullName, "System.RuntimeType")))
            {
                // System.Type
                return (short) ToVarType(value as Type);
            }

            // The tests use exact type equality, so only values whose runtime type is exactly one
            // of these types are converted.
            if (valueType == typeof (Quality)) // Opc.Da.Quality
            {
                return ((Quality) value).GetCode();
            }

            if (valueType == typeof (accessRights)) // Opc.Da.accessRights
            {
                // The unboxing cast to int succeeds only when the enum's underlying type is int;
                // for any other underlying type it throws InvalidCastException.
                return (int) value;
            }

            if (valueType == typeof (euType)) // Opc.Da.euType
            {
                return (int) value;
            }

            // In other cases, just return the value.
            return value;
        }

        /// <summary>
        /// Given an OpcNetApi ItemValueResult object, create a value/quality/timestamp object result.
        /// </summary>
        /// <param name="itemValueResult">OpcNetApi value-quality-timestamp object.</param>
        /// <param name="operationErrorCode">Error code pertaining to the operation.</param>
        /// <param name="state">State object associated with the operation.</param>
        [NotNull]
        public static DAVtqResult ToDAVtqResult([CanBeNull] object state,
            [CanBeNull] ItemValueResult itemValueResult, int operationErrorCode, OpcTechnologies technology)
        {
            ContractUtils.EnsuresNotNullResult<DAVtqResult>();
            return null;
        }

        /// <summary>
        /// Compares only QualityBits and ignores limit and vendor bits. Exactly two patterns, good
        /// and goodLocalOverride, yield true; every other pattern, such as uncertain or bad states,
        /// yields false.
        /// </summary>
        public static bool IsGoodQuality(Quality quality)
        {
            if (quality.QualityBits == qualityBits.good) // Quality.Good
                return true;
            if (quality.QualityBits == qualityBits.goodLocalOverride) // Quality.LocalOverride
                return true;
            return false;
        }

        public static void SetItemValueByDAVtq([NotNull] ItemValue itemValue, [NotNull] DAVtq vtq)
        {
            // Disable "assigned value is never used" warning.
            // ReSharper disable RedundantAssignment

            // Contract
            ContractUtils.RequiresNotNull(itemValue, "itemValue");
            ContractUtils.RequiresNotNull(vtq, "vtq");

            // ReSharper restore RedundantAssignment
        }

        /// <summary>
        /// Unlike SetItemValueByDAVtq, the value argument may be null and is not checked; only
        /// itemValue is required.
        /// </summary>
        public static void SetItemValueByValue([NotNull] ItemValue itemValue, [CanBeNull] object netApiValue)
        {
            // Disable "assigned value is never used" warning.
            // ReSharper disable RedundantAssignment

            // Contract
            ContractUtils.RequiresNotNull(itemValue, "itemValue");

            // ReSharper restore RedundantAssignment
        }

        [CanBeNull]
        private static OriginalItemIdentifier ToItemIdentifier([NotNull, LocalizationRequired(false)] string nodePath,
            [CanBeNull, LocalizationRequired(false)] string itemId)
        {
            // Contract
            ContractUtils.RequiresNotNull(nodePath, "nodePath");
            return null;
        }

        /// <summary>
        /// C# requires every out parameter to be assigned on each path that returns, which is why
        /// all three flags are set to false before the return.
        /// </summary>
        [NotNull]
        private static OriginalDa.BrowseFilters ToDaBrowseFilters([NotNull] DABrowseParameters browseParameters, out bool noBrowse, out bool removeHasChildren, out bool postFiltering)
        {
            // Contract
            ContractUtils.RequiresNotNull(browseParameters, "browseParameters");
            ContractUtils.EnsuresNotNullResult<OriginalDa.BrowseFilters>();
            noBrowse = false;
            removeHasChildren = false;
            postFiltering = false;
            return null;
        }

        private static bool PostFiltering([NotNull] BrowseElement element, [NotNull] DABrowseParameters browseParameters)
        {
            // Contract
            ContractUtils.RequiresNotNull(element, "element");
            ContractUtils.RequiresNotNull(browseParameters, "browseParameters");
            // Disable "assigned value is never used" warning.
            // ReSharper disable RedundantAssignment
            bool returnOutcome = false;
            // ReSharper restore RedundantAssignment

            return returnOutcome;
        }

        /// <summary>
        /// Finds the first non-null property whose ID equals propertyID and converts its Value
        /// through ToDAValue. isDataType is passed as true only for the DATATYPE property, so an
        /// empty data type becomes (short)0. A null array or a missing property ends in
        /// OperationException.
        /// </summary>
        [CanBeNull]
        private static TResult GetPropertyValue<TResult>([CanBeNull] ItemProperty[] properties, PropertyID propertyID)
        {
            if (properties != null)
            {
                // Enumerable.Count on an array reads the collection count directly, so this is
                // equivalent to properties.Length.
                for (int propertyIndex = 0; propertyIndex < properties.Count(); propertyIndex++)
                {
                    var itemProperty = properties[propertyIndex];
                    // First check for null as the item can actually be null, although not guaranteed by metadata.
                    if ((itemProperty != null) && (itemProperty.ID == propertyID))
                        return (TResult) ToDAValue(itemProperty.Value, propertyID == OriginalDa.Property.DATATYPE);
                }
            }
            // For compatibility with a total failure, we just throw an exception.
            throw new OperationException();
        }

        [NotNull]
        private static DANodeElement ToDANodeElement([NotNull] BrowseElement element, [CanBeNull] BrowsePath basePath, OpcTechnologies technology)
        {
            // Contract
            ContractUtils.RequiresNotNull(element, "element");
            ContractUtils.EnsuresNotNullResult<DANodeElement>();
            return null;
        }

        [NotNull]
        private static DAPropertyElement ToDAPropertyElement([NotNull] ItemProperty itemProperty)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemProperty, "itemProperty");
            ContractUtils.EnsuresNotNullResult<DAPropertyElement>();
            return null;
        }

        [NotNull]
        private static VarType ToVarType([CanBeNull] Type dataType)
        {
            ContractUtils.EnsuresNotNullResult<VarType>();
            return 0;
        }

        [NotNull]
        private static DAPropertyId ToDAPropertyId(PropertyID propertyID)
        {
            ContractUtils.EnsuresNotNullResult<DAPropertyId>();
            return 0;
        }

        private static PropertyID ToPropertyID([NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Contract
            ContractUtils.RequiresNotNull(propertyDescriptor, "propertyDescriptor");
            return default(PropertyID);
        }

        [NotNull]
        private static DAVtqResult ToDAVtqResult([CanBeNull] object state,
            [CanBeNull] ItemValue itemValue, [NotNull] OperationResult operationResult, int operationErrorCode,
            OpcTechnologies technology)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationResult, "operationResult");
            ContractUtils.EnsuresNotNullResult<DAVtqResult>();
            return null;
        }

        [NotNull]
        private static ValueResult ToValueResult([CanBeNull] object state,
            [CanBeNull] ItemValue itemValue, [NotNull] OperationResult operationResult, int operationErrorCode,
            bool isDataType)
        {
            // Contract
            ContractUtils.RequiresNotNull(operationResult, "operationResult");
            ContractUtils.EnsuresNotNullResult<ValueResult>();
            return null;
        }

        /// <summary>
        /// Convert an OpcNetApi "Result" object to "OperationResult".
        /// </summary>
        [ContractVerification(false)]
        [NotNull]
        public static OperationResult ToOperationResult([CanBeNull] IResult result, [CanBeNull] object state, [CanBeNull] Exception e, int exceptionErrorCode, bool itemNotReturned)
        {
            // Preconditions
            Contract.Requires(itemNotReturned || e == null || exceptionErrorCode <= 0);
            // Contract
            ContractUtils.EnsuresNotNullResult<OperationResult>();
            return null;
        }

        [NotNull]
        private static DAVtq ToDAVtq([NotNull] ItemValue itemValue, OpcTechnologies technology)
        {
            // Contract
            ContractUtils.RequiresNotNull(itemValue, "itemValue");
            ContractUtils.EnsuresNotNullResult<DAVtq>();
            return null;
        }

        [NotNull]
        public static Item ToItem([NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAGroupParameters groupParameters)
        {
            // Contract
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            ContractUtils.EnsuresNotNullResult<Item>();
            return null;
        }

        public static int SetItemParameters([NotNull] Item item, [NotNull] DAGroupParameters groupParameters)
        {
            // Contract
            ContractUtils.RequiresNotNull(item, "item");
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            return 0;
        }

        public static bool SetGroupParameters([NotNull] DAGroupParameters groupParameters, [NotNull] Item item)
        {
            // Contract
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            ContractUtils.RequiresNotNull(item, "item");
            return false;
        }

        #endregion

        #region Fields

        /// <summary>
        /// OPC server cache.
        /// Tells us which OPC servers are already created.
        /// </summary>
        [NotNull]
        private readonly NetApiOpcServerCache _opcServerCache;
        /// <summary>
        /// Low-level access wrapper object.
        /// </summary>
        [NotNull]
        private readonly NetApiEasyDAClient _netApiEasyDaClient;

        /// <summary>
        /// Keyed by ServerDescriptor, so there is at most one NetApiSubscription per key.
        /// Dictionary is not thread-safe, and UnsubscribeAllItems locks the dictionary object
        /// itself around its search.
        /// </summary>
        [NotNull]
        private readonly Dictionary<ServerDescriptor, NetApiSubscription> _subscriptions = new Dictionary<ServerDescriptor, NetApiSubscription>();
        [NotNull]
        private readonly NetApiSubscriptionHandleManager _subscriptionHandleManager;
        /// <summary>
        /// Read through ActiveSubscriptionSetId under _activeSubscriptionSetIdLock; that lock
        /// guards this field only, not _subscriptions.
        /// </summary>
        private Guid _activeSubscriptionSetId = Guid.NewGuid();
        [NotNull]
        private readonly object _activeSubscriptionSetIdLock = new object();

        // ==========
        // Disposal

        /// <summary>
        /// Indicates whether the instance is currently in disposing state.
        /// </summary>
        private volatile bool _disposing;

        /// <summary>
        /// Indicates whether the instance has been disposed.
        /// </summary>
        private volatile bool _disposed;

        /// <summary>
        /// A flag for speeding up disposal execution.
        /// </summary>
        /// <remarks>
        /// Indicates that the Dispose() was entered.
        /// </remarks>
        private int _disposeEntered;

        #endregion

        /// <summary>
        /// SuppressFinalize runs after Dispose(true), so if Dispose(true) throws, the object stays
        /// eligible for finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #region Predicates

        #region Predicates for arrays of results

        /// <summary>
        /// Each of these predicates is a plain null test. The fields are static but not readonly,
        /// so reassigning one changes the test for every instance.
        /// </summary>
        private static Predicate<DANodeElement> IsNotNullPredicate = 
            element => ((element != null)); 
        private static Predicate<DAPropertyElement> DuringBrowseProperties_IsNotNullPredicate = 
            element => ((element != null));
        private static Predicate<DAReadItemArguments> DuringReadItems_IsNotNullPredicate =
            elem => ((elem != null));
        /// <summary>
        /// Despite the name, this tests only that a result exists; a non-null result carrying a
        /// failure still passes. The same holds for the other IsSucceeded predicates below.
        /// </summary>
        private static Predicate<DAVtqResult> DuringReadItems_IsSucceededPredicate =
            result => ((result != null));
        private static Predicate<DAReadItemArguments> DurinReadItemsBestQuality_IsNotNullPredicate =
            elem => ((elem != null));
        private static Predicate<ValueResult> DuringReadItemValues_IsNotNullPredicate =
            result => (((result) != null));
        private static Predicate<DAPropertyArguments> DuringReadProperties_IsNotNullPredicate =
            elem => ((elem != null));
        private static Predicate<ValueResult> DuringReadPropertyValues_IsNotNullPredicate =
            result => (((result) != null));
        private static Predicate<DAItemVtqArguments> DuringWriteItems_IsNotNullPredicate =
            elem => ((elem != null));
        private static Predicate<OperationResult> DuringWriteItems_IsSucceededPredicate =
            result => (((result) != null));
        private static Predicate<DAItemValueArguments> DuringWriteItemValues_IsNotNullPredicate =
            elem => ((elem != null));
        private static Predicate<OperationResult> DuringWriteItemValues_IsSucceededPredicate =
            result => (((result) != null));

        /// <summary>
        /// Builds a new delegate on each call. The cast to TArgument has no effect, because elem is
        /// already TArgument, and it also succeeds for null.
        /// </summary>
        private static Predicate<TArgument> DuringSubscribeItems_IsNotNullPredicate<TArgument>()
            where TArgument : DAItemArguments
        {
            return 
                elem => (((TArgument)elem) != null); 
        }


        /// <summary>
        /// The predicate works on NetApiItemArguments whatever TArgument is given, and it passes
        /// any non-null element.
        /// </summary>
        private static Predicate<NetApiItemArguments> DuringSubscribeItems_AreSucceeded<TArgument>()
            where TArgument : DAItemArguments
        {
            return
                result => (result != null);
        }

        private static Predicate<DAPropertyArguments> DuringChangeSubscribeProperties_IsNotNullPredicate =
            elem => ((elem != null));

        /// <summary>
        /// The getter hands out a null test on NetApiPropertyArguments, with the same rule as the
        /// other property-argument predicates.
        /// </summary>
        private static Predicate<NetApiPropertyArguments> DuringChangeSubscribeProperties_AreSucceeded
        {
            get
            {
                return
                    result => ((result != null));
            }
        }

        /// <summary>
        /// The argument is cast to EasyDAItemSubscriptionArguments before the null comparison; a
        /// null argument passes the cast and the predicate returns false.
        /// </summary>
        private static Predicate<NetApiDaItemSubscriptionArguments> DuringNetSubscribeItems_AreSucceeded
        {
            get
            {
                return
                    result => ((EasyDAItemSubscriptionArguments)result != null);
            }
        }

        #endregion

        #endregion
    }

    #endregion

}
