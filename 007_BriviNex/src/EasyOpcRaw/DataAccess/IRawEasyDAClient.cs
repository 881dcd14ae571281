/*
 * Declares a disposable client contract that reads, writes, browses and subscribes to data access
 * items. Get-only facets expose timeouts, update rates, hold periods and mode, and callers change
 * those facets through their own setters. Reads and writes take an argument array per call and
 * return a result array. Subscribing returns an int array; other calls change or remove
 * subscriptions, and two events report item changes.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpcRaw.DataAccess
{
    /// <summary>
    /// Extending IDisposable lets callers release a client with a using block.
    /// </summary>
    public interface IRawEasyDAClient : IDisposable
    {
        #region Clones (per-instance facets of corresponding client-level parameters)

        /// <summary>
        /// NotNull means implementations must always return a facet object, so callers can set its
        /// members without a null check.
        /// </summary>
        [NotNull]
        IRawEasyDAClientTimeouts Timeouts
        {
            get;
        }

        [NotNull]
        IRawEasyDAClientUpdateRates UpdateRates
        {
            get;
        }

        [NotNull]
        IRawEasyDAClientHoldPeriods HoldPeriods
        {
            get;
        }

        [NotNull]
        IRawEasyDAClientMode ClientMode
        {
            get;
        }

        /// <summary>
        /// Unlike the get-only facets above, this flag can be replaced directly.
        /// </summary>
        bool Isolated
        {
            get;
            set;
        }

        #endregion

        #region Hack

        /// <summary>
        /// CanBeNull allows both getting and setting null here.
        /// </summary>
        [CanBeNull]
        System.Threading.SynchronizationContext SynchronizationContext
        {
            get;
            set;
        }

        /// <summary>
        /// The string-keyed dictionary may be absent, so callers must check for null.
        /// </summary>
        [CanBeNull]
        Dictionary<string, object> LicenseInfo
        {
            get;
        }

        #endregion

        #region Reading

        /// <summary>
        /// Each read call takes a whole argument array, so one call can read many items and returns
        /// one non-null array.
        /// </summary>
        [NotNull]
        DAVtqResult[] ReadMultipleItems([NotNull] DAReadItemArguments[] argumentsArray);

        [NotNull]
        ValueResult[] ReadMultipleItemValues([NotNull] DAReadItemArguments[] argumentsArray);

        [NotNull]
        ValueResult[] GetMultiplePropertyValues([NotNull] DAPropertyArguments[] argumentsArray);

        #endregion

        #region Writing

        /// <summary>
        /// Write calls also take an argument array and return a non-null OperationResult array.
        /// </summary>
        [NotNull]
        OperationResult[] WriteMultipleItems([NotNull] DAItemVtqArguments[] argumentsArray);

        [NotNull]
        OperationResult[] WriteMultipleItemValues([NotNull] DAItemValueArguments[] argumentsArray);

        #endregion

        #region Browsing

        /// <summary>
        /// The suppression covers code analysis rule CA1002 on the collection return type.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [NotNull]
        ServerElementCollection BrowseServers([NotNull] string machineName);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [NotNull]
        DANodeElementCollection BrowseNodes(
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] NodeDescriptor parentNodeDescriptor,
            [NotNull] DANodeFilter nodeFilter);

        [NotNull]
        string[] BrowseAccessPaths([NotNull] ServerDescriptor serverDescriptor, [NotNull] NodeDescriptor nodeDescriptor);
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [NotNull]
        DAPropertyElementCollection BrowseProperties([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] NodeDescriptor nodeDescriptor);

        #endregion

        #region Subscriptions

        /// <summary>
        /// Returns a non-null int array.
        /// </summary>
        [NotNull]
        int[] SubscribeMultipleItems([NotNull] EasyDAItemSubscriptionArguments[] argumentsArray);

        /// <summary>
        /// DAHandleGroupArguments elements are the input for changing existing subscriptions.
        /// </summary>
        void ChangeMultipleItemSubscriptions([NotNull] DAHandleGroupArguments[] argumentsArray);

        /// <summary>
        /// Takes an int array, the same element type that SubscribeMultipleItems returns.
        /// </summary>
        void UnsubscribeMultipleItems([NotNull] int[] argumentsArray);

        void UnsubscribeAllItems();

        #endregion

        #region Events

        /// <summary>
        /// One event carries a multi-item argument type and the other carries a single-item type.
        /// </summary>
        event EventHandler<EasyDAMultipleItemsChangedEventArgs> MultipleItemsChanged;

        event EventHandler<EasyDAItemChangedEventArgs> ItemChanged;

        #endregion
    }
}
