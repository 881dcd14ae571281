using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Declares the fields and properties of the UANodeId class exposed thru COM and presented in object browsers.
    /// </summary>
    /// <seealso cref="UANodeId"/>
    [ComVisible(false)]
    public interface IUANodeId
    {
        /// <summary>
        /// Expanded text of the node Id (also contains the namespace URI).
        /// </summary>
        [Category("Misc")]
        [NotNull]
        [DefaultValue("")]
        [Description("Expanded text of the node Id (also contains the namespace URI).")]
        string ExpandedText { get; }

        /// <summary>
        /// GUID identifier value (Globally Unique Identifier).
        /// </summary>
        [Category("General")]
        [Description("GUID identifier value (Globally Unique Identifier).")]
        [TypeConverter(typeof(UAGuidIdentifierConverter))]
        [DefaultValue(typeof(System.Guid), "{00000000-0000-0000-0000-000000000000}")]
        System.Guid GuidIdentifier { get; }

        /// <summary>
        /// GUID identifier value (Globally Unique Identifier), expressed as a string.
        /// </summary>
        [Category("General")]
        [NotNull]
        [DefaultValue("")]
        [Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")]
        string GuidIdentifierString { get; }

        /// <summary>
        /// Identifier value, either numeric, string, GUID, or opaque, or none.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [TypeConverter(typeof(UAIdentifierConverter))]
        [Category("General")]
        [DefaultValue(null)]
        [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
        object Identifier { get; }

        /// <summary>
        /// Determines whether the node Id is null.
        /// </summary>
        [Category("Classification")]
        [DefaultValue(true)]
        [Description("Determines whether the node Id is null.")]
        bool IsNull { get; }

        /// <summary>
        /// Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.
        /// </summary>
        [Category("General")]
        [DefaultValue(0)]
        [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")]
        int NamespaceIndex { get; }

        /// <summary>
        /// Namespace URI string. Determines the namespace of the node Id.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Category("General")]
        [NotNull]
        [DefaultValue("")]
        [Description("Namespace URI string. Determines the namespace of the node Id.")]
        string NamespaceUriString { get; }

        /// <summary>
        /// Selects the type of the node Id.
        /// </summary>
        [Category("General")]
        [DefaultValue(UANodeIdType.None)]
        [Description("Selects the type of the node Id.")]
        UANodeIdType NodeIdType { get; }

        /// <summary>
        /// Numeric identifier value.
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(UANumericIdentifierConverter))]
        [DefaultValue(0)]
        [Description("Numeric identifier value.")]
        long NumericIdentifier { get; }

        /// <summary>
        /// Opaque identifier value (in namespace specific format).
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [Description("Opaque identifier value (in namespace specific format).")]
        byte[] OpaqueIdentifier { get; }

        /// <summary>
        /// A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.
        /// </summary>
        [Category("Misc")]
        [NotNull]
        [DefaultValue("")]
        [Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.")]
        string StandardName { get; }

        /// <summary>
        /// String identifier value.
        /// </summary>
        [Category("General")]
        [NotNull]
        [DefaultValue("")]
        [Description("String identifier value.")]
        string StringIdentifier { get; }
    }
}
