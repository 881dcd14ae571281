/*
 * Implements a mutable OPC-UA qualified name: a namespace URI string and a name, with an expanded
 * text that is always derived from those two parts. Instances come from the constructors, Parse or
 * the implicit conversion from string. Each change to a part calls UpdateExpandedText, which
 * rebuilds the text through the OPC-UA SDK's ExpandedNodeId formatting. Equality, hashing,
 * ordering and ToString all work on that derived text, so every change to a part must go through a
 * path that rebuilds it. The explicit _UAQualifiedName members expose the same state to COM
 * callers and map null strings to empty ones.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// An OPC-UA name qualified by a namespace.
/// </summary>
////////////////////////////////////////////////////////////////////////////////////////////////////

[BriviNex.BaseLib.Annotations.DesignableAttribute]
[Serializable]
[CLSCompliant(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof (_UAQualifiedName))]
[System.ComponentModel.TypeConverter(typeof (UAQualifiedNameConverter))]
[Guid("2673FDA6-CDA0-41D4-9D2F-BFD1B99EAACA")]
[ComVisible(true)]
[System.ComponentModel.Description("An OPC-UA name qualified by a namespace.")]

[BriviNex.BaseLib.Testing.Instances(typeof (UAQualifiedName))]
[BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
[SecuritySafeCritical]

public sealed partial class UAQualifiedName : _UAQualifiedName, IComparable, IUAQualifiedName
{
    #region Constructor overloads

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Initializes a new instance of the <see cref="UAQualifiedName"/> class, using an expanded text.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public UAQualifiedName([NotNull] string expandedText)
    {
        // The setter used below does the real work. It splits the text into namespace and name,
        // then regenerates the stored text, so ExpandedText may read back differently from the
        // string passed in.
        ContractUtils.RequiresNotNull(expandedText, "expandedText");
        ExpandedText = expandedText;
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Initializes a new instance of the <see cref="UAQualifiedName"/> class, using
    /// a namespace URI and a name within that namespace.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public UAQualifiedName([NotNull] string namespaceUriString, [NotNull] string name)
    {
        // Both parts are checked before any field is written, so a null argument throws without
        // leaving a partly initialized instance.
        ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
        ContractUtils.RequiresNotNull(name, "name");
        _namespaceUriString = namespaceUriString;
        _name = name;
        // This must run after both fields are set, because the expanded text is built from both
        // parts together.
        UpdateExpandedText();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Initializes a new instance of the <see cref="UAQualifiedName"/> class.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAQualifiedName([NotNull] UAQualifiedName qualifiedName)
        : this(qualifiedName.NamespaceUriString, qualifiedName.Name)
    {
        ContractUtils.RequiresNotNull(qualifiedName, "qualifiedName");
    }

    #endregion

    #region Member data

    // Not serialized because it can always be derived from the other two fields;
    // OnDeserializedMethod rebuilds it after binary or data contract deserialization.
    [NonSerialized]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private string _expandedText;

    // This field and _name are the only serialized state; the expanded text is recomputed from
    // them.
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private string _namespaceUriString;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private string _name;

    #endregion

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Null instance.
    /// </summary>
    /// <value>The value of the property is a <see cref="UAQualifiedName" />.</value>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [NotNull]
    public static UAQualifiedName Null
    {
        // Each access builds a new instance from the empty defaults, so a caller that mutates the
        // result cannot change what later callers get. Compare with IsNull or ==, not with
        // ReferenceEquals.
        get
        {
            ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
            return new UAQualifiedName(DefaultNamespaceUriString, DefaultName);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of <see cref="ExpandedText" /> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public const string DefaultExpandedText = "";

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of <see cref="NamespaceUriString" /> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public const string DefaultNamespaceUriString = "";

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of <see cref="Name" /> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public const string DefaultName = "";

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of <see cref="IsNull" /> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public const bool DefaultIsNull = true;

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of AsString property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public const string DefaultAsString = "";

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator == ([CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
    {
        // If both are null, or both are same instance, return true.
        if (ReferenceEquals(qualifiedName1, qualifiedName2))
            return true;

        // If one is null, but not both, return false.
        if (ReferenceEquals(qualifiedName1, null) || ReferenceEquals(qualifiedName2, null))
            return false;

        // The argument is typed UAQualifiedName, so this binds to the private overload that
        // compares expanded text ordinally.
        return qualifiedName1.Equals(qualifiedName2);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator != ([CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
    {
        // Defined as the negation of == so the two operators cannot disagree, including for null
        // operands.
        return !(qualifiedName1 == qualifiedName2);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator < ([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
    {
        // The same reference, or two nulls, is never strictly less than itself.
        if (ReferenceEquals(value1, value2))
        {
            return false;
        }
        if (ReferenceEquals(value1, null))
        {
            // A null reference sorts before every non-null instance.
            return true;
        }
        // CompareTo orders by ordinal comparison of expanded text.
        return (value1.CompareTo(value2) < 0);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator > ([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
    {
        // Mirrors operator <: equal references are not greater than each other.
        if (ReferenceEquals(value1, value2))
        {
            return false;
        }
        if (ReferenceEquals(value1, null))
        {
            // A null left operand is never greater. A non-null left with a null right reaches
            // CompareTo, where it compares against a null string and so comes out greater.
            return false;
        }
        return (value1.CompareTo(value2) > 0);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [NotNull]
    public static implicit operator UAQualifiedName ([CanBeNull] string expandedText)
    {
        ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
        // Delegates to the single-argument Parse overload, so a plain string becomes a qualified
        // name without an explicit call.
        return Parse(expandedText);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [NotNull]
    public static implicit operator string ([CanBeNull] UAQualifiedName qualifiedName)
    {
        ContractUtils.EnsuresNotNullResult<string>();
        // A null instance converts to the empty default text instead of null, which keeps the
        // non-null result contract.
        return ReferenceEquals(qualifiedName, null) ? DefaultExpandedText : qualifiedName.ToString();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    [NotNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]

    public static UAQualifiedName Parse([NotNull] string expandedText, [CanBeNull] string defaultNamespaceUriString)
    {
        ContractUtils.RequiresNotNull(expandedText, "expandedText");
        // Parse never returns null. Every path ends in the two-argument constructor.
        ContractUtils.EnsuresNotNullResult<UAQualifiedName>();

        string namespaceUriString;
        string name;

        // Text starting with a bracket is passed to SdkTypeColl.ProcessExpandedNodeId together
        // with the default namespace. That call yields the namespace and name.
        if (expandedText.StartsWith("["))
        {
            SdkTypeColl.ProcessExpandedNodeId(expandedText, defaultNamespaceUriString, out namespaceUriString, out name);
        }
        else
        {
            // Text without a bracket is taken whole as the name in the default namespace. For
            // example, Parse("Temp", "NsA") gives namespace "NsA" and name "Temp", and
            // Parse("Temp", null) gives namespace "".
            namespaceUriString = defaultNamespaceUriString ?? "";
            name = expandedText;
        }
        // Going through the constructor rebuilds the expanded text, so the returned instance's
        // text is SDK-formatted rather than a copy of expandedText.
        return new UAQualifiedName(namespaceUriString, name);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    // Conversion to ExpandedNodeId(namespace, name) seems safe.
    [NotNull]

    private static string MakeExpandedText([CanBeNull] string namespaceUriString, [NotNull] string name)
    {
        // The namespace may be null here but the name may not. Inside this class both come from
        // fields that the invariant keeps non-null.
        ContractUtils.RequiresNotNull(name, "name");
        ContractUtils.EnsuresNotNullResult<string>();

        // The name and namespace URI are handed to the SDK's ExpandedNodeId. Its Format() output
        // becomes the canonical text that equality, hashing and ordering depend on.
        Opc.Ua.ExpandedNodeId sdkQualifiedNameAsExpandedNodeId = new Opc.Ua.ExpandedNodeId(name, namespaceUriString);
        return sdkQualifiedNameAsExpandedNodeId.Format();
    }

    #region Implementation of Object

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public override bool Equals(object obj)
    {
        // Anything that is not a UAQualifiedName, including a string holding the same text, is
        // unequal.
        UAQualifiedName qname2 = obj as UAQualifiedName;
        if (ReferenceEquals(qname2, null))
        {
            return false;
        }
        // Binds to the private typed overload, which compares expanded text ordinally.
        return Equals(qname2);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public override int GetHashCode()
    {
        // The hash comes from the same text that Equals compares, so equal instances hash alike.
        // Changing Name or NamespaceUriString changes the hash, so an instance must not be
        // modified while it is a key in a hashed collection.
        return ExpandedText.GetHashCode();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [NotNull]

    public override string ToString()
    {
        ContractUtils.EnsuresNotNullResult<string>();
        // Returns the derived expanded text, not the raw parts. This is also what DisplayString
        // and the string conversion produce.
        return ExpandedText;
    }

    #endregion

    #region Implementation of IComparable

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public int CompareTo([CanBeNull] object obj)
    {
        // A non-UAQualifiedName argument, such as a string or null, leaves s2 null. Any instance
        // then compares as greater because its expanded text is non-null.
        UAQualifiedName qname2 = obj as UAQualifiedName;
        string s2 = null;
        if (!ReferenceEquals(qname2, null))
            s2 = qname2.ExpandedText;
        // Ordinal comparison keeps ordering independent of culture and consistent with the ordinal
        // Equals, so CompareTo returns 0 exactly when Equals is true.
        return string.Compare(ExpandedText, s2, StringComparison.Ordinal);
    }

    #endregion

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [RefreshProperties(RefreshProperties.All)]
    [BriviNex.BaseLib.Testing.PropertyBehavior(false)]
    [ValidValues(typeof (string))]
    [InvalidValue(null, typeof (ArgumentNullException))]
    [DefaultValue(DefaultExpandedText)]
    [Category("Misc")]
    [System.ComponentModel.Description("Expanded text of the qualified name.")]
    [XmlIgnore]

    public string ExpandedText
    {
        // Always reflects the last call to UpdateExpandedText, never a value stored directly by
        // the setter.
        get { return _expandedText; }
        set
        {
            ContractUtils.RequiresNotNull(value, "value");
            Contract.Ensures(_expandedText != null);

            // The value is decomposed into both backing fields first. The text is then regenerated
            // from them, keeping the three fields consistent.
            ParseExpandedTextIntoNamespaceUriStringAndName(value, out _namespaceUriString, out _name);
            UpdateExpandedText();
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Determines whether this instance is null.
    /// </summary>
    /// <value>
    /// The value of the property is <b>true</b> if this instance is null; otherwise, <b>false</b>.
    /// </value>
    /// <seealso cref="Null"/>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [System.ComponentModel.Description("Determines whether the OPC-UA qualified name is null.")]
    [DefaultValue(DefaultIsNull)]
    [Category("Classification")]
    public bool IsNull
    {
        // True only when both NamespaceUriString and Name satisfy IsEmpty, as in the instance
        // returned by Null, which is built from the two empty defaults.
        get { return NamespaceUriString.IsEmpty() && Name.IsEmpty(); }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
    [ValidValues(typeof (string))]
    [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [InvalidValue(null, typeof (ArgumentNullException))]
    [DefaultValue(DefaultName)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("General")]
    [System.ComponentModel.Description("The name part of the qualified name (the part without namespace qualification).")]
    public string Name
    {
        get { return _name; }
        set
        {
            ContractUtils.RequiresNotNull(value, "value");

            // Writing the field directly and then rebuilding keeps the namespace unchanged and
            // updates only the name part of the expanded text.
            _name = value;
            // Without this call, equality, hashing and ToString would keep using the old name.
            UpdateExpandedText();
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
    [ValidValues(typeof (string))]
    [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [InvalidValue(null, typeof (ArgumentNullException))]
    [DefaultValue(DefaultNamespaceUriString)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("General")]
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    [System.ComponentModel.Description("Namespace URI string. Determines the namespace of the qualified name.")]

    public string NamespaceUriString
    {
        get { return _namespaceUriString; }
        set
        {
            // A null value is rejected here. COM callers reach this setter through the explicit
            // interface, which first turns null into an empty string.
            ContractUtils.RequiresNotNull(value, "value");

            _namespaceUriString = value;
            // Rebuilds the text so it matches the new namespace, as the Name setter does for the
            // name.
            UpdateExpandedText();
        }
    }

    #region Implementation of _UAQualifiedName

    //////////////////////////////////////////////////////////////////////

    string _UAQualifiedName.DisplayString
    {
        // For COM clients the display string is the same expanded text that ToString returns.
        get { return ToString(); }
    }

    //////////////////////////////////////////////////////////////////////

    string _UAQualifiedName.ExpandedText
    {
        get { return ExpandedText; }
        // Null from a COM caller becomes "", so the public setter's non-null check never throws on
        // this path.
        set { ExpandedText = value ?? ""; }
    }

    //////////////////////////////////////////////////////////////////////

    string _UAQualifiedName.Name
    {
        get { return Name; }
        // Same null-to-empty mapping for the name part before the checked public setter runs.
        set { Name = value ?? ""; }
    }

    //////////////////////////////////////////////////////////////////////

    string _UAQualifiedName.NamespaceUriString
    {
        get { return NamespaceUriString; }
        // Same null-to-empty mapping for the namespace part.
        set { NamespaceUriString = value ?? ""; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]

    public string Format(string defaultNamespaceUriString)
    {
        // Unlike ExpandedText, this result is built here from the two parts, with the namespace in
        // brackets unless it matches the given default.
        ContractUtils.EnsuresNotNullResult<System.String>();

        // The comparison is ordinal, and a null default never equals the non-null
        // NamespaceUriString. With namespace "NsA" and name "Temp", Format("NsA") gives "Temp" and
        // Format(null) gives "[NsA]Temp". With namespace "" and a null default the result is
        // "[]Temp".
        string namespaceUriPrefix = (string.Equals(defaultNamespaceUriString, NamespaceUriString, StringComparison.Ordinal))
            ? ""
            : string.Format(CultureInfo.InvariantCulture, "[{0}]", NamespaceUriString);
        return namespaceUriPrefix + Name;
    }

    #endregion

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private bool Equals([NotNull] UAQualifiedName other)
    {
        ContractUtils.RequiresNotNull(other, "other");

        // Two instances with the same namespace and name always produce the same derived text, so
        // comparing that text is enough.
        return string.Equals(ExpandedText, other.ExpandedText, StringComparison.Ordinal);
    }

    // All three fields stay non-null. Constructors and setters check their inputs, and every path
    // that writes the parts then calls UpdateExpandedText.
    [ContractInvariantMethod][UsedImplicitly]private void ObjectInvariant() {System.Diagnostics.Contracts.Contract.Invariant(_expandedText != null);System.Diagnostics.Contracts.Contract.Invariant(_name != null);System.Diagnostics.Contracts.Contract.Invariant(_namespaceUriString != null);}
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [OnDeserialized]

    private void OnDeserializedMethod(StreamingContext context)
    {
        // Restores the non-serialized expanded text after binary or data contract deserialization.
        // XML serialization ignores ExpandedText and writes through the public Name and
        // NamespaceUriString setters, and those setters rebuild it.
        UpdateExpandedText();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    private void UpdateExpandedText()
    {
        Contract.Ensures(_expandedText != null);

        // This is the only place _expandedText is assigned. Constructors, property setters and
        // deserialization all route through it.
        _expandedText = MakeExpandedText(_namespaceUriString, _name);
    }

    #region Implementation of _UAQualifiedName

    /// <summary>
    ///   <para>Obtains the <see cref="T:System.Type" /> of the current instance.</para>
    /// </summary>
    /// <returns>
    ///   <para>The <see cref="T:System.Type" /> instance that represents the exact runtime type of the current instance.</para>
    /// </returns>
    System.Type _UAQualifiedName.GetType()
    {
        // Inside the class, the simple name GetType resolves to Object.GetType, not to this
        // explicit implementation, so it returns the runtime type without recursing.
        return GetType();
    }

    #endregion
}

}
