using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

using Opc.Da;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using System;

using BriviNex.EasyOpc.DataAccess;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Internal arguments for a <see cref="NetApiOpcDaServer"/> "property" methods.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase",
        Justification = "Reviewed. Suppression is OK here.")]
    [SecuritySafeCritical]
    internal class NetApiPropertyArguments : NetApiItemArguments
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nodeDescriptor">Equal parameter of <see cref="ItemArguments"/> constructor.</param>
        /// <param name="propertyID">The property identification.</param>
        /// <param name="state">Equal parameter of <see cref="ItemArguments"/> constructor.</param>
        public NetApiPropertyArguments([NotNull] DANodeDescriptor nodeDescriptor, PropertyID propertyID,
            [CanBeNull] object state)
            : base(nodeDescriptor, state)
        {
            // The property ID is a value type and needs no null check; only the node descriptor is
            // verified.
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            PropertyID = propertyID;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nodeDescriptor">Equal parameter of <see cref="ItemArguments"/> constructor.</param>
        /// <param name="propertyID">The property identification.</param>
        /// <param name="state">Equal parameter of <see cref="ItemArguments"/> constructor.</param>
        /// <param name="value">Equal parameter of <see cref="ItemArguments"/> constructor.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public NetApiPropertyArguments([NotNull] DANodeDescriptor nodeDescriptor, PropertyID propertyID,
            [CanBeNull] object state, [NotNull] DAVtq value)
            : base(nodeDescriptor, state, value)
        {
            // This overload also requires a value, which goes on to the base arguments.
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(value, nameof(value));
            PropertyID = propertyID;
        }

        /// <summary>
        /// The property identification.
        /// </summary>
        public PropertyID PropertyID { get; private set; }

        /// <summary>
        /// Sets the <c>SetValueResult</c> property based on the value read from OPC property.
        /// </summary>
        /// <param name="itemProperty">The item property.</param>
        /// <param name="e">The exception that occurred on the low-level level.</param>
        /// <param name="operationErrorcode">The operation error code.</param>
        public void SetValueResult([NotNull] ItemProperty itemProperty, [CanBeNull] Exception e, int operationErrorcode)
        {
            ContractUtils.RequiresNotNull(itemProperty, nameof(itemProperty));
            // An exception may be passed only with a zero or negative (failure) error code; a
            // positive code together with an exception breaks the contract.
            Contract.Requires(e == null || operationErrorcode <= 0);
        }
    }
}
