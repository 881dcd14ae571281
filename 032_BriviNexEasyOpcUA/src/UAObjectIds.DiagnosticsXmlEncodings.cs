/*
 * Exposes standard OPC UA encoding node identifiers as read-only static properties of UAObjectIds.
 * Sixteen cover the default XML encoding of diagnostic, model-change, range, engineering-unit,
 * complex-number, axis, program-diagnostic and annotation structures. Eight cover the default
 * binary encoding of the node-class structures. Each getter takes the matching numeric constant
 * from the OPC UA stack's Opc.Ua.Constants class and wraps it in a freshly constructed UANodeId,
 * so no state is shared between properties or between reads, and no call order matters. Property
 * names copy the stack's constant names exactly, which is why each member carries the same block
 * of naming-rule suppressions.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    public static partial class UAObjectIds
    {
        /// <summary>
        /// The six SuppressMessage attributes only silence static code-analysis rules and change
        /// nothing at run time. CA1707 is needed because the underscores mirror
        /// Opc.Ua.Constants.ServerStatusDataType_Encoding_DefaultXml, and CA1709 and CA1704 cover
        /// the XML and Xml spellings in the suffix. [NotNull] lets JetBrains analysis treat the
        /// value as never null at call sites. [PublicAPI] keeps the property from being flagged as
        /// unused when nothing inside the assembly reads it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ServerStatusDataType_Encoding_DefaultXml
        {
            // The contract call comes before the return, so the non-null postcondition is stated
            // ahead of any work. The constructor then receives the stack's ServerStatusDataType
            // XML encoding constant. A new UANodeId is built on every read, so ReferenceEquals
            // between two reads is false, and changing one returned object cannot affect a later
            // read.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ServerStatusDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Carries the same suppression set as the other XML members. Renaming this property to
        /// drop the underscores would break its one-to-one match with the stack constant
        /// SessionDiagnosticsDataType_Encoding_DefaultXml, which is the only reason the naming
        /// suppressions are needed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId SessionDiagnosticsDataType_Encoding_DefaultXml
        {
            // Wraps the session diagnostics XML encoding constant. Nothing is cached, so each read
            // costs one constructor call, and the result depends only on the constant, never on
            // any field of this class.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.SessionDiagnosticsDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The MessageId values "XML" and "Xml" narrow CA1709 and CA1704 to that one word of the
        /// name. Any other casing or spelling finding in
        /// SessionSecurityDiagnosticsDataType_Encoding_DefaultXml would still be reported.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId SessionSecurityDiagnosticsDataType_Encoding_DefaultXml
        {
            // Passes the session security diagnostics XML encoding constant. Keep the constant and
            // the property name in step: a mismatched pair still compiles and would quietly hand
            // callers the identifier of a different encoding.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.SessionSecurityDiagnosticsDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The annotations and suppressions match the neighbouring XML members. Only the property
        /// name and the constant in its getter distinguish
        /// ServiceCounterDataType_Encoding_DefaultXml from them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ServiceCounterDataType_Encoding_DefaultXml
        {
            // Builds the identifier from the service counter XML encoding constant. Because the
            // property has no setter and recomputes its value on each read, callers cannot replace
            // what later readers receive.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ServiceCounterDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// CA1726 (preferred terms) and CA1702 (compound-word casing) are suppressed for the whole
        /// name rather than one word. The name StatusResult_Encoding_DefaultXml is kept exactly as
        /// the stack spells it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId StatusResult_Encoding_DefaultXml
        {
            // Wraps the StatusResult XML encoding constant in a fresh UANodeId. The contract call
            // before the return states the same non-null guarantee that [NotNull] declares to
            // static analysis.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.StatusResult_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Same attribute block as every XML member. A new XML-encoding property added here should
        /// copy it unchanged, including the "XML" and "Xml" MessageId values, so the build raises
        /// no new analysis warnings.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId SubscriptionDiagnosticsDataType_Encoding_DefaultXml
        {
            // Returns a new identifier for the subscription diagnostics XML encoding on each read.
            // Code that stores the result and compares later reads by reference will never see a
            // match.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.SubscriptionDiagnosticsDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Naming suppressions let ModelChangeStructureDataType_Encoding_DefaultXml keep the
        /// stack's underscore-separated form. The CA2116 suppression covers the call into the
        /// stack's code from this assembly.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ModelChangeStructureDataType_Encoding_DefaultXml
        {
            // Passes the model change structure XML encoding constant. The value is fixed by the
            // constant, so every read yields an equal identifier even though each is a separate
            // object.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ModelChangeStructureDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Attributes are identical to the other XML members. The name
        /// SemanticChangeStructureDataType_Encoding_DefaultXml pairs with the constant of the same
        /// name in Opc.Ua.Constants.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId SemanticChangeStructureDataType_Encoding_DefaultXml
        {
            // Wraps the semantic change structure XML encoding constant. As with every getter
            // here, the contract statement is the first thing executed, and the only work after it
            // is the constructor call.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.SemanticChangeStructureDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Range_Encoding_DefaultXml is a short name, yet it still needs CA1707 for its
        /// underscores. The rest of the suppression block is kept identical so all members stay
        /// uniform.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId Range_Encoding_DefaultXml
        {
            // Builds the identifier for the Range structure's XML encoding. A caller that needs
            // the binary encoding of Range will not find it in this group, which holds only XML
            // encodings for these structures.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.Range_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The "EU" prefix in EUInformation_Encoding_DefaultXml is covered by the name-wide CA1709
        /// and CA1704 suppressions together with the XML-specific ones. The name matches the stack
        /// constant exactly.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId EUInformation_Encoding_DefaultXml
        {
            // Passes the EUInformation XML encoding constant. Each read allocates a new UANodeId,
            // so reading this in a tight loop creates one object per iteration.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.EUInformation_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Suppressions and annotations match the other XML members.
        /// ComplexNumberType_Encoding_DefaultXml keeps the stack's naming so the pairing with its
        /// constant can be checked by eye.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ComplexNumberType_Encoding_DefaultXml
        {
            // Wraps the single-precision complex number XML encoding constant. The
            // double-precision variant has its own property next, and the two must not be swapped,
            // since both are plain numeric constants of the same type.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ComplexNumberType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// The attribute block is repeated verbatim. DoubleComplexNumberType_Encoding_DefaultXml
        /// differs from the previous property only by its Double prefix, both here and in the
        /// constant it reads.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId DoubleComplexNumberType_Encoding_DefaultXml
        {
            // Builds the identifier from the double complex number XML encoding constant. The
            // result is independent of any other property and of the order in which they are read.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.DoubleComplexNumberType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Naming and analysis suppressions match the rest of the XML group.
        /// AxisInformation_Encoding_DefaultXml mirrors its stack constant name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId AxisInformation_Encoding_DefaultXml
        {
            // Wraps the AxisInformation XML encoding constant in a new UANodeId. The non-null
            // contract holds because a constructor call never yields null in C#.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.AxisInformation_Encoding_DefaultXml); }
        }

        /// <summary>
        /// XVType_Encoding_DefaultXml needs the same suppressions as longer names. The short XV
        /// prefix is left as the stack spells it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId XVType_Encoding_DefaultXml
        {
            // Passes the XVType XML encoding constant. As with the other getters, there is no lazy
            // field or lock, so concurrent reads from several threads each build their own object
            // without sharing state.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.XVType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Suppressions match the other XML members. ProgramDiagnosticDataType_Encoding_DefaultXml
        /// follows the stack's constant name, including the singular Diagnostic.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ProgramDiagnosticDataType_Encoding_DefaultXml
        {
            // Builds the identifier from the program diagnostic XML encoding constant. A typo in
            // the constant name here would fail compilation, whereas picking the wrong existing
            // constant would not.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ProgramDiagnosticDataType_Encoding_DefaultXml); }
        }

        /// <summary>
        /// Annotation_Encoding_DefaultXml is the last XML-encoding member. Its attribute block is
        /// the same as the fifteen before it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "XML", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Xml", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId Annotation_Encoding_DefaultXml
        {
            // Wraps the Annotation XML encoding constant. The properties that follow switch to
            // binary encodings of node-class structures.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.Annotation_Encoding_DefaultXml); }
        }

        /// <summary>
        /// From here on, the suppression block changes. CA1709 is narrowed with MessageId
        /// "Encoding" instead of "XML", and CA1704 has no MessageId, so spelling findings anywhere
        /// in Node_Encoding_DefaultBinary are silenced.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId Node_Encoding_DefaultBinary
        {
            // Passes the Node default binary encoding constant. Apart from that constant, the
            // getter follows the same pattern as the XML members: contract call first, then a
            // newly constructed UANodeId.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.Node_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Uses the binary-member suppression set. Copy this block, not the XML one, when adding
        /// another DefaultBinary property so the analysis results stay as they are.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId InstanceNode_Encoding_DefaultBinary
        {
            // Wraps the InstanceNode binary encoding constant. Nothing links this value to the
            // Node or TypeNode properties at run time; each is read from its own constant.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.InstanceNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Suppressions match the other binary members. TypeNode_Encoding_DefaultBinary keeps the
        /// stack constant's name unchanged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId TypeNode_Encoding_DefaultBinary
        {
            // Builds the identifier for the TypeNode binary encoding. Every read returns a
            // distinct object holding the same constant-derived value.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.TypeNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Same binary-member attribute block. ObjectNode_Encoding_DefaultBinary pairs with the
        /// constant of the same name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ObjectNode_Encoding_DefaultBinary
        {
            // Passes the ObjectNode binary encoding constant. It is distinct from the
            // ObjectTypeNode property that follows, and the two names differ only by the word
            // Type.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ObjectNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Attributes match the other binary members. ObjectTypeNode_Encoding_DefaultBinary mirrors
        /// the stack's naming.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ObjectTypeNode_Encoding_DefaultBinary
        {
            // Wraps the ObjectTypeNode binary encoding constant in a new UANodeId on each read,
            // with the non-null contract stated first.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ObjectTypeNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Binary-member suppression set. VariableNode_Encoding_DefaultBinary keeps the stack's
        /// underscores and casing.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId VariableNode_Encoding_DefaultBinary
        {
            // Builds the identifier from the VariableNode binary encoding constant. Its value is
            // fixed by the stack constant and does not vary with any state of this class.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.VariableNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// Attributes are the same as the other binary members.
        /// VariableTypeNode_Encoding_DefaultBinary differs from the previous name only by Type.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId VariableTypeNode_Encoding_DefaultBinary
        {
            // Passes the VariableTypeNode binary encoding constant. Callers should not confuse it
            // with VariableNode_Encoding_DefaultBinary, because both return the same type and
            // nothing catches a swap at compile time.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.VariableTypeNode_Encoding_DefaultBinary); }
        }

        /// <summary>
        /// The last binary-encoding member, carrying the same narrowed CA1709 and name-wide CA1704
        /// suppressions as the seven binary members before it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "It's OK.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Justification = "Intentional.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms", Justification = "Intentional.")]
        [NotNull, PublicAPI]
        public static UANodeId ReferenceTypeNode_Encoding_DefaultBinary
        {
            // Wraps the ReferenceTypeNode binary encoding constant in a fresh UANodeId, with the
            // same contract-then-construct pattern every getter here follows.
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return new UANodeId(Opc.Ua.Constants.ReferenceTypeNode_Encoding_DefaultBinary); }
        }
    }
}
