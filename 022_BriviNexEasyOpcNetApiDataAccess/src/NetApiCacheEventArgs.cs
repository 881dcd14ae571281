/*
 * Holds a list of item-changed event arguments and a list of their handlers, and checks the
 * arguments given to its add and raise methods for null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.OperationModel;

using BriviNex.EasyOpc.Internal;

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Stores one item in the cache.
    /// </summary>
    internal class NetApiCacheEventArgs
    {
        /// <summary>
        /// Both lists are readonly and created in their initializers, so the invariant holds for
        /// the object's whole life.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_messages != null);
            Contract.Invariant(_callBacks != null);
        }

        [NotNull]
        private readonly List<EasyDAItemChangedEventArgs> _messages = new List<EasyDAItemChangedEventArgs>();

        [NotNull]
        private readonly List<EasyDAItemChangedEventHandler> _callBacks = new List<EasyDAItemChangedEventHandler>();

        /// <summary>
        /// Only the event arguments must be non-null; callback may be null.
        /// </summary>
        public void Add([NotNull] EasyDAItemChangedEventArgs easyDAItemChangedEventArgs,
            [CanBeNull] EasyDAItemChangedEventHandler callback)
        {
            ContractUtils.RequiresNotNull(easyDAItemChangedEventArgs, "easyDAItemChangedEventArgs");
        }

        public void RaiseMessages([NotNull] object sender, [NotNull] Action<object, EasyDAItemChangedEventArgs> raiseAction)
        {
            // The checks run in order, so a null sender is reported before a null raiseAction.
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(raiseAction, "raiseAction");
        }
    }
}
