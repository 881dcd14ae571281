namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    #region using directives

    using System;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.DataAccess.OperationModel;

    #endregion


    /// <summary>
    /// Creates instances of <see cref="DAItemChangedObservable{TValue}" />.
    /// </summary>
    public static class DAItemChangedObservable
    {
        #region Construction
        /// <summary>
        /// Creates an instance from item group arguments.
        /// </summary>
        /// <param name="args">Item group arguments. Cannot be null.</param>
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>(
                [NotNull] DAItemGroupArguments args)
        {
            #region Contract
            // The result is never null. Callers can chain onto it without a null check.
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();
            #endregion
            return null;
        }

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor. Cannot be null.</param>
        /// <param name="itemDescriptor">Item descriptor. Cannot be null.</param>
        /// <param name="groupParameters">Group parameters. Cannot be null.</param>
        /// <param name="state">State.</param>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static DAItemChangedObservable<TValue> Create<TValue>(
                [NotNull] ServerDescriptor serverDescriptor,
                [NotNull] DAItemDescriptor itemDescriptor,
                [NotNull] DAGroupParameters groupParameters,
                [CanBeNull] object state = null)
        {
            #region Contract
            // The group parameters are required here, while the state may be null and defaults to
            // null.
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();
            #endregion
            return null;
        }

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="machineName">OPC server computer.</param>
        /// <param name="serverClass">The OPC server class.</param>
        /// <param name="itemId">The OPC item identifier.</param>
        /// <param name="requestedUpdateRate">The requested update rate.</param>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static DAItemChangedObservable<TValue> Create<TValue>(
                [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int requestedUpdateRate)
        {
            #region Contract
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The update rate must pass DAUtilities.IsValidUpdateRate, or the call throws
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();
            #endregion
            return null;
        }

        /// <summary>
        /// Creates an instance with subscription parameters.
        /// </summary>
        /// <param name="machineName">OPC server computer.</param>
        /// <param name="serverClass">The OPC server class.</param>
        /// <param name="itemId">The OPC item identifier.</param>
        /// <param name="requestedUpdateRate">The requested update rate.</param>
        /// <param name="percentDeadband">The percent deadband.</param>
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>(
                [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
                        int requestedUpdateRate, float percentDeadband)
        {
            #region Contract
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
            // The deadband must pass its own validity check, separately from the update rate
            // check. Either failure throws ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband), "percentDeadband");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();
            #endregion
            return null;
        }
        #endregion
    }
}
