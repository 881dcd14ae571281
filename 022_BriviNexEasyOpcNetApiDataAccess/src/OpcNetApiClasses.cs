#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable 1587 // XML comment is not placed on a valid language element
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics.Contracts.Internal;
using System.Linq;
using System.Security;
// ReSharper disable RedundantUsingDirective
using JetBrains.Annotations;
using Opc;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Platforms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.OperationModel;
// ReSharper restore RedundantUsingDirective

#endregion

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Helper class used in various OpcNetApi operations.
    /// </summary>
    [SecuritySafeCritical]
    internal static class OpcNetApiHelper
    {
        /// <summary>
        /// Determines whether the item addressed by its properties is the same as the arguments in the array.
        /// </summary>
        /// <param name="itemIdentifier">The item identifier to examine.</param>
        /// <param name="itemPath">An item path to be compared to <b>ItemPath</b> property of the <paramref name="itemIdentifier"/>.</param>
        /// <param name="itemName">An item name to be compared to <b>ItemName</b> property of the <paramref name="itemIdentifier"/>.</param>
        public static bool AreSameByPathName(
            [CanBeNull] Opc.ItemIdentifier itemIdentifier,
            [CanBeNull] [LocalizationRequired(false)] string itemPath,
            [CanBeNull] [LocalizationRequired(false)] string itemName)
        {
            // A null identifier matches only when both the path and the name are null or empty. In
            // the non-null branch below, string.Equals is ordinal and case-sensitive, so null and
            // "" count as different there.
            if (itemIdentifier == null)
                return string.IsNullOrEmpty(itemPath) && string.IsNullOrEmpty(itemName);

            return (string.Equals(itemIdentifier.ItemPath, itemPath)) &&
                (string.Equals(itemIdentifier.ItemName, itemName));
        }

        /// <summary>
        /// Determines whether the item addressed by its properties is the same as the argument in the array.
        /// </summary>
        /// <param name="itemIdentifierA">An item identifier A to be examined.</param>
        /// <param name="itemIdentifierB">An item identifier B to be examined.</param>
        public static bool AreSameByPathName(
            [CanBeNull] Opc.ItemIdentifier itemIdentifierA,
            [CanBeNull] Opc.ItemIdentifier itemIdentifierB)
        {
            // A null B matches only a null A. A null A with a non-null B goes to the other
            // overload, which returns true when B's path and name are both null or empty.
            if (itemIdentifierB == null)
                return (itemIdentifierA == null);

            return AreSameByPathName(itemIdentifierA, itemIdentifierB.ItemPath, itemIdentifierB.ItemName);
        }
    }

    /// <summary>
    /// Object carrying arguments for subscribe operations;
    /// also state in NetApiMultipleSubscriptionState.SubscriptionState.
    /// </summary>
    [Designable(false)]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    internal class NetApiDaItemSubscriptionArguments : EasyDAItemSubscriptionArguments
    {
        // State
        // Result of last [un]subscription operation for this item.
        [SuppressMessage("BriviNex.Contracts", "CX5102:AutoImplementedPropertyNotNullInvariant")]
        [NotNull]
        public Opc.Da.Item Item { get; private set; }
        public int Handle {
            get { return _handle; }
        }
        [PropertyBehavior(true)]
        public NetApiItemSubscriptionState SubscriptionState {
            get { return _subscriptionState; }
            set { _subscriptionState = value; }
        }

        [CanBeNull]
        [PropertyBehavior(true)]
        public NetApiOpcDaSubscription Subscription { get; set; }
        [PropertyBehavior(true)]
        [CanBeNull]
        public Exception Exception { get; set; }
        public int MaskToModify { get; private set; }


        [CanBeNull]
        [PropertyBehavior(true)]
        public DAGroupParameters GroupParametersToModified
        {
            get {
                // Guarded by the same lock as PrepareToModifyItem, PreparedToAdd and
                // RevertModifyItem, so a set cannot interleave with their swap.
                lock (_groupParameterstoModifiedLock)
                    return _groupParametersToModified;
            }
            set {
                lock (_groupParameterstoModifiedLock)
                    _groupParametersToModified = value;
            }
        }

        //state
        private volatile NetApiItemSubscriptionState _subscriptionState;
        /// <summary>
        /// Volatile, because the handle and the state are read from other threads without taking
        /// the lock.
        /// </summary>
        private volatile int _handle;
        [CanBeNull]
        private DAGroupParameters _originalGroupParameters;
        // Holds the group parameters originally used at the time of the subscription.
        // If there has been a modification and the modification has succeeded, this value will be set to null.
        [CanBeNull]
        private DAGroupParameters _groupParametersToModified;
        // Modified parameters; if set, then the modification is in progress, or has been initiated.
        // It is null if the modification operation has not been issued yet.
        [NotNull]
        private readonly object _groupParameterstoModifiedLock = new object();



        /// <summary>
        /// The descriptors and group parameters are copied, so later changes to the caller's
        /// arguments do not affect this subscription.
        /// </summary>
        public NetApiDaItemSubscriptionArguments(
            [NotNull] EasyDAItemSubscriptionArguments itemSubscriptionArguments,
            int handle
            )
            : base(new ServerDescriptor(itemSubscriptionArguments.ServerDescriptor),
                new DAItemDescriptor(itemSubscriptionArguments.ItemDescriptor),
                new DAGroupParameters(itemSubscriptionArguments.GroupParameters),
                itemSubscriptionArguments.Callback,
                itemSubscriptionArguments.State)
        {
            ContractUtils.RequiresNotNull(itemSubscriptionArguments, "itemSubscriptionArguments");
            _handle = handle;
        }

        /// <summary>
        /// Determines whether the item can raise an event
        /// </summary>
        public bool CanRaiseEvent()
        {

            // None and WaitForRemove still raise events, so notifications are delivered both
            // before the add completes and while removal is pending.
            switch (SubscriptionState)
            {
                case NetApiItemSubscriptionState.Active:
                case NetApiItemSubscriptionState.None:
                case NetApiItemSubscriptionState.WaitForRemove:
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Determines whether the item is in a permanent error state.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public bool ContainsPermanentException()
        {
            switch (SubscriptionState)
            {
                case NetApiItemSubscriptionState.PermanentError:
                case NetApiItemSubscriptionState.PermanentErrorToEvent:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether the item is subscribed.
        /// </summary>
        public bool IsSubscribed()
        {
            // RemoveError still counts as subscribed, because the server side may still hold the
            // item.
            switch (SubscriptionState)
            {
                case NetApiItemSubscriptionState.Active:
                case NetApiItemSubscriptionState.WaitForRemove:
                case NetApiItemSubscriptionState.RemoveError:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether the item can be modified.
        /// </summary>
        public bool CanBeModified()
        {
            // Only an active item can be modified. Items still being added pick up pending
            // parameters in PreparedToAdd instead.
            return SubscriptionState == NetApiItemSubscriptionState.Active;
        }

        /// <summary>
        /// Determines whether the item is waiting to add.
        /// In addition to obvious waiting for the add operation,
        /// it also protects against sending multiple add operations at the same item.
        /// </summary>
        public bool IsWaitingToAdd()
        {
           // AddingError counts as waiting, so a failed add is retried. States past adding are
           // excluded, which stops a second add being sent for the same item.
           switch (SubscriptionState)
           {
               case NetApiItemSubscriptionState.None:
               case NetApiItemSubscriptionState.AddingError:
                   return true;
               default:
                   return false;
           }
        }

        /// <summary>
        /// Determines whether the item is waiting to add or is active.
        /// </summary>
        public bool IsWaitingToAddOrActive()
        {
           switch (SubscriptionState)
           {
               case NetApiItemSubscriptionState.None:
               case NetApiItemSubscriptionState.AddingError:
               case NetApiItemSubscriptionState.Active:
                   return true;
               default:
                   return false;
           }
        }

        /// <summary>
        /// Determines whether the item has invalid handle  or permanent error.
        /// </summary>
        public bool IsInvalidOrPermanentError()
        {
            // The handle is checked first, so an invalidated item counts as invalid whatever its
            // subscription state.
            if (!IsHandleValid())
                return true;

            switch (SubscriptionState)
            {
                case NetApiItemSubscriptionState.PermanentErrorToEvent:
                case NetApiItemSubscriptionState.PermanentError:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether the item handle is valid.
        /// </summary>
        public bool IsHandleValid()
        {
            // Zero is reserved as the "no valid handle" value.
            return (Handle != 0);
        }

        /// <summary>
        /// Invalidates handle and return it.
        /// </summary>
        public int InvalidateHandle()
        {
            // Returns the previous handle and leaves 0, the invalid marker. A second call returns
            // 0.
            var handle = _handle;
            _handle = 0;
            return handle;
        }

        public void SaveItem([CanBeNull] Opc.Da.Item item)
        {
            if (item == null)
                return;

            // A copy is stored, so later changes to the caller's Item do not affect the saved
            // state. The group parameters are then refreshed from the item the server returned. A
            // null item leaves both unchanged.
            Item = new Opc.Da.Item(item);
            NetApiEasyToOpcNetApi.SetGroupParameters(GroupParameters, item);
        }

        /// <summary>
        /// Save parameters to modify and reset the subscription state.
        /// </summary>
        public bool PrepareToModifyItem()
        {
            // The swap runs under the lock so a concurrent setter of GroupParametersToModified
            // cannot be lost between the check and the reset. Returns false without touching
            // MaskToModify when no modification is pending.
            lock (_groupParameterstoModifiedLock)
            {
                if (_groupParametersToModified == null)
                   return false;
                // Keeps the pre-modification parameters so RevertModifyItem can restore them if
                // the server rejects the change.
                _originalGroupParameters = GroupParameters;
                GroupParameters = _groupParametersToModified;
                _groupParametersToModified = null;
            }
            // SetItemParameters runs outside the lock and writes into Item. A mask of zero means
            // no item parameter actually differs, so there is nothing to send.
            MaskToModify = NetApiEasyToOpcNetApi.SetItemParameters(Item, GroupParameters);

            return (MaskToModify != 0);
        }

        public void PreparedToAdd()
        {
            lock (_groupParameterstoModifiedLock)
            {
                // The state is reset to None even when no modification is pending. None counts as
                // waiting to add, so the item will be added again.
                SubscriptionState = NetApiItemSubscriptionState.None;
                if(_groupParametersToModified == null)
                    return;
                // A pending modification is folded straight into the parameters used for the add,
                // so no separate modify is needed afterwards.
                GroupParameters = _groupParametersToModified;
                _groupParametersToModified = null;
            }
            NetApiEasyToOpcNetApi.SetItemParameters(Item, GroupParameters);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        /// <summary>
        /// The hash is the current Handle, so it becomes 0 after InvalidateHandle. Equality is by
        /// reference only, so two instances with the same handle are still different items.
        /// </summary>
        public override int GetHashCode()
        {
            return Handle;
        }

        /// <summary>
        /// Revert changes made in the GroupParameters.
        /// </summary>
        public void RevertModifyItem()
        {
            // If no newer request is pending, the parameters that failed become pending again, so
            // the modification is retried later. A newer pending request takes priority and is
            // kept.
            lock (_groupParameterstoModifiedLock)
            {
                if (_groupParametersToModified == null)
                {
                    _groupParametersToModified = GroupParameters;
                }
                // The original is restored only if PrepareToModifyItem saved it. The original is
                // then cleared so a second revert cannot restore it twice.
                if (_originalGroupParameters != null)
                {
                    GroupParameters = _originalGroupParameters;
                    _originalGroupParameters = null;
                }
            }
            // Item is brought back in line with the restored GroupParameters. MaskToModify is
            // zeroed so no stale modification is sent.
            NetApiEasyToOpcNetApi.SetItemParameters(Item, GroupParameters);
            MaskToModify = 0;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        [SecuritySafeCritical]
        private void ObjectInvariant()
        {
            // The lock object is readonly and created at construction, so it is never null.
            Contract.Invariant(_groupParameterstoModifiedLock != null);
        }
    }

    /// <summary>
    /// Object carrying arguments for various item operations (read, write,...).
    /// </summary>
    [SecuritySafeCritical]
    internal class NetApiItemArguments
    {
        // State
        [CanBeNull]
        private OperationResult _result;

#region Input arguments
        [NotNull]
        public Opc.Da.ItemValue ItemValue { get; private set; }
        [CanBeNull]
        public Type ReqType { get; private set; }
        public int ValueAge { get; private set; }
        public bool ValueAgeSpecified { get; private set; }
#endregion

        [CanBeNull]
        public object State { get; private set; }

        public bool Done { get; private set; }

#region Constructors
        public NetApiItemArguments(
            [NotNull] DANodeDescriptor nodeDescriptor,
            [CanBeNull] object state
            )
        {
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        }

        public NetApiItemArguments(
            [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters,
            [CanBeNull] object state)
            : this(nodeDescriptor, state)
        {
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
        }

        public NetApiItemArguments(
            [NotNull] DANodeDescriptor nodeDescriptor,
            [CanBeNull] object state,
            [NotNull] DAVtq value)
            : this(nodeDescriptor, state)
        {
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
        }

        public NetApiItemArguments(
            [NotNull] DANodeDescriptor nodeDescriptor,
            [CanBeNull] object state,
            [CanBeNull] object DAValue)
            : this(nodeDescriptor, state)
        {
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        }
#endregion

        [NotNull]
        public OperationResult Result(int noResultErrorCode)
        {
            ContractUtils.EnsuresNotNullResult<OperationResult>();
            return default(OperationResult);
        }

#region Set results

        public void SetResult(
            [NotNull] Exception e,
            int operationErrorCode
            )
        {
            ContractUtils.RequiresNotNull(e, "e");
            // When an exception is given, the error code must be zero or negative.
            Contract.Requires(operationErrorCode <= 0);
        }

        public void SetResult(
            [CanBeNull] IResult result,
            [CanBeNull] Exception e,
            int operationErrorCode
            )
        {
            // An exception may come with a result only if the error code is zero or negative.
            Contract.Requires(e == null || operationErrorCode <= 0);
        }

        public void SetResult(
            [CanBeNull] IResult result,
            [CanBeNull] Exception e,
            int operationErrorCode,
            bool itemNotReturned
            )
        {
            // When the item was not returned, any error code is accepted even with an exception.
            Contract.Requires(itemNotReturned || e == null || operationErrorCode <= 0);
        }

        public void SetValueResult(
            [CanBeNull] object value,
            [NotNull] IResult result,
            [CanBeNull] Exception e,
            int operationErrorCode)
        {
            ContractUtils.RequiresNotNull(result, "result");
            Contract.Requires(e == null || operationErrorCode <= 0);
        }

        public void SetValueResult(
            [CanBeNull] Opc.Da.ItemValueResult itemValueResult,
            bool setDoneOnlyIfGood,
            bool setExceptionIfNoGoodQuality,
            [CanBeNull] Exception e,
            int operationErrorCode
            )
        {
            Contract.Requires(e == null || operationErrorCode <= 0);
        }
#endregion

        public bool Succeeded
        {
            get
            {
                // Without a stored result, the item counts as not succeeded.
                return _result != null && _result.Succeeded;
            }
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(ItemValue != null);
        }
    }

    /// <summary>
    /// Represents a key consisting of a list of nodes and a list of properties.
    /// </summary>
    internal class NetApiMultiplePropertiesKey
    {
        [NotNull]
        private readonly List<DANodeDescriptor> _nodes = new List<DANodeDescriptor>();
        [NotNull]
        private readonly List<DAPropertyId> _properties = new List<DAPropertyId>();
        // ReSharper disable once NotNullMemberIsNotInitialized
        private readonly Guid _hash = Guid.NewGuid();

        public NetApiMultiplePropertiesKey(
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyId propertyId
            )
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(propertyId, "propertyId");
        }

        [NotNull]
        public ServerDescriptor ServerDescriptor { get; private set; }

        [NotNull]
        public DANodeDescriptor[] Nodes
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DANodeDescriptor[]>();
                return default(DANodeDescriptor[]);
            }
        }
        [NotNull]
        public DAPropertyId[] Properties
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAPropertyId[]>();
                return default(DAPropertyId[]);
            }
        }

        /// <summary>
        /// A null argument is never equal.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // ReSharper disable once PossibleNullReferenceException
            if (ReferenceEquals(null, obj))
                return false;
            // Identity comparison only. Use Contains to compare the keys' composition.
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return _hash.GetHashCode();
        }

        /// <summary>
        /// Returns whether the keys are the same or are the same from some composition
        /// (e.g., join different keys to one bigger, but when comparing compare only its separate parts).
        /// </summary>
        public bool Contains([NotNull] NetApiMultiplePropertiesKey multipleProperties)
        {
            ContractUtils.RequiresNotNull(multipleProperties, "multipleProperties");
            return default(bool);
        }

        [NotNull]
        public static NetApiMultiplePropertiesKey GetSingleKey([NotNull] DAPropertyArguments propertyArguments)
        {
            ContractUtils.RequiresNotNull(propertyArguments, "propertyArguments");
            ContractUtils.EnsuresNotNullResult<NetApiMultiplePropertiesKey>();
            return default(NetApiMultiplePropertiesKey);
        }

        /// <summary>
        /// Returns <see cref="NetApiMultiplePropertiesKey"/>, if possible is maid from the <paramref name="multipleKeys"/>
        /// </summary>
        [NotNull]
        public static NetApiMultiplePropertiesKey GetMultipleKey(
            [NotNull] DAPropertyArguments propertyArguments,
            [NotNull] List<NetApiMultiplePropertiesKey> multipleKeys)
        {
            ContractUtils.RequiresNotNull(propertyArguments, "propertyArguments");
            ContractUtils.RequiresNotNull(multipleKeys, "multipleKeys");
            ContractUtils.EnsuresNotNullResult<NetApiMultiplePropertiesKey>();
            return default(NetApiMultiplePropertiesKey);
        }

        /// <summary>
        /// Returns whether the keys are the same or are the same from some composition
        /// (e.g., join different keys to one bigger, but when comparing compare only its separate parts).
        /// </summary>
        private bool Contains(
            [NotNull] NetApiMultiplePropertiesKey multipleProperties,
            bool addKeyIfPossible
            )
        {
            ContractUtils.RequiresNotNull(multipleProperties, "multipleProperties");
            return default(bool);
        }
        /// <summary>
        /// Returns whether the keys can be joined together to one bigger key with different properties and
        /// or nodes, or both if are the same servers  the same requests (badValue are ignored) and
        /// (  different nodes with same property or same node with different properties and they does not contains
        /// the same nodes or properties) and the new key does not contain duplicate nodes or properties.
        /// </summary>
        private bool CanBeConcatated([NotNull] NetApiMultiplePropertiesKey multipleProperties, bool concat)
        {
            ContractUtils.RequiresNotNull(multipleProperties, "multipleProperties");
            return default(bool);
        }
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every key belongs to exactly one server, and its node and property lists always
            // exist, though they may be empty.
            Contract.Invariant(ServerDescriptor != null);
            Contract.Invariant(_nodes != null);
            Contract.Invariant(_properties != null);
        }
    }
}
