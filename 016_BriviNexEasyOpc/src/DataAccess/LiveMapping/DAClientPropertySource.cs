namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    #region using directives

    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    #endregion
    /// <summary>
    /// Models one OPC property involved in a DA operation.
    /// </summary>
    public class DAClientPropertySource : DAPropertySource
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor" /> object identifying the requested OPC server.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor" /> object identifying the requested OPC node.</param>
        /// <param name="propertyDescriptor">A <see cref="DAPropertyDescriptor" /> object identifying the requested OPC property.</param>
        public DAClientPropertySource(
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor)
            : base(serverDescriptor, nodeDescriptor, propertyDescriptor)
        {
            #region Contract
            // All three descriptors are required. The checks restate, for the checker, what the
            // base constructor receives.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            #endregion
        }
        #endregion
    }
}
