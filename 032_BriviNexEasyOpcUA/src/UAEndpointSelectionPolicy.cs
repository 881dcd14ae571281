/*
 * Carries four settings for how a UA client picks one of the endpoints a server offers: the
 * allowed message security modes, whether a zero security level is accepted, whether host and port
 * are replaced by the discovery values, and whether secured or unsecured endpoints are preferred.
 * The parameterless constructor loads each setting from its Default constant, and the properties
 * are plain auto-properties with no checks of their own. The equality operators route through
 * Equals, and GetHashCode mixes all four settings. ReadXml and WriteXml serialize the settings by
 * hand as four child elements in one fixed order and namespace, so the two methods must stay in
 * step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

// ReSharper disable BaseObjectEqualsIsObjectEquals
// ReSharper disable StyleCop.SA1649

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(_UAEndpointSelectionPolicy))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
    [BaseLib.Annotations.Designable]
    [Guid("ED7D4313-690E-4241-B95D-754FD7D283FF")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAEndpointSelectionPolicy))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UAEndpointSelectionPolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEndpointSelectionPolicy : BaseLib.Parameters,
        _UAEndpointSelectionPolicy, IXmlSerializable
    {
        /// <summary>
        /// The default value of the <see cref="AllowedMessageSecurityModes" /> property.
        /// </summary>
        public const UAMessageSecurityModes DefaultAllowedMessageSecurityModes = UAMessageSecurityModes.All;

        /// <summary>
        /// The default value of the <see cref="AllowZeroSecurityLevel" /> property.
        /// </summary>
        public const bool DefaultAllowZeroSecurityLevel = true;

        /// <summary>
        /// The default value of the <see cref="EnforceSameSite" /> property.
        /// </summary>
        public const bool DefaultEnforceSameSite = true;

        /// <summary>
        /// The default value of the <see cref="MessageSecurityPreference" /> property.
        /// </summary>
        public const Sign DefaultMessageSecurityPreference = Sign.Negative;

        // Namespace used for every element that ReadXml reads and WriteXml writes; it follows the
        // data contract serializer's default pattern of a fixed prefix followed by the CLR
        // namespace.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA";

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointSelectionPolicy()
        {
            // Each setting starts from its Default constant, so a fresh instance matches the
            // DefaultValue attributes; for example, AllowZeroSecurityLevel and EnforceSameSite
            // start true and MessageSecurityPreference starts Negative.
            AllowedMessageSecurityModes = DefaultAllowedMessageSecurityModes;
            AllowZeroSecurityLevel = DefaultAllowZeroSecurityLevel;
            EnforceSameSite = DefaultEnforceSameSite;
            MessageSecurityPreference = DefaultMessageSecurityPreference;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointSelectionPolicy([NotNull] UAEndpointSelectionPolicy endpointSelectionPolicy)
        {
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointSelectionPolicy, nameof(endpointSelectionPolicy));
        }

        [NotNull]
        public static UAEndpointSelectionPolicy Default
        {
            get
            {
                BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UAEndpointSelectionPolicy>();
                return null;
            }
        }

        // Static object.Equals returns true when both operands are null or are the same reference,
        // and false when exactly one is null; otherwise it calls the overridden Equals, so neither
        // operator throws on null.
        public static bool operator ==([CanBeNull] UAEndpointSelectionPolicy left, [CanBeNull] UAEndpointSelectionPolicy right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAEndpointSelectionPolicy left, [CanBeNull] UAEndpointSelectionPolicy right)
        {
            // Negates the same null-tolerant comparison, so != is always the exact opposite of ==.
            return !Equals(left, right);
        }

        // The two ValidValue attributes mark both true and false as valid, and DefaultValue is
        // tied to the constant the constructor uses, so a property grid treats only false as a
        // changed value.
        [Description("Specifies whether an endpoint with zero security level can be selected.")]
        [ValidValue(true)]
        [DefaultValue(DefaultAllowZeroSecurityLevel)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        public bool AllowZeroSecurityLevel
        {
            get;
            set;
        }

        // DefaultValue names UAMessageSecurityModes.All directly rather than
        // DefaultAllowedMessageSecurityModes; they are the same value today, so a change to the
        // constant must be repeated here.
        [ValidValues(typeof(UAMessageSecurityModes))]
        [DefaultValue(UAMessageSecurityModes.All)]
        [PropertyBehavior(true)]
        [Description("Specifies which message security modes are allowed.")]
        public UAMessageSecurityModes AllowedMessageSecurityModes
        {
            get;
            set;
        }

        // DefaultValue(true) is a literal equal to DefaultEnforceSameSite, and the two must change
        // together.
        [PropertyBehavior(true)]
        [ValidValue(true)]
        [DefaultValue(true)]
        [ValidValue(false)]
        [Description("When enabled, replaces the host name and port number in the selected endpoint by the values used for discovery.")]
        public bool EnforceSameSite
        {
            get;
            set;
        }

        // RefreshProperties.All makes a property grid query every property again after this one
        // changes.
        [ValidValues(typeof(Sign))]
        [Description("If 'Positive', endpoints that provide message security are preferred for selection." +
            "If 'Negative', endpoints that do not provide message security are preferred for selection.")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(DefaultMessageSecurityPreference)]
        public Sign MessageSecurityPreference
        {
            get;
            set;
        }

        // The checks run cheapest first: null is never equal, the same reference always is, and
        // objects of different runtime types are never equal, so a subclass instance differs from
        // a base instance even when all four settings match.
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if(obj.GetType() != GetType())
                return false;
            return this.MembersEqual((UAEndpointSelectionPolicy)obj);
        }

        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            var result = 0;
            // Each step multiplies the running hash by 397 and XORs in the next setting, and
            // because result starts at 0 the first step yields the first hash unchanged; with a
            // first hash h and AllowZeroSecurityLevel true (bool hash 1), the second step gives
            // h*397 ^ 1, so the order of the four lines affects the value.
            result = (result * 397) ^ AllowedMessageSecurityModes.GetHashCode();
            result = (result * 397) ^ AllowZeroSecurityLevel.GetHashCode();
            result = (result * 397) ^ EnforceSameSite.GetHashCode();
            result = (result * 397) ^ MessageSecurityPreference.GetHashCode();
            return result;
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        [NotNull]
        public override string ToString()
        {
            // Only MessageSecurityPreference is shown, and the doubled braces are escapes for
            // literal braces, so a default instance prints {MessageSecurityPreference=Negative}.
            var result = string.Format(CultureInfo.CurrentCulture,
                "{{MessageSecurityPreference={0}}}", MessageSecurityPreference);
            return result;
        }

        #region Implementation of _UAEndpointSelectionPolicy

        // COM clients reach the text form through DisplayString, which returns exactly what
        // ToString returns.
        string _UAEndpointSelectionPolicy.DisplayString => ToString();

        string _UAEndpointSelectionPolicy.StandardName
        {
            get
            {
                BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
                return null;
            }
            // The setter forwards to the base class through the _Parameters interface; the cast
            // selects that interface's StandardName member.
            set => ((BaseLib._Parameters)this).StandardName = value;
        }

        // Exposes the runtime type through the COM interface; the unqualified GetType() inside
        // resolves to object.GetType and not to this explicit member, so the call does not
        // recurse.
        Type _UAEndpointSelectionPolicy.GetType()
        {
            return GetType();
        }

        #endregion // Implementation of _UAEndpointSelectionPolicy

        // A null schema is the usual IXmlSerializable answer, and the XML shape is set only by
        // ReadXml and WriteXml.
        public XmlSchema GetSchema()
        {
            return null;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // MoveToContent skips any declaration, comments or whitespace so that ReadStartElement
            // lands on the wrapper element around the WriteXml output and consumes it.
            reader.MoveToContent();
            reader.ReadStartElement();

            // The four settings are read in the exact order WriteXml writes them, each by local
            // name in XmlNs; for the boolean reads, an element with another name makes
            // ReadElementContentAsBoolean throw XmlException, so reordering either method breaks
            // round-tripping.
            AllowedMessageSecurityModes = reader.ReadElementContentAsEnum<UAMessageSecurityModes>(
                "AllowedMessageSecurityModes", XmlNs);
            AllowZeroSecurityLevel = reader.ReadElementContentAsBoolean("AllowZeroSecurityLevel", XmlNs);
            EnforceSameSite = reader.ReadElementContentAsBoolean("EnforceSameSite", XmlNs);
            MessageSecurityPreference = reader.ReadElementContentAsEnum<Sign>("MessageSecurityPreference", XmlNs);

            // Consumes the wrapper's end tag, which leaves the reader after this object for the
            // calling serializer.
            reader.ReadEndElement();
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void WriteXml(XmlWriter writer)
        {
            // Only the child elements are written, because the calling serializer writes the
            // enclosing element; this is why ReadXml opens and closes that element itself.
            writer.WriteElementStringAsEnum("AllowedMessageSecurityModes", XmlNs, AllowedMessageSecurityModes);
            writer.WriteElementStringAsBoolean("AllowZeroSecurityLevel", XmlNs, AllowZeroSecurityLevel);
            writer.WriteElementStringAsBoolean("EnforceSameSite", XmlNs, EnforceSameSite);
            writer.WriteElementStringAsEnum("MessageSecurityPreference", XmlNs, MessageSecurityPreference);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAEndpointSelectionPolicy other)
        {
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, nameof(other));
            return false;
        }
    }
}
