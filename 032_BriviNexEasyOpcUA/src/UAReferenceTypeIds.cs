/*
 * Exposes the standard OPC UA reference types from the OPC Foundation .NET stack's
 * Opc.Ua.ReferenceTypeIds as this library's own UANodeId values. Every property has the same
 * shape. Its getter first calls ContractUtils.EnsuresNotNullResult for UANodeId, then wraps the
 * matching stack NodeId in a new UANodeId. Nothing is cached and no state is shared between
 * properties, so no call order matters, and each read builds a separate object. The attribute
 * blocks above each property only silence code-analysis naming and security rules and tell
 * JetBrains tooling that the result is never null.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA;

/// <summary>
/// Being static, the class cannot be instantiated or inherited. Its members are get-only properties
/// rather than static readonly fields, so two reads of the same property return two distinct
/// UANodeId objects. Code that compares them with object.ReferenceEquals sees them as different and
/// must rely on whatever equality UANodeId itself provides.
/// </summary>
public static class UAReferenceTypeIds
{
    /// <summary>
    /// These SuppressMessage attributes give no MessageId, so each one covers every word its rule
    /// flags on this member; most later members name specific words instead.
    /// SuppressMessageAttribute is conditional on the CODE_ANALYSIS symbol, so none of these blocks
    /// change runtime behaviour.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId References
    {
        get
        {
            // EnsuresNotNullResult receives only the type parameter and no argument, so it cannot
            // inspect the object built on the next line. It comes first, ahead of the return, and
            // every getter in the class repeats this exact two-statement order.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // References is the abstract root of the OPC UA reference type hierarchy; every other
            // type in this class derives from it. Used as a browse filter with subtypes included,
            // it therefore matches any reference at all.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.References);
        }
    }

    /// <summary>
    /// Like every attribute block here, this one has no runtime effect. The MessageId values name
    /// the words the analyzer flagged for this member.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Non_h")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Non_h")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Nonh")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId NonHierarchicalReferences
    {
        get
        {
            // Same non-null contract call as in every other getter, placed before the value is
            // built.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // NonHierarchicalReferences is one of the two abstract branches directly under
            // References. Types such as HasTypeDefinition, HasModellingRule, GeneratesEvent and
            // the state-machine links below it do not form the browse tree.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.NonHierarchicalReferences);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Pre_h")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Preh")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Pre_h")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HierarchicalReferences
    {
        get
        {
            // Same contract call pattern; the result is still a fresh object per read.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HierarchicalReferences is the other abstract branch under References. Organizes,
            // HasChild and HasEventSource, together with their subtypes, descend from it, and the
            // address-space tree is built from these references.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HierarchicalReferences);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Child")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "HasC")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Child")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasChild
    {
        get
        {
            // Keeps the order used throughout the class: the contract call first, then
            // construction.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasChild is an abstract hierarchical type. Aggregates and HasSubtype derive from it,
            // so a filter on HasChild with subtypes included also matches HasComponent,
            // HasProperty and HasOrderedComponent.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasChild);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Parent")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Parent")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Organizes")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId Organizes
    {
        get
        {
            // Same guard-then-wrap sequence as the other getters.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // Organizes is a concrete hierarchical type used to arrange nodes into folders and
            // views without implying ownership, unlike the HasComponent and HasProperty branch
            // under Aggregates.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.Organizes);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Source")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasEventSource
    {
        get
        {
            // Same contract call; nothing about the result is checked here beyond what that call
            // declares.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasEventSource is a hierarchical type linking a node to nodes whose events it can
            // report. HasNotifier, exposed further down, is its subtype.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasEventSource);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Modelling")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Rule")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Modelling")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasModellingRule
    {
        get
        {
            // Same two-step getter body as elsewhere in the class.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasModellingRule is non-hierarchical. It points from an instance declaration in a
            // type definition to the modelling-rule object that governs whether instances must,
            // may or must not carry that node.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasModellingRule);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasEncoding
    {
        get
        {
            // Contract call first, as in every getter here.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasEncoding is non-hierarchical and links a DataType node to the DataTypeEncoding
            // objects that describe how its values are serialized.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasEncoding);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Description")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasDescription
    {
        get
        {
            // Same guard-then-wrap order.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasDescription is non-hierarchical. It points from a DataTypeEncoding node to the
            // node describing that encoding's structure, so it is normally reached after following
            // HasEncoding.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasDescription);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Type")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Definition")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Definition")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasTypeDefinition
    {
        get
        {
            // Same contract call; the returned wrapper is built anew on each read.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasTypeDefinition is non-hierarchical and links an Object or Variable to its
            // ObjectType or VariableType. Browse code usually reads it to find out what kind of
            // node an instance is.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasTypeDefinition);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Generates")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId GeneratesEvent
    {
        get
        {
            // Same two-statement getter pattern.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // GeneratesEvent is non-hierarchical and points from a type or method node to an event
            // type it may raise. AlwaysGeneratesEvent, below, is its subtype.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.GeneratesEvent);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Event")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Generates")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId AlwaysGeneratesEvent
    {
        get
        {
            // Identical getter body to the others.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // AlwaysGeneratesEvent is a subtype of GeneratesEvent, so a filter on GeneratesEvent
            // with subtypes included also matches it.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.AlwaysGeneratesEvent);
        }
    }
    
    /// <summary>
    /// Unlike most blocks, this one suppresses only three naming rules plus the security rule,
    /// naming words such as Historical and Aggregates.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Historical")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Aggregates")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Historical")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId Aggregates
    {
        get
        {
            // Same contract call before construction.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // Aggregates is abstract and derives from HasChild. HasComponent and HasProperty
            // derive from it, so filtering on Aggregates with subtypes covers both the components
            // and the properties of a node.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.Aggregates);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Subtype")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Subtype")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasSubtype
    {
        get
        {
            // Same guard-then-wrap getter.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasSubtype is a hierarchical type under HasChild. It links a supertype to each of
            // its subtypes, which is how the reference type tree above, from References downwards,
            // is itself stored in the address space.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasSubtype);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Property")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Property")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Property")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasProperty
    {
        get
        {
            // Same contract-first ordering.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasProperty derives from Aggregates and links a node to its property variables.
            // Browsing with only this type returns properties but leaves out components.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasProperty);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasComponent
    {
        get
        {
            // Same two-step body as the others.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasComponent derives from Aggregates and links a node to the objects, variables or
            // methods it is built from. HasOrderedComponent, below, is its subtype.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasComponent);
        }
    }
    
    /// <summary>
    /// The suppression for CA1709 with MessageId Notifier appears twice in this block; the
    /// attribute allows multiple uses, so both compile.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Notifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Notifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Notifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Notifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasNotifier
    {
        get
        {
            // Same contract call pattern.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasNotifier is a subtype of HasEventSource and links a notifier node to another
            // notifier whose events it aggregates.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasNotifier);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ordered")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ordered")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Component")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasOrderedComponent
    {
        get
        {
            // Same guard-then-wrap ordering.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasOrderedComponent is a subtype of HasComponent for components whose order matters.
            // A filter on HasComponent with subtypes included also returns these references.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasOrderedComponent);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "From_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "State_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "From")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "From_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId FromState
    {
        get
        {
            // Identical getter body to the rest of the class.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // FromState is non-hierarchical and points from a transition node to the state it
            // leaves. ToState, below, is the matching link to the state it enters.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.FromState);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "To_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "State_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "To")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "To_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "To_s")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId ToState
    {
        get
        {
            // Same contract-first sequence.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // ToState is non-hierarchical and points from a transition node to its target state.
            // Together with FromState, it fully describes the endpoints of a transition.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.ToState);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Effect")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Effect")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Effect")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasCause
    {
        get
        {
            // Same two-step getter.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasCause is non-hierarchical and links a transition to what causes it, such as a
            // method. HasEffect, below, links the same transition to what it produces.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasCause);
        }
    }

    /// <summary>
    /// As for References, no MessageId is given here, so each suppression covers every word its
    /// rule flags on this member.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasEffect
    {
        get
        {
            // Same contract call before building the result.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasEffect is non-hierarchical and links a transition to an effect of firing it, such
            // as an event type.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasEffect);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "StateMachine")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasSubStateMachine
    {
        get
        {
            // Same guard-then-wrap body.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasSubStateMachine is non-hierarchical and links a state to a state machine nested
            // within it.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasSubStateMachine);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Historical")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1701:ResourceLineSpellingContainsTooManyCompoundWords", MessageId = "HistoricalCon")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Historical")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Configuration")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Historical")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasHistoricalConfiguration
    {
        get
        {
            // Same contract-first ordering as every other getter.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasHistoricalConfiguration links a node to the object that configures how its
            // history is collected and stored.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasHistoricalConfiguration);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1701:ResourceLineSpellingContainsTooManyCompoundWords", MessageId = "HasTrueSubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasTrueSubState
    {
        get
        {
            // Same two-statement getter.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasTrueSubState is non-hierarchical and links a two-state node to a sub-state that
            // applies while its state is true. HasFalseSubState, below, covers the false case.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasTrueSubState);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1701:ResourceLineSpellingContainsTooManyCompoundWords", MessageId = "HasFalseSubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "SubState")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasFalseSubState
    {
        get
        {
            // Identical getter body.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasFalseSubState is non-hierarchical and links a two-state node to a sub-state that
            // applies while its state is false.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasFalseSubState);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Condition")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Condition")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Methods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Has")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Just a constant.")]
    [JetBrains.Annotations.NotNull]
    public static UANodeId HasCondition
    {
        get
        {
            // Same contract call; the class ends with the same pattern it starts with.
            BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
            // HasCondition is non-hierarchical and links a source node, or its type, to a
            // condition associated with it.
            return new UANodeId(Opc.Ua.ReferenceTypeIds.HasCondition);
        }
    }
}
