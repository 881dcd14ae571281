using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.EasyOpc.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// The base of mappers for OPC Data Access: creates the mappings and sources of the mapped members.
    /// </summary>
    public abstract class DAMapper : CommonMapper
    {
        protected DAMapper([NotNull] DAMappingProvider mappingProvider, [CanBeNull] DAMappingContext mappingContextTemplate)
            : base(mappingProvider, mappingContextTemplate)
        {
            ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");
        }

        /// <summary>The mapping provider used by default.</summary>
        [NotNull]
        public static DAMappingProvider DefaultMappingProvider
        {
            get { return DAMappingProvider.SharedInstance; }
        }

        /// <summary>The template for the mapping context used by default (null for the default context).</summary>
        [CanBeNull]
        public static DAMappingContext DefaultMappingContextTemplate { get; set; }

        /// <summary>
        /// The fastest update rate (in milliseconds) of the subscriptions made by this mapper; 0 for no limit.
        /// </summary>
        [DefaultValue(0)]
        [Description("The fastest update rate (in milliseconds) of the subscriptions made by this mapper; 0 for no limit.")]
        public int FastestUpdateRate { get; set; }

        /// <summary>
        /// The lowest percent deadband of the subscriptions made by this mapper; 0 for no limit.
        /// </summary>
        [DefaultValue(0f)]
        [Description("The lowest percent deadband of the subscriptions made by this mapper; 0 for no limit.")]
        public float LowestPercentDeadband { get; set; }

        #region Factory methods

        [NotNull]
        protected abstract DAFolderMapping CreateFolderMapping([CanBeNull] AbstractMapping parent, [NotNull] DAFolderAttribute folderAttribute);

        [CanBeNull]
        protected abstract DAFolderSource CreateFolderSource([NotNull] DAMappingContext mappingContext, [NotNull] DAMemberMappingDefinition memberMappingDefinition);

        [NotNull]
        protected abstract DAItemMapping CreateItemMapping([CanBeNull] AbstractMapping parent, [NotNull] DAItemAttribute itemAttribute);

        [NotNull]
        protected abstract DAItemSource CreateItemSource([NotNull] DAMappingContext mappingContext, [NotNull] DAMemberMappingDefinition memberMappingDefinition);

        [NotNull]
        protected abstract DAPropertyMapping CreatePropertyMapping([CanBeNull] AbstractMapping parent, [NotNull] DAPropertyAttribute propertyAttribute);

        [NotNull]
        protected abstract DAPropertySource CreatePropertySource([NotNull] DAMappingContext mappingContext, [NotNull] DAMemberMappingDefinition memberMappingDefinition);

        internal DAFolderMapping InvokeCreateFolderMapping(AbstractMapping parent, DAFolderAttribute folderAttribute)
        {
            return CreateFolderMapping(parent, folderAttribute);
        }

        internal DAFolderSource InvokeCreateFolderSource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            return CreateFolderSource(mappingContext, memberMappingDefinition);
        }

        internal DAItemMapping InvokeCreateItemMapping(AbstractMapping parent, DAItemAttribute itemAttribute)
        {
            return CreateItemMapping(parent, itemAttribute);
        }

        internal DAItemSource InvokeCreateItemSource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            return CreateItemSource(mappingContext, memberMappingDefinition);
        }

        internal DAPropertyMapping InvokeCreatePropertyMapping(AbstractMapping parent, DAPropertyAttribute propertyAttribute)
        {
            return CreatePropertyMapping(parent, propertyAttribute);
        }

        internal DAPropertySource InvokeCreatePropertySource(DAMappingContext mappingContext, DAMemberMappingDefinition memberMappingDefinition)
        {
            return CreatePropertySource(mappingContext, memberMappingDefinition);
        }

        #endregion

        #region Obtaining values to write

        /// <summary>Obtains the value-timestamp-quality to write from the target of a VTQ mapping.</summary>
        [NotNull]
        protected static DAVtq ObtainItemVtq([NotNull] DAItemMapping vtqMapping)
        {
            ContractUtils.RequiresNotNull(vtqMapping, "vtqMapping");

            var vtq = (DAVtq)vtqMapping.GetTargetValue(typeof(DAVtq));
            if (vtq == null)
                throw new ExecutionException("The target of the OPC-DA VTQ mapping has no value to write.");
            return vtq;
        }

        /// <summary>Obtains the value-timestamp-quality to write from the targets of separate value, timestamp and quality mappings.</summary>
        [NotNull]
        protected static DAVtq ObtainItemVtq([NotNull] DAItemMapping valueMapping, [CanBeNull] DAItemMapping timestampMapping,
            [CanBeNull] DAItemMapping timestampLocalMapping, [NotNull] DAItemMapping qualityMapping)
        {
            ContractUtils.RequiresNotNull(valueMapping, "valueMapping");
            ContractUtils.RequiresNotNull(qualityMapping, "qualityMapping");

            object value = valueMapping.GetTargetValue(valueMapping.ItemType);
            DateTime timestamp = (timestampMapping != null)
                ? (DateTime)timestampMapping.GetTargetValue(typeof(DateTime))
                : ((DateTime)timestampLocalMapping.GetTargetValue(typeof(DateTime))).ToUniversalTime();
            var quality = (DAQuality)qualityMapping.GetTargetValue(typeof(DAQuality));
            if (quality == null)
                throw new ExecutionException("The target of the OPC-DA quality mapping has no value to write.");
            return new DAVtq(value, timestamp, quality);
        }

        #endregion
    } // DAMapper
}
