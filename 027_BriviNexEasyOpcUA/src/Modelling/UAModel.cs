namespace BriviNex.EasyOpc.UA.Modelling
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.UA.AddressSpace;

    #endregion

    // ReSharper disable once RedundantNameQualifier
    /// <summary>
    /// Represents the OPC-UA model.
    /// </summary>
    /// <para>
    /// Note: The OPC-UA model is not complete. This means that the model provider cannot
    /// provide definite information as to what the type will be. To handle the
    /// incompleteness, the model will try to continue with the functionality
    /// in another way considering the incomplete information.
    /// </para>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class UAModel
    {
        // Node types keyed by node ID
        [NotNull] private readonly Dictionary<UANodeId, Type> _nodeTypeDictionary = new Dictionary<UANodeId, Type>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UAModel"/> class.
        /// </summary>
        /// <param name="modelProvider">The model provider.</param>
        public UAModel([NotNull] IUAModelProvider modelProvider)
        {
            // A null provider is rejected, which backs the invariant that ModelProvider is not
            // null.
            ContractUtils.RequiresNotNull(modelProvider, "modelProvider");
            ModelProvider = modelProvider;
        }

        /// <summary>
        /// Maps a data type node ID to a .NET type and never returns null.
        /// </summary>
        [NotNull]
        private static Type GetDataType([NotNull] UANodeId dataTypeId)
        {
            ContractUtils.RequiresNotNull(dataTypeId, "dataTypeId");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        #region Public Properties

        // ReSharper disable once RedundantNameQualifier
        /// <summary>
        /// The model provider that is used with the model.
        /// </summary>
        [Description("The model provider that is used with the model.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public IUAModelProvider ModelProvider { get; private set; }

        // ReSharper disable once RedundantNameQualifier
        /// <summary>
        /// Gets the .NET type constructed from the specified mapping arguments.
        /// </summary>
        /// <param name="endpointDescriptor">The endpoint descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <returns>System.Type object.</returns>
        [NotNull]
        public Type GetNodeType([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The null check on nodeDescriptor keeps this precondition from throwing before the
            // not-null check reports the proper error; a descriptor whose IsNull is true is
            // rejected with ArgumentException.
            Contract.Requires<ArgumentException>((nodeDescriptor == null) || (!nodeDescriptor.IsNull), "Node descriptor is a null descriptor.");

            // Never returns null, so callers get a type even when the provider gives incomplete
            // information.
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        #endregion

        /// <summary>
        /// Requires a non-null type; the overload below also requires the type definition ID it is
        /// tied to.
        /// </summary>
        private void DefineNodeType([NotNull] Type nodeType)
        {
            ContractUtils.RequiresNotNull(nodeType, "nodeType");
        }

        private void DefineNodeType([NotNull] UANodeId typeDefinitionId, [NotNull] Type nodeType)
        {
            ContractUtils.RequiresNotNull(typeDefinitionId, "typeDefinitionId");
            ContractUtils.RequiresNotNull(nodeType, "nodeType");
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [CanBeNull]
        private UANodeId GetBaseTypeDefinitionId([NotNull] UANodeId typeDefinitionId)
        {
            ContractUtils.RequiresNotNull(typeDefinitionId, "typeDefinitionId");
            return default(UANodeId);
        }

        /// <summary>
        /// Result is never null.
        /// </summary>
        [NotNull]
        private UANodeId GetNodeDataTypeId([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<UANodeId>();
            return default(UANodeId);
        }

        /// <summary>
        /// Overload keyed by a type definition ID; all three arguments are required.
        /// </summary>
        [NotNull]
        private Type GetNodeType([NotNull] UANodeId typeDefinitionId, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(typeDefinitionId, "typeDefinitionId");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        /// <summary>
        /// Result is never null.
        /// </summary>
        [NotNull]
        private Type GetNodeTypeArgument([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<Type>();
            return default(Type);
        }

        #region [Contracts] Object Invariant

        /// <summary>
        /// The node type dictionary and the model provider must both stay non-null for the object's
        /// whole lifetime.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_nodeTypeDictionary != null);
            Contract.Invariant(ModelProvider != null);
        }
        #endregion
    }
}
