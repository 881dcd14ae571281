using System;
using System.Xml;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Maps the member to an OPC-DA property of the node of the mapping context.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property,
        AllowMultiple = false, Inherited = true)]
    public sealed class DAPropertyAttribute : Attribute
    {
        public DAPropertyAttribute(long propertyId)
        {
            PropertyId = new DAPropertyId(propertyId);
            QualifiedName = new XmlQualifiedName();
            Kind = DAPropertyMapping.DefaultPropertyMappingKind;
        }

        /// <summary>The OPC property ID.</summary>
        [NotNull]
        public DAPropertyId PropertyId { get; private set; }

        /// <summary>The qualified name of the property (empty for none).</summary>
        [NotNull]
        public XmlQualifiedName QualifiedName { get; private set; }

        /// <summary>The type of the OPC property value (null for the type of the member).</summary>
        [CanBeNull]
        public Type PropertyType { get; set; }

        /// <summary>Specifies how the OPC property will be mapped.</summary>
        public DAPropertyMappingKind Kind { get; set; }
    } // DAPropertyAttribute
}
