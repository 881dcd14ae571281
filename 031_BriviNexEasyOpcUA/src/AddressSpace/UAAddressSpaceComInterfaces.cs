/*
 * Declares the COM-visible interfaces through which COM and scripting clients work with OPC-UA
 * node identifiers, sets of node identifiers, and namespace-qualified names. Each interface
 * carries a fixed Guid, so its interface ID stays the same from build to build. The node-ID and
 * qualified-name interfaces restate the System.Object members and mark DisplayString as dispatch
 * ID 0, so a late-bound caller that uses the object itself gets that string. The set interface
 * takes every element and every other-set argument as object. This matches the AllowWiderInputs
 * flag on its InterfaceKind attribute.
 */
namespace BriviNex.EasyOpc.UA.AddressSpace {

    #region Interface _UANodeId

    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("888C25BD-F172-47AC-81C6-4451F084C995")]
    [System.Runtime.InteropServices.ComVisible(true)]

    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Read)]
    [System.ComponentModel.Description("Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
    public interface _UANodeId {
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType are restated from System.Object so that COM
        /// clients, which see only this interface's members, can call them. The implementing class
        /// satisfies these declarations with its inherited or overridden Object methods and needs
        /// no extra code for them.
        /// </summary>
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();
        /// <summary>
        /// Equals is annotated to accept null, so a COM caller may pass an empty variant here.
        /// Match, further down, does not accept null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals(
            [JetBrains.Annotations.CanBeNullAttribute] object obj);
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// CA1716 is suppressed because GetType is a keyword in some .NET languages. CA1024 is
        /// suppressed because the method must keep the Object signature rather than become a
        /// property.
        /// </summary>
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Type GetType();

        /// <summary>
        /// Dispatch ID 0 makes DisplayString the default member. A late-bound client that prints or
        /// assigns the object without naming a member reads this property. It has no setter, and
        /// per its annotation it may return null.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }
        /// <summary>
        /// The getter is annotated never to return null while the setter accepts null, so an
        /// implementation must turn a null assignment into some non-null text. The same pairing
        /// recurs on every other string property of this interface.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        string ExpandedText { [System.ComponentModel.Description("Expanded text of the node Id (also contains the namespace URI).")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// The VBScript-compatibility rule is suppressed here because the property is typed
        /// System.Guid. GuidIdentifierString is the string-typed member next to it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        System.Guid GuidIdentifier { [System.ComponentModel.Description("GUID identifier value (Globally Unique Identifier).")] get; set; }
        [JetBrains.Annotations.NotNullAttribute]
        string GuidIdentifierString { [System.ComponentModel.Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// Typed object, so a single property can carry whichever identifier kind the node ID
        /// holds. The getter may return null, which the description relates to a node ID with no
        /// identifier.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        object Identifier { [System.ComponentModel.Description("Identifier value, either numeric, string, GUID, or opaque, or none.")] get; set; }
        /// <summary>
        /// No setter: whether the node ID is null can only be read through this interface, not
        /// assigned.
        /// </summary>
        bool IsNull { [System.ComponentModel.Description("Determines whether the node Id is null.")] get; }
        /// <summary>
        /// In OPC-UA a namespace index points into a particular server's namespace table, so the
        /// same index can name different namespaces on different servers. A namespace URI string
        /// does not have this dependency.
        /// </summary>
        int NamespaceIndex { [System.ComponentModel.Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")] get; set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string NamespaceUriString { [System.ComponentModel.Description("Namespace URI string. Determines the namespace of the node Id.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        UANodeIdType NodeIdType { [System.ComponentModel.Description("Selects the type of the node Id.")] get; set; }
        /// <summary>
        /// The standard defines numeric identifiers as unsigned 32-bit values. This member is a
        /// signed int, so the values it can carry run from -2147483648 to 2147483647.
        /// </summary>
        int NumericIdentifier { [System.ComponentModel.Description("Numeric identifier value, expressed as signed integer.")] get; set; }
        /// <summary>
        /// Returned as object[] rather than byte[], which gives automation clients an array of
        /// variants. The InvalidValue attribute records that assigning null is expected to throw
        /// ArgumentNullException. The setter is marked not VB6-compatible and SetOpaqueIdentifier
        /// is marked not VBScript-compatible, so each of those client kinds has one write path.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        object[] OpaqueIdentifier { [System.ComponentModel.Description("Opaque identifier value (in namespace specific format).")] get; [BriviNex.BaseLib.Annotations.VB6Compatible(false)] set; }
        [JetBrains.Annotations.NotNullAttribute]
        string StandardName { [System.ComponentModel.Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        string StringIdentifier { [System.ComponentModel.Description("String identifier value.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }

        /// <summary>
        /// Unlike ToString and DisplayString, which may return null, Format is annotated never to
        /// return null. Its defaultNamespaceUriString argument may be null.
        /// </summary>
        [System.ComponentModel.Description("Formats the qualified name object into a string.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [JetBrains.Annotations.NotNullAttribute]
        string Format(
            [JetBrains.Annotations.CanBeNullAttribute] string defaultNamespaceUriString);

        /// <summary>
        /// Match takes a non-null object rather than a node-ID type, so COM callers can pass any
        /// variant. It is a separate member from Equals, which accepts null.
        /// </summary>
        [System.ComponentModel.Description("Determines whether the node Id matches another node Id.")]
        bool Match(
            [JetBrains.Annotations.NotNullAttribute] object other);

        /// <summary>
        /// The array is passed by ref, which CA1045 flags and which is suppressed here. Passing it
        /// this way lets it cross COM as a by-reference byte SAFEARRAY, the form in which VB6
        /// passes arrays to procedures. The argument must not be null.
        /// </summary>
        [System.ComponentModel.Description("Sets the opaque identifier value (in namespace specific format).")]
        [BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
        void SetOpaqueIdentifier([JetBrains.Annotations.NotNullAttribute] ref byte[] opaqueIdentifier);

    }

    #endregion

    #region Interface _UANodeIdSet

    /// <summary>
    /// The Set attribute names UANodeId as the element type, yet every member below takes object.
    /// AllowWiderInputs on InterfaceKind records that inputs wider than the element type are part
    /// of the contract. The Guid and member order are fixed in the same way as for the node-ID
    /// interface.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("6AAF2015-1F72-43F4-A301-7590BF3FA4A1")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.Set(typeof(UANodeId))]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Set, AllowWiderInputs = true)]
    [System.ComponentModel.Description("Represents a set of OPC-UA node IDs.")]
    public interface _UANodeIdSet {
        int Count { [System.ComponentModel.Description("Gets the number of elements that are contained in a set.")] get; }
        /// <summary>
        /// The members follow the shape of ISet&lt;T&gt;. Add returns bool. The four With methods
        /// return void and change the current set. The subset, superset, Overlaps and SetEquals
        /// members return bool.
        /// </summary>
        [System.ComponentModel.Description("Adds the specified element to a set.")]
        bool Add(
            [JetBrains.Annotations.NotNullAttribute] object item);
        /// <summary>
        /// A non-generic IEnumerator is exported to COM as IEnumVARIANT. This lets automation
        /// clients loop over the set with For Each.
        /// </summary>
        [System.ComponentModel.Description("Returns an enumerator that iterates through a set.")]
        [JetBrains.Annotations.NotNullAttribute]
        System.Collections.IEnumerator GetEnumerator();
        [System.ComponentModel.Description("Removes all elements from a set.")]
        void Clear();
        [System.ComponentModel.Description("Determines whether a set contains the specified element.")]
        bool Contains(
            [JetBrains.Annotations.NotNullAttribute] object item);
        [System.ComponentModel.Description("Removes the specified element from a set.")]
        bool Remove(
            [JetBrains.Annotations.NotNullAttribute] object item);

        /// <summary>
        /// Worked example with this = {A, B} and other = {B, C}, using the set meanings the
        /// descriptions give. UnionWith yields {A, B, C}. IntersectWith yields {B}. ExceptWith
        /// yields {A}. SymmetricExceptWith yields {A, C}. Each call replaces the current contents,
        /// so copy the set first if the original is still needed.
        /// </summary>
        [System.ComponentModel.Description("Modifies the current set to contain all elements that are present in itself, the specified set, or both.")]
        void UnionWith(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Modifies the current set to contain only elements that are present in that object and in the specified set.")]
        void IntersectWith(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Removes all elements in the specified set from the current set.")]
        void ExceptWith(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Modifies the current set to contain only elements that are present either in that set or in the specified set, but not both.")]
        void SymmetricExceptWith(
            [JetBrains.Annotations.NotNullAttribute] object other);

        /// <summary>
        /// Worked example with this = {A, B} and other = {A, B, C}. IsSubsetOf and IsProperSubsetOf
        /// are true. IsSupersetOf and IsProperSupersetOf are false. Overlaps is true and SetEquals
        /// is false. If other is also {A, B}, both proper tests turn false and SetEquals turns
        /// true.
        /// </summary>
        [System.ComponentModel.Description("Determines whether a set is a subset of the specified set.")]
        bool IsSubsetOf(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Determines whether a set is a superset of the specified set.")]
        bool IsSupersetOf(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Determines whether a set is a proper superset of the specified set.")]
        bool IsProperSupersetOf(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Determines whether a set is a proper subset of the specified set.")]
        bool IsProperSubsetOf(
            [JetBrains.Annotations.NotNullAttribute] object other);

        [System.ComponentModel.Description("Determines whether the current set and a specified set share common elements.")]
        bool Overlaps(
            [JetBrains.Annotations.NotNullAttribute] object other);
        [System.ComponentModel.Description("Determines whether a set and the specified set contain the same elements.")]
        bool SetEquals(
            [JetBrains.Annotations.NotNullAttribute] object other);
    }

    #endregion

    #region Interface _UAQualifiedName

    /// <summary>
    /// Has the same COM layout as the node-ID interface but without the identifier members: the
    /// Object members, DisplayString as the default member, ExpandedText, IsNull, Name,
    /// NamespaceUriString and Format. Its own Guid and member order must stay as they are for the
    /// same reasons.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("C33E897C-F0F5-4ADD-B836-1904602FF0CF")]
    [System.Runtime.InteropServices.ComVisible(true)]

    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Read)]
    [System.ComponentModel.Description("An OPC-UA name qualified by a namespace.")]
    public interface _UAQualifiedName {
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals(
            [JetBrains.Annotations.CanBeNullAttribute] object obj);
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Type GetType();

        /// <summary>
        /// Dispatch ID 0 makes this the default member for late-bound clients. It is read-only and
        /// may return null.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }
        /// <summary>
        /// Annotated non-null on get while accepting null on set, like Name and NamespaceUriString,
        /// so assigning null must still leave readable non-null text.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        string ExpandedText { [System.ComponentModel.Description("Expanded text of the qualified name.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// Read-only: a null qualified name can be detected here but not set directly through this
        /// interface.
        /// </summary>
        bool IsNull { [System.ComponentModel.Description("Determines whether the OPC-UA qualified name is null.")] get; }
        /// <summary>
        /// The standard's QualifiedName pairs a name with a namespace index. Here the namespace is
        /// carried as a URI string instead, so the name does not depend on a particular server's
        /// namespace table.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        string Name { [System.ComponentModel.Description("The name part of the qualified name (the part without namespace qualification).")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string NamespaceUriString { [System.ComponentModel.Description("Namespace URI string. Determines the namespace of the qualified name.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }

        /// <summary>
        /// Annotated never to return null, unlike ToString and DisplayString. The default namespace
        /// URI argument may be null.
        /// </summary>
        [System.ComponentModel.Description("Formats the qualified name object into a string.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [JetBrains.Annotations.NotNullAttribute]
        string Format(
            [JetBrains.Annotations.CanBeNullAttribute] string defaultNamespaceUriString);
    }

    #endregion

}
