namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    #region using directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.LiveMapping;

    #endregion

    /// <summary>
    /// Provides mapping between a general item and an OPC property.
    /// </summary>
    public sealed class DAClientPropertyMapping : DAPropertyMapping, IDAClientMapping
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent mapping. In most cases is <c>null</c>.</param>
        public DAClientPropertyMapping([CanBeNull] AbstractMapping parent,
            [NotNull] System.Type propertyType, DAPropertyMappingKind kind)
            : base(parent, propertyType, kind)
        {
            #region Contract
            ContractUtils.RequiresNotNull(propertyType, nameof(propertyType));
            #endregion
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientPropertyMapping([NotNull] System.Type propertyType, DAPropertyMappingKind kind)
            : this(null, propertyType, kind)
        {
            #region Contract
            ContractUtils.RequiresNotNull(propertyType, nameof(propertyType));
            #endregion
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientPropertyMapping([NotNull] System.Type propertyType)
            : this(null, propertyType, DefaultKind)
        {
            #region Contract
            ContractUtils.RequiresNotNull(propertyType, nameof(propertyType));
            #endregion
        }
        #endregion

        #region IDAClientMapping Members
        /// <summary>
        /// Implements the "Get" operation on this mapping.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Get(DAClientOperationContext clientOperationContext)
        {
            // Get is the only operation a property mapping registers. The other three are no-ops.
            clientOperationContext.RegisterGetProperty(this);
        }

        /// <summary>
        /// This method must exist to satisfy IDAClientMapping, but properties are never read here.
        /// </summary>
        public void Read(DAClientOperationContext clientOperationContext)
        {
            // NOTE: There is no property reading.
        }

        /// <summary>
        /// This method must exist to satisfy IDAClientMapping, but properties are never subscribed
        /// here.
        /// </summary>
        public void Subscribe(DAClientOperationContext clientOperationContext, bool active)
        {
            // NOTE: There is no property subscription.
        }

        /// <summary>
        /// This method must exist to satisfy IDAClientMapping, but properties are never written
        /// here.
        /// </summary>
        public void Write(DAClientOperationContext clientOperationContext)
        {
            // NOTE: There is no property writing.
        }
        #endregion
    }
}
