namespace BriviNex.EasyOpc.UA
{
    public static partial class UAVariableIds
    {
        /// <summary>
        /// CA2116 is suppressed because the getter calls into BriviNex.BaseLib.Contracts, and that
        /// rule flags APTCA methods calling other assemblies. SuppressMessageAttribute is
        /// conditional on the CODE_ANALYSIS symbol. It is kept in metadata only when that symbol is
        /// defined and has no runtime effect. The getter's result is unaffected by all six of these
        /// attributes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_AddReferencesItem { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The six rule IDs match the set on AddReferencesItem, only in a different order.
        /// Attribute order carries no meaning in C#, so reordering or sorting these lines changes
        /// neither analysis nor behavior.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_DeleteNodesItem { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// CA1707 is suppressed because the property name uses underscores to separate OpcUa,
        /// BinarySchema and the type name. Renaming the property to satisfy the rule would break
        /// every caller that refers to it by this name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_DeleteReferencesItem { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// CA1709 covers casing inside identifiers, such as the mixed-case OpcUa segment. The
        /// suppression only changes what the analyzer reports. The getter still calls the contract
        /// helper and returns default(UANodeId).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_EndpointConfiguration { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The only work besides the return is the contract call. Its result, if it has one, is
        /// discarded. Because default(UANodeId) is fixed for the type, every read of this property
        /// yields the same value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_SupportedProfile { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// JetBrains NotNull is an annotation for static analysis only and enforces nothing at
        /// runtime. It makes tools treat the returned UANodeId as non-null at call sites such as
        /// comparisons or member access.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_SoftwareCertificate { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// CA1704 flags words the analyzer's dictionary does not recognize within the identifier.
        /// It is suppressed for this member only, and the getter body is identical to the others.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_ContentFilterElement { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// CA1702 concerns how compound words are cased. Here ContentFilter is written as one cased
        /// compound, so the warning is silenced for this member rather than by renaming it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_ContentFilter { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// CA1726 reports terms in names that the analyzer would replace with preferred
        /// alternatives. Suppressing it keeps the name fixed as it appears to callers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_FilterOperand { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The contract call runs before the return and takes no arguments, so it cannot inspect
        /// the value being returned. Whatever it checks depends on the helper itself, not on this
        /// getter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_ElementOperand { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// There is no backing field. Each access runs the getter again, making the contract call
        /// anew rather than returning a cached value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_LiteralOperand { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The property is static on a static class, so callers read it as
        /// UAVariableIds.OpcUa_BinarySchema_AttributeOperand with no instance. Without a setter,
        /// nothing outside this getter can change what it returns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_AttributeOperand { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// Same shape as AttributeOperand above: the six suppressions, NotNull, then the contract
        /// call followed by default(UANodeId). The two differ only in name and attribute order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_SimpleAttributeOperand { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// A new identifier in this group needs this whole block copied: the six suppressions, the
        /// NotNull annotation, and the getter with its contract call. That way analysis treats it
        /// like its neighbors.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_HistoryEvent { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// As a get-only property rather than a const, its body runs at each access instead of
        /// being copied into callers at compile time. A change to the getter therefore reaches
        /// callers without recompiling them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_MonitoringFilter { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The type argument to EnsuresNotNullResult matches the property's return type. Changing
        /// the property type means changing this type argument as well, here and in every other
        /// getter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_EventFilter { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The return expression is default(UANodeId), which needs no input and cannot fail. Any
        /// exception raised on reading this property could come only from the contract call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_AggregateConfiguration { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// The property name is what callers bind to, so renaming it breaks source and binary
        /// compatibility. The suppressions name rules, not members, so a rename needs no edit to
        /// them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_HistoryEventFieldList { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// A SuppressMessage placed on a member covers only that member. That is why each getter in
        /// this class repeats the full set of six instead of inheriting them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_ScalarTestType { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// Like its neighbors, returns a single UANodeId. The getter has no parameters, so nothing
        /// in the name changes how the result is produced.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_ArrayTestType { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// Same attributes and body as ScalarTestType and ArrayTestType. The three differ only in
        /// name and in the order of their suppressions.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_CompositeTestType { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// Because of NotNull, analyzers will not warn when callers dereference BuildInfo without a
        /// null check. The attribute promises this, but the getter body does not itself test the
        /// value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_BuildInfo { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        /// <summary>
        /// Follows the same pattern: the contract call, then default(UANodeId), with no state read
        /// or written.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_RedundantServerDataType { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpcUa_BinarySchema_EndpointUrlListDataType { get { BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); } }
    }
}
#pragma warning restore 1591
