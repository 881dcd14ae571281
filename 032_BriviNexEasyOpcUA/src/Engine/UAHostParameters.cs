/*
 * Holds the host-level setting, a set of discovery endpoint URL strings, and makes it work with
 * equality, hashing, the designer and XML. Equality and hashing both depend only on that set, and
 * null contents are allowed. The designer resets the set and decides whether to persist it by
 * comparing it with its default value. ReadXml consumes the outer element and the inner set
 * element, while WriteXml writes only the inner set element, because the caller writes the outer
 * one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
	/// <summary>
	/// Contains parameters that influence the behavior of the component on the host level.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UAHostParameters))]
	[Instances("BriviNex.EasyOpcUAFactory.Engine.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ClassInterface(ClassInterfaceType.None)]              // MUST BE!
	[ComVisible(true)]                                     // ReSharper disable once InconsistentNaming
	[Guid("9576F630-4954-405E-AB19-58AE78EACEC4")]         // ReSharper disable once InconsistentNaming
	[ComDefaultInterface(typeof(_UAHostParameters))]
	[Description("Contains parameters that influence the behavior of the component on the host level.")]
	[Designable]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class UAHostParameters : Parameters, _UAHostParameters, IXmlSerializable
	{
		// Follows the default data contract namespace form for this CLR namespace, so the XML
		// elements written here sit in the same namespace as the enhanced session parameters.
		private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAHostParameters()
		{
			// Reset is overridable, so if a derived class overrides it, that override runs here
			// before the derived constructor body.
			Reset();
		}

		/// <summary>
		/// Default parameters.
		/// </summary>
		[NotNull]
		public static UAHostParameters Default
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UAHostParameters>();
				// A new instance per call, starting from the state the constructor's Reset
				// produces.
				return new UAHostParameters();
			}
		}

		public static bool operator ==([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
		{
			// object.Equals handles nulls and identical references before it falls back to the
			// Equals override.
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// The URLs of discovery endpoints that will be used for discovery tasks.
		/// </summary>
		[Description("The URLs of discovery endpoints that will be used for discovery tasks.")]
		[Editor("BriviNex.BaseLib.Design.StringSetEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[RefreshProperties(RefreshProperties.All)]
		[InvalidValue((string)null, typeof(ArgumentNullException))]
		[PropertyBehavior(true)]
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public StringSet DiscoveryUriTemplateStrings { get; set; }

		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != GetType())
				return false;
			// The runtime types must match exactly before the members are compared, so a derived
			// instance never equals a base one.
			return MembersEqual((UAHostParameters)obj);
		}

		public override int GetHashCode()
		{
			int result = 0;
			// A null set leaves the hash at 0. Otherwise (0*397) XOR h is just h, the hash of the
			// set's elements.
			if (DiscoveryUriTemplateStrings != null)
				result = (result * 397) ^ DiscoveryUriTemplateStrings.HashCodeOfElements(false);
			return result;
		}

		string _UAHostParameters.DisplayString
		{
			get { return ToString(); }
		}

		string _UAHostParameters.StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return ((_Parameters)this).StandardName;
			}
			set { ((_Parameters)this).StandardName = value; }
		}

		public XmlSchema GetSchema()
		{
			// Returns null, as the IXmlSerializable pattern permits when no inline schema is
			// supplied.
			return null;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public void ReadXml(XmlReader reader)
		{
			reader.MoveToContent();
			// Unlike WriteXml, this reads the outer wrapper element too, because IXmlSerializable
			// readers are positioned on the wrapper while writers are given it already open.
			reader.ReadStartElement();
			DiscoveryUriTemplateStrings.Clear();
			// The empty-element flag must be read before ReadStartElement moves past the tag. An
			// empty element has no end tag, so the inner ReadEndElement has to be skipped in that
			// case.
			bool isEmptyElement = reader.IsEmptyElement;
			reader.ReadStartElement("DiscoveryUriTemplateStrings", XmlNs);
			if (!isEmptyElement)
			{
				// Each string child adds one entry. For example, two string children with values a
				// and b put both values into the set.
				while (reader.IsStartElement())
				{
					DiscoveryUriTemplateStrings.Add(reader.ReadElementContentAsString("string", XmlNs));
				}
				reader.ReadEndElement();
			}
			reader.ReadEndElement();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public void WriteXml(XmlWriter writer)
		{
			// Writes only the inner set element; the caller writes the wrapper that ReadXml
			// consumes.
			writer.WriteStartElement("DiscoveryUriTemplateStrings", XmlNs);
			foreach (var s in DiscoveryUriTemplateStrings)
			{
				writer.WriteElementString("string", XmlNs, s);
			}
			writer.WriteEndElement();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UAHostParameters other)
		{
			ContractUtils.RequiresNotNull(other, "other");
			return
				Equals(DiscoveryUriTemplateStrings, other.DiscoveryUriTemplateStrings);
		}

		// The designer finds this method by the ResetPropertyName convention and calls it when the
		// user resets the property.
		protected void ResetDiscoveryUriTemplateStrings()
		{
			DiscoveryUriTemplateStrings = DefaultDiscoveryUriTemplateStrings;
		}

		protected bool ShouldSerializeDiscoveryUriTemplateStrings()
		{
			// Found by the designer through the ShouldSerializePropertyName convention. The set is
			// persisted only when its contents differ from the default.
			return !DiscoveryUriTemplateStrings.SetEquals(DefaultDiscoveryUriTemplateStrings);
		}

		[UsedImplicitly]
		[ContractInvariantMethod]
		// ReSharper disable once UnusedMember.Local
		private void ObjectInvariant()
		{}

		// Gives callers who only hold the interface a way to get the runtime type of the object.
		Type _UAHostParameters.GetType()
		{
			return GetType();
		}
	}
}
