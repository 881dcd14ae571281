/*
 * Holds the settings that steer which endpoint a UA client picks among those a server offers: the
 * allowed message security modes, whether a zero security level is acceptable, whether the host
 * and port are replaced by the discovery values, and whether secure or insecure endpoints are
 * preferred. The constructors set the four values from the Default constants or copy them from
 * another instance. Equality compares all four values, while ToString shows only the preference.
 * The class also serializes itself to XML by hand: WriteXml emits four elements in a fixed order
 * in one namespace, and ReadXml reads them back in that same order, so the two methods must change
 * together. The explicit COM interface members forward to ToString, the base class's StandardName
 * and GetType.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Xml;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
/// </summary>
// ReSharper disable ClassWithVirtualMembersNeverInherited.Global
[PublicAPI]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UAEndpointSelectionPolicy))]
[ComVisible(true)]
[Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
[Guid("ED7D4313-690E-4241-B95D-754FD7D283FF")]
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Designable]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UAEndpointSelectionPolicy))]
[Instances("BriviNex.EasyOpcUAFactory.UAEndpointSelectionPolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class UAEndpointSelectionPolicy : Parameters, _UAEndpointSelectionPolicy, IXmlSerializable
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAEndpointSelectionPolicy()
    {
        // Assigns the same constants the DefaultValue attributes name, so a new instance shows no
        // non-default properties in a designer.
        this.AllowedMessageSecurityModes = DefaultAllowedMessageSecurityModes;
        this.AllowZeroSecurityLevel = DefaultAllowZeroSecurityLevel;
        this.EnforceSameSite = DefaultEnforceSameSite;
        this.MessageSecurityPreference = DefaultMessageSecurityPreference;
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAEndpointSelectionPolicy([NotNull] UAEndpointSelectionPolicy endpointSelectionPolicy)
    {
        if (endpointSelectionPolicy == null)
            throw new ArgumentNullException(nameof(endpointSelectionPolicy));
        Contract.EndContractBlock();

        // All four members are value types, so plain assignment gives a fully independent copy.
        this.AllowedMessageSecurityModes = endpointSelectionPolicy.AllowedMessageSecurityModes;
        this.AllowZeroSecurityLevel = endpointSelectionPolicy.AllowZeroSecurityLevel;
        this.EnforceSameSite = endpointSelectionPolicy.EnforceSameSite;
        this.MessageSecurityPreference = endpointSelectionPolicy.MessageSecurityPreference;
    }

    // Returns a new instance on each access, so changing it affects no other caller.
    [NotNull]
    public static UAEndpointSelectionPolicy Default => new UAEndpointSelectionPolicy();

    /// <summary>Indicates whether two object references are equal.</summary>
    /// <returns>true if <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, false.</returns>
    /// <remarks>
    /// <para>If both <paramref name="left"/> and <paramref name="right"/> are null, entities are equal.</para>
    /// <para>If only one of <paramref name="left"/> and <paramref name="right"/> is null, entities are not equal.</para>
    /// <para>The Equals method is called to determine equality of non-null entities.</para>
    /// </remarks>
    public static bool operator ==([CanBeNull] UAEndpointSelectionPolicy left, [CanBeNull] UAEndpointSelectionPolicy right)
    {
        // Handles nulls and identical references, then calls the overridden Equals.
        return Object.Equals(left, right);
    }

    /// <summary>Indicates whether two object references are not equal.</summary>
    /// <returns>true if <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, false.</returns>
    /// <remarks>
    /// <para>If both <paramref name="left"/> and <paramref name="right"/> are null, entities are equal.</para>
    /// <para>If only one of <paramref name="left"/> and <paramref name="right"/> is null, entities are not equal.</para>
    /// <para>The Equals method is called to determine equality of non-null entities.</para>
    /// </remarks>
    public static bool operator !=([CanBeNull] UAEndpointSelectionPolicy left, [CanBeNull] UAEndpointSelectionPolicy right)
    {
        return (!Object.Equals(left, right));
    }

    public const bool DefaultAllowZeroSecurityLevel = true;

    [Description("Specifies whether an endpoint with zero security level can be selected.")]
    [DefaultValue(DefaultAllowZeroSecurityLevel)]
    [ValidValue(DefaultAllowZeroSecurityLevel)]
    [ValidValue(!DefaultAllowZeroSecurityLevel)]
    [PropertyBehavior(true)]
    public bool AllowZeroSecurityLevel { get; set; }

    // By default every message security mode is allowed.
    public const UAMessageSecurityModes DefaultAllowedMessageSecurityModes = UAMessageSecurityModes.All;

    [Description("Specifies which message security modes are allowed.")]
    [DefaultValue(DefaultAllowedMessageSecurityModes)]
    [ValidValues(typeof(UAMessageSecurityModes))]
    [PropertyBehavior(true)]
    public UAMessageSecurityModes AllowedMessageSecurityModes { get; set; }

    public const bool DefaultEnforceSameSite = true;

    [Description("When enabled, replaces the host name and port number in the selected endpoint by the values used for discovery.")]
    [DefaultValue(DefaultEnforceSameSite)]
    [ValidValue(DefaultEnforceSameSite)]
    [ValidValue(!DefaultEnforceSameSite)]
    [PropertyBehavior(true)]
    public bool EnforceSameSite { get; set; }

    // Positive means endpoints with message security are preferred, per the property description
    // below.
    public const Sign DefaultMessageSecurityPreference = Sign.Positive;

    [Description("If 'Positive', endpoints that provide message security are preferred for selection." +
                 "If 'Negative', endpoints that do not provide message security are preferred for selection.")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DefaultMessageSecurityPreference)]
    [ValidValues(typeof(Sign))]
    [PropertyBehavior(true)]
    public Sign MessageSecurityPreference { get; set; }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires the exact same runtime type before comparing members, so base and derived
        // instances are never equal.
        return obj.GetType() == this.GetType() && this.MembersEqual((UAEndpointSelectionPolicy)obj);
    }

    public override int GetHashCode()
    {
        // Multiplying by 397 can overflow; unchecked makes it wrap instead of throwing in a
        // checked build.
        unchecked
        {
            int result = 0;
            // Each step multiplies the running value before XORing in the next field, so field
            // order affects the hash. Starting at 0, the first step gives exactly the hash of
            // AllowedMessageSecurityModes.
            result = (result * 397) ^ this.AllowedMessageSecurityModes.GetHashCode();
            result = (result * 397) ^ this.AllowZeroSecurityLevel.GetHashCode();
            result = (result * 397) ^ this.EnforceSameSite.GetHashCode();
            result = (result * 397) ^ this.MessageSecurityPreference.GetHashCode();
            return result;
        }
    }

    [NotNull]
    public override string ToString()
    {
        // The doubled braces print literal braces, so the default prints as
        // {MessageSecurityPreference=Positive}; the other three settings do not appear.
        return String.Format(CultureInfo.CurrentCulture, "{{MessageSecurityPreference={0}}}",
                             this.MessageSecurityPreference);
    }

    /// <summary>
    /// Returns a display string, intended for UI.
    /// </summary>
    string _UAEndpointSelectionPolicy.DisplayString => this.ToString();

    /// <summary>
    /// Standard name of the instance, for persistence.
    /// </summary>
    string _UAEndpointSelectionPolicy.StandardName
    {
        get => ((_Parameters)this).StandardName;
        set => ((_Parameters)this).StandardName = value;
    }

    /// <summary>
    /// For internal use.
    /// </summary>
    public XmlSchema GetSchema()
    {
        // Returns null as IXmlSerializable expects when no schema is supplied.
        return null;
    }

    // Every element is read and written in this namespace, so ReadXml and WriteXml must agree on
    // it.
    const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA";

    /// <summary>
    /// For internal use.
    /// </summary>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void ReadXml(XmlReader reader)
    {
        // MoveToContent skips whitespace and similar nodes to reach the wrapper element, which
        // ReadStartElement then consumes before the children are read.
        reader.MoveToContent();
        reader.ReadStartElement();

        // The reader expects the four elements in exactly this order, each named and in XmlNs; an
        // element out of order or under another name makes a read fail.
        this.AllowedMessageSecurityModes = reader.ReadElementContentAsEnum<UAMessageSecurityModes>("AllowedMessageSecurityModes", XmlNs);
        this.AllowZeroSecurityLevel = reader.ReadElementContentAsBoolean("AllowZeroSecurityLevel", XmlNs);
        this.EnforceSameSite = reader.ReadElementContentAsBoolean("EnforceSameSite", XmlNs);
        this.MessageSecurityPreference = reader.ReadElementContentAsEnum<Sign>("MessageSecurityPreference", XmlNs);

        // Consumes the wrapper's end tag so the outer reader resumes after this object.
        reader.ReadEndElement();
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void WriteXml(XmlWriter writer)
    {
        // Writes only the child elements; under IXmlSerializable the caller writes the wrapper
        // element. This order must match the one ReadXml reads.
        writer.WriteElementStringAsEnum("AllowedMessageSecurityModes", XmlNs, this.AllowedMessageSecurityModes);
        writer.WriteElementStringAsBoolean("AllowZeroSecurityLevel", XmlNs, this.AllowZeroSecurityLevel);
        writer.WriteElementStringAsBoolean("EnforceSameSite", XmlNs, this.EnforceSameSite);
        writer.WriteElementStringAsEnum("MessageSecurityPreference", XmlNs, this.MessageSecurityPreference);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UAEndpointSelectionPolicy other)
    {
        if (other == null)
            throw new ArgumentNullException(nameof(other));
        Contract.EndContractBlock();

        // Compares all four members; any one difference makes the policies unequal.
        return this.AllowedMessageSecurityModes.Equals(other.AllowedMessageSecurityModes) && 
               this.AllowZeroSecurityLevel.Equals(other.AllowZeroSecurityLevel) &&
               this.EnforceSameSite.Equals(other.EnforceSameSite) &&
               this.MessageSecurityPreference.Equals(other.MessageSecurityPreference);
    }

    Type _UAEndpointSelectionPolicy.GetType()
    {
        // Exposes the runtime type to COM callers; Object.GetType reports a derived class when
        // there is one.
        return base.GetType();
    }
}

}
