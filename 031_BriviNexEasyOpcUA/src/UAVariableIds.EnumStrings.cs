/*
 * Exposes well-known OPC UA variable node ids from the Opc.Ua stack's VariableIds class as
 * UANodeId values, through static read-only properties. Each getter wraps the matching stack field
 * in a new UANodeId on every access, so the class holds no state, nothing needs initializing
 * first, and callers can read the properties in any order. Most of the targets are the EnumStrings
 * or EnumValues properties of standard enumeration and bit-mask data types, which a client reads
 * to turn integer codes into display names. The last three ids belong to the XML schema type
 * dictionary instead. The attributes carry analysis metadata only and do not change runtime
 * behaviour.
 */
using JetBrains.Annotations;

using CodeAnalysis = System.Diagnostics.CodeAnalysis;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Provides statically accessible instances of <see cref="UANodeId"/> structures
    /// that identify UA Variables (instances of this use the Variable node class).
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// NotNull tells JetBrains analyzers that the property never returns null, and the getter
        /// keeps that promise because a new-expression cannot yield null. The SuppressMessage
        /// attributes silence naming rules that the underscore and stack-style casing would trip,
        /// plus the CA2116 rule. Because SuppressMessage is conditional on the CODE_ANALYSIS
        /// symbol, none of this reaches runtime.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ApplicationType_EnumStrings
        {
            // The getter builds a new UANodeId on each read and keeps nothing in a static field,
            // so two reads give separate results. Code that caches or compares these values should
            // not rely on getting the same instance back.
            get { return new UANodeId(Opc.Ua.VariableIds.ApplicationType_EnumStrings); }
        }

        /// <summary>
        /// In OPC UA an EnumStrings property is a LocalizedText array indexed from zero by the
        /// enumeration's integer value. For example, a MessageSecurityMode value of 2 selects the
        /// entry at index 2, the third string.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId MessageSecurityMode_EnumStrings
        {
            // The stack field is read at call time rather than copied into this class, so the
            // result follows whatever the referenced Opc.Ua assembly defines for this id.
            get { return new UANodeId(Opc.Ua.VariableIds.MessageSecurityMode_EnumStrings); }
        }

        /// <summary>
        /// Points at the user token type name table, which a client can read to label the token
        /// kinds an endpoint reports as integers.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId UserTokenType_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.UserTokenType_EnumStrings); }
        }

        /// <summary>
        /// Uses the same zero-based lookup as the other EnumStrings ids: a request type value of 1
        /// maps to index 1, the second name.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId SecurityTokenRequestType_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.SecurityTokenRequestType_EnumStrings); }
        }

        /// <summary>
        /// Unlike the EnumStrings ids above it, this one targets an EnumValues property, whose
        /// entries each pair an explicit integer value with a name. That form suits bit masks,
        /// where values such as 1, 2, 4 and 8 leave gaps that a positional array could not express.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId NodeAttributesMask_EnumValues
        {
            // To label a mask value such as 5, a client checks the value of each EnumValues entry
            // against it; 5 contains the bits valued 1 and 4, so those two entries apply.
            get { return new UANodeId(Opc.Ua.VariableIds.NodeAttributesMask_EnumValues); }
        }

        /// <summary>
        /// Another bit-mask target, so names are found by matching entry values, not by position;
        /// the same decoding applies as for the node attributes mask.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId AttributeWriteMask_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AttributeWriteMask_EnumValues); }
        }

        /// <summary>
        /// A positional array only works when values run contiguously from zero. That requirement
        /// is why this id is an EnumStrings target while the mask ids use EnumValues.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId BrowseDirection_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.BrowseDirection_EnumStrings); }
        }

        /// <summary>
        /// This is a bit-mask enumeration, so the id names the value-keyed EnumValues table rather
        /// than a positional array.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId BrowseResultMask_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.BrowseResultMask_EnumValues); }
        }

        /// <summary>
        /// The compliance level name table, read with the zero-based EnumStrings indexing.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ComplianceLevel_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ComplianceLevel_EnumStrings); }
        }

        /// <summary>
        /// Here all the attributes sit on one line instead of two. Attribute order and line layout
        /// have no effect, so this member behaves like the others.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId FilterOperator_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.FilterOperator_EnumStrings); }
        }

        /// <summary>
        /// The names for the timestamps-to-return choices, which are indexed directly by the
        /// integer sent in read and monitoring requests.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId TimestampsToReturn_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.TimestampsToReturn_EnumStrings); }
        }

        /// <summary>
        /// An EnumValues target. Since each entry carries its own value, the table also fits
        /// enumerations whose values do not begin at zero, where an index lookup would be off by
        /// the starting value.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId HistoryUpdateType_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.HistoryUpdateType_EnumValues); }
        }

        /// <summary>
        /// Like the history update type id above, this uses the value-keyed EnumValues form, so a
        /// lookup must match on an entry's value field.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId PerformUpdateType_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.PerformUpdateType_EnumValues); }
        }

        /// <summary>
        /// A monitoring mode integer read from a monitored item can be turned into its display name
        /// by indexing this array.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId MonitoringMode_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.MonitoringMode_EnumStrings); }
        }

        /// <summary>
        /// The data change trigger names; the same zero-based rule applies, so a trigger value of 0
        /// reads the first string.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DataChangeTrigger_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.DataChangeTrigger_EnumStrings); }
        }

        /// <summary>
        /// The deadband type names; the integer in a data change filter's deadband type field
        /// indexes this array.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId DeadbandType_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.DeadbandType_EnumStrings); }
        }

        /// <summary>
        /// An EnumValues target on a test enumeration. It is wrapped in the same way as the
        /// production types and needs no special handling.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId EnumeratedTestType_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.EnumeratedTestType_EnumValues); }
        }

        /// <summary>
        /// The redundancy support names, indexed by the integer a server reports for its redundancy
        /// mode.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId RedundancySupport_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.RedundancySupport_EnumStrings); }
        }

        /// <summary>
        /// The server state names. A State value read from server status indexes this array, so a
        /// value of 0 yields the first entry.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId ServerState_EnumStrings
        {
            // Like every getter here, it passes the stack field straight to the UANodeId
            // constructor with no lookup, validation or namespace mapping in between.
            get { return new UANodeId(Opc.Ua.VariableIds.ServerState_EnumStrings); }
        }

        /// <summary>
        /// The model change verb mask is a bit field, so its names come from EnumValues entries
        /// matched bit by bit, not from array positions.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId ModelChangeStructureVerbMask_EnumValues
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ModelChangeStructureVerbMask_EnumValues); }
        }

        /// <summary>
        /// The axis scale names, read with positional indexing.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), NotNull]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId AxisScaleEnumeration_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.AxisScaleEnumeration_EnumStrings); }
        }

        /// <summary>
        /// The exception deviation format names, indexed like the other EnumStrings tables.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId ExceptionDeviationFormat_EnumStrings
        {
            get { return new UANodeId(Opc.Ua.VariableIds.ExceptionDeviationFormat_EnumStrings); }
        }

        /// <summary>
        /// Unlike the enumeration ids above, this names the XML schema dictionary variable itself
        /// rather than a name table inside a data type.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId OpcUa_XmlSchema
        {
            // The dictionary id is wrapped in the same way as the enumeration ids, so callers
            // handle it with the same UANodeId code paths.
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_XmlSchema); }
        }

        /// <summary>
        /// The namespace URI property of the XML schema dictionary. It is a string that tells a
        /// client which XML namespace the dictionary's type descriptions use.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId OpcUa_XmlSchema_NamespaceUri
        {
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_XmlSchema_NamespaceUri); }
        }

        /// <summary>
        /// The dictionary entry that describes the Argument structure, which a client can read to
        /// learn that type's XML encoding.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"), CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"), CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"), NotNull]
        public static UANodeId OpcUa_XmlSchema_Argument
        {
            // The last member follows the same pattern as the rest: a fresh wrapper around the
            // stack field, with no side effects, so properties can be added or removed without
            // affecting each other.
            get { return new UANodeId(Opc.Ua.VariableIds.OpcUa_XmlSchema_Argument); }
        }
    }
}
