/*
 * Publishes fixed OPC UA node identifiers as static read-only properties of the partial class
 * UAVariableIds. Each property's getter calls ContractUtils.EnsuresNotNullResult and then returns
 * a newly constructed UANodeId, built from a numeric literal and 0. No field is stored and no
 * state is shared between the properties, so every read builds its own value and one caller never
 * sees another caller's instance. The 24 properties in this file can be read in any order, any
 * number of times. The code-analysis suppressions on each property only silence naming and
 * security rules that the underscore-separated names would otherwise trigger.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

// ReSharper disable InconsistentNaming
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    // ReSharper disable once PartialTypeWithSinglePart
    /// <summary>
    /// Contains constants with identifiers of OPC UA variables from namespace 0.
    /// </summary>
    public static partial class UAVariableIds
    {
        /// <summary>
        /// The first literal, 3073, is all that separates this identifier from the others here. All
        /// 24 getters in this file pass distinct first values and the same second value, 0. A
        /// property copied from another without changing its literal would therefore alias a
        /// different node and still compile. The SuppressMessage entries matter only to
        /// code-analysis builds, where they keep rules such as CA1707 from flagging the name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Enum", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_EnumValueType
        {
            // The value is computed on every access instead of being cached in a static field.
            // This getter reads no static state, so there is no initialization order to respect
            // between this class and code that reads it early during startup.
            get
            {
                // The contract call comes first and takes no argument. The value it speaks about
                // is the result of the new expression on the next line, which C# never makes null.
                // That matches the JetBrains [NotNull] annotation, which tells analyzers that
                // callers need no null check.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Example: reading OpcUa_XmlSchema_EnumValueType twice runs this line twice and
                // yields two separate UANodeId values, each built from 3073 and 0. Code comparing
                // them must rely on whatever equality UANodeId provides, not on being handed the
                // same instance.
                return new UANodeId(3073, 0);
            }
        }

        /// <summary>
        /// This property carries three CA1726 entries, for Data, Time and Zone. A SuppressMessage
        /// attribute names a single MessageId, so each word needs its own attribute. Adding a
        /// property whose name contains another flagged word means adding one more entry of this
        /// kind.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Data", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Time", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Zone", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_TimeZoneDataType
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 8912 and 0 on each read. No other getter in this file uses 8912, so
                // this value alone identifies the node among these properties.
                return new UANodeId(8912, 0);
            }
        }

        /// <summary>
        /// The naming suppressions here follow the same pattern as the properties above, with a
        /// single CA1726 entry scoped to the word Application. CA1702 and CA1709 are both scoped to
        /// the XMLSchema fragment of the name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Application", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_ApplicationDescription
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a fresh UANodeId from 5061 and 0. Since nothing is cached, changing this
                // literal takes effect for every later read with no reset step.
                return new UANodeId(5061, 0);
            }
        }

        /// <summary>
        /// The single CA1726 entry is scoped to User. Like every property in this file, the name
        /// keeps its underscores, which CA1707 would otherwise report.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "User", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_UserTokenPolicy
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 8981 and 0. The constructor call matches all the other getters here
                // in shape, differing only in its first argument.
                return new UANodeId(8981, 0);
            }
        }

        /// <summary>
        /// Suppressions match the UserTokenPolicy property except for the CA1726 word, here
        /// Endpoint. The same word appears again in the CA1726 entries of
        /// OpcUa_XmlSchema_EndpointConfiguration further down.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Endpoint", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_EndpointDescription
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 9458 and 0. The EndpointConfiguration property below
                // uses 12901, so the two Endpoint-named properties resolve to different
                // identifiers.
                return new UANodeId(9458, 0);
            }
        }

        /// <summary>
        /// Unlike most properties here, the CA1704 entry carries a MessageId, Registered. That
        /// narrows the spelling suppression to that one word instead of leaving it open for the
        /// whole member name. The CA1726 entry is scoped to Server.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Registered", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Server", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_RegisteredServer
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 12883 and 0 on every access. Two reads give equal inputs but separate
                // constructions.
                return new UANodeId(12883, 0);
            }
        }

        /// <summary>
        /// Two CA1726 entries, Certificate and Software, cover this name. The SoftwareCertificate
        /// property further down shares the name suffix but returns a different identifier, so the
        /// two are not interchangeable.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Certificate", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Software", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_SignedSoftwareCertificate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 8605 and 0. Compare 5033 in OpcUa_XmlSchema_SoftwareCertificate: a
                // shared suffix in the names does not mean shared values.
                return new UANodeId(8605, 0);
            }
        }

        /// <summary>
        /// Three CA1726 entries, Anonymous, Identity and Token, each sit on their own attribute.
        /// The CA1704 entry has no MessageId and so is not scoped to a single word.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Anonymous", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Identity", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Token", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_UserIdentityToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 12910 and 0. The four IdentityToken properties that
                // follow use 12967, 12973, 12976 and 12982, all distinct from this one.
                return new UANodeId(12910, 0);
            }
        }

        /// <summary>
        /// Here CA1704 is scoped to Anonymous, while CA1726 covers Identity and Token. Each scoped
        /// entry only silences the rule for the word it names.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Anonymous", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Identity", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Token", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_AnonymousIdentityToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 12967 and 0. A caller that stores the result keeps its own value;
                // later reads build new ones.
                return new UANodeId(12967, 0);
            }
        }

        /// <summary>
        /// CA1704 is scoped to User, and the Identity and Token entries repeat those of the
        /// neighbouring token properties. Keeping them in step matters only for code-analysis runs.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "User", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Identity", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Token", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_UserNameIdentityToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a fresh UANodeId from 12973 and 0, following the same
                // contract-then-construct order as every getter in this file.
                return new UANodeId(12973, 0);
            }
        }

        /// <summary>
        /// CA1704 is scoped to Identity, and one CA1726 entry names X509, the segment of this
        /// property name that contains digits. Renaming the property would need these MessageId
        /// values updated so the suppressions keep matching.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Identity", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Token", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "X509", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_X509IdentityToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 12976 and 0. The contract call above runs before construction, as in
                // each of the other getters.
                return new UANodeId(12976, 0);
            }
        }

        /// <summary>
        /// Three CA1726 entries cover Identity, Issued and Token. This is the last of the
        /// IdentityToken-named properties in this file.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Identity", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Issued", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Token", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_IssuedIdentityToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 12982 and 0, the highest first value among the
                // IdentityToken-named properties here.
                return new UANodeId(12982, 0);
            }
        }

        /// <summary>
        /// This property and the next three share the CA1726 word Item, each adding its own verb
        /// and noun: Add or Delete, and Nodes or References. The four values run 14013, 14034,
        /// 14044 and 14050 in declaration order.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Add", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Item", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Nodes", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_AddNodesItem
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 14013 and 0 on each read. No static state is touched, so concurrent
                // reads do not contend on anything in this class.
                return new UANodeId(14013, 0);
            }
        }

        /// <summary>
        /// Differs from OpcUa_XmlSchema_AddNodesItem only in the CA1726 word References and in the
        /// literal passed below.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Add", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Item", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "References", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_AddReferencesItem
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a fresh UANodeId from 14034 and 0.
                return new UANodeId(14034, 0);
            }
        }

        /// <summary>
        /// Mirrors the AddNodesItem property, with Delete in place of Add among the CA1726 entries.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Delete", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Item", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Nodes", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_DeleteNodesItem
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 14044 and 0. Each access goes through the contract call first, then
                // constructs the value.
                return new UANodeId(14044, 0);
            }
        }

        /// <summary>
        /// Last of the four Item-named properties. Its CA1726 words are Delete, Item and
        /// References.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Delete", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Item", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "References", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_DeleteReferencesItem
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 14050 and 0.
                return new UANodeId(14050, 0);
            }
        }

        /// <summary>
        /// This property is declared after the Item properties but carries a smaller value. Nothing
        /// in this file depends on declaration order matching numeric order, so members can be
        /// placed anywhere in the class.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Configuration", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Endpoint", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_EndpointConfiguration
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 12901 and 0. That value falls between those of RegisteredServer and
                // UserIdentityToken, yet it is declared well after both.
                return new UANodeId(12901, 0);
            }
        }

        /// <summary>
        /// Only one CA1726 entry, scoped to Profile, appears here. CA1704 has no MessageId, so it
        /// covers the whole name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Profile", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_SupportedProfile
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a fresh UANodeId from 7594 and 0.
                return new UANodeId(7594, 0);
            }
        }

        /// <summary>
        /// The CA1726 entry is scoped to Certificate. Unlike SignedSoftwareCertificate, this
        /// property has no Software entry.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Certificate", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_SoftwareCertificate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 5033 and 0. This differs from the 8605 used by
                // OpcUa_XmlSchema_SignedSoftwareCertificate.
                return new UANodeId(5033, 0);
            }
        }

        /// <summary>
        /// This property and the four after it declare values that rise with declaration order:
        /// 19018, 19023, 19043, 19055 and 19067. The single CA1726 entry here is scoped to Element.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Element", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_ContentFilterElement
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 19018 and 0 on every access.
                return new UANodeId(19018, 0);
            }
        }

        /// <summary>
        /// The CA1726 entry is scoped to Filter. The element property above carries Element
        /// instead, although both names begin with ContentFilter.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Filter", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_ContentFilter
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 19023 and 0. This value is five above the ContentFilterElement value,
                // and nothing here derives one from the other.
                return new UANodeId(19023, 0);
            }
        }

        /// <summary>
        /// CA1726 is scoped to Filter and Operand, one attribute each. The two following properties
        /// reuse the Operand entry.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Filter", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Operand", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_FilterOperand
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a fresh UANodeId from 19043 and 0.
                return new UANodeId(19043, 0);
            }
        }

        /// <summary>
        /// CA1726 covers Element and Operand. Element is also the only CA1726 word on the
        /// ContentFilterElement property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Element", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Operand", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_ElementOperand
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Built from 19055 and 0, following the same contract-first order as the other
                // getters.
                return new UANodeId(19055, 0);
            }
        }

        /// <summary>
        /// Last property in this file. CA1726 is scoped to Literal and Operand, and the remaining
        /// entries match those of the other XmlSchema-named properties.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "OPC UA uses underscores in naming though FxCop rule disagrees")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XMLSchema", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Literal", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Operand", Justification = "as defined by UA Specification")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Reviewed.")]
        [NotNull]
        public static UANodeId OpcUa_XmlSchema_LiteralOperand
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Returns a new UANodeId from 19067 and 0, the largest first value passed by any
                // getter in this file.
                return new UANodeId(19067, 0);
            }
        }
    }
}
