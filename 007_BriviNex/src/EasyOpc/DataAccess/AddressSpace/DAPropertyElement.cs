/*
 * Holds what is known about one OPC Data Access property: its data type, text description, item
 * ID, item path, property ID and XML qualified name, each kept non-null and checked by its setter.
 * Every constructor ends up in the six-argument one, which assigns through those setters. The
 * serialization constructor reads the same six keys that GetObjectData writes. Equality compares
 * all six values, while the hash uses only the property ID and the qualified name. COM clients
 * reach the type through the explicit _DAPropertyElement members, which turn null strings into
 * empty ones before calling the .NET setters.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess.AddressSpace
{
    /// <summary>
    /// Contains information gathered about an OPC property.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_DAPropertyElement))]
    [ComVisible(true)]
    [Guid("33FF8F12-EF7B-4C54-9467-579C6ABC3EB0")]
    [Serializable]
    [CLSCompliant(true)]
    [System.Runtime.Serialization.KnownType(typeof(DAPropertyId))]
    [System.Runtime.Serialization.KnownType(typeof(VarType))]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.AddressSpace.DAPropertyElementInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable, Description("Contains information gathered about an OPC property.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class DAPropertyElement : _DAPropertyElement, System.Runtime.Serialization.ISerializable
    {
        // --- Private fields -------------------------------------------------------

        private VarType _dataType;

        // RefreshProperties.All makes a property grid re-read every property after this one is
        // edited, so derived values such as Name and QualifiedNameString stay current.
        [Description("The canonical data type of this property."), DefaultValue(typeof(VarType), "Empty")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.ComInterop.VarTypeInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        public VarType DataType
        {
            get { return _dataType; }
            set
            {
                // Null is rejected here, so the next requirement in effect only applies
                // DAUtilities.IsValidDataType to a non-null value.
                Contract.Requires<ArgumentNullException>(value != null);
                Contract.Requires<ArgumentException>(value == null || DAUtilities.IsValidDataType(value));
                _dataType = value;
            }
        }


        // The empty-string defaults here and on the other string members match what the
        // parameterless constructor assigns, so designers see a fresh instance as all-default.
        public const string DefaultDescription = "";

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;

        [NotNull]
        [Description("A non-localized text description of the property."), DefaultValue(DefaultDescription)]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        public string Description
        {
            get { return _description; }
            set
            {
                // The .NET setter refuses null; the COM-facing setter further down maps null to an
                // empty string before it gets here.
                Contract.Requires<ArgumentNullException>(value != null);
                _description = value;
            }
        }


        public const string DefaultItemId = "";

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemId;

        [Description("A fully qualified Item Id that can be used to access this property."), DefaultValue(DefaultItemId)]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string ItemId
        {
            get { return _itemId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _itemId = value;
            }
        }


        public const string DefaultItemPath = "";

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemPath;

        [Description("Contains node path (empty string for the root, null reference if unknown). Only used with OPC XML."),
         PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"), DefaultValue(DefaultItemPath)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string ItemPath
        {
            get { return _itemPath; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _itemPath = value;
            }
        }


        [Description("The string form of the qualified name for this property (used with OPC XML-DA)."),
         PropertyBehavior(false),
         XmlIgnore]
        [DefaultValue(DefaultQualifiedNameString)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string QualifiedNameString
        {
            // The value is derived, not stored: XmlQualifiedName.ToString gives just the name when
            // the namespace is empty and "namespace:name" otherwise, so name "Value" in namespace
            // "N" reads as "N:Value". XmlIgnore keeps this member out of XML, so only
            // QualifiedName is written.
            get { return QualifiedName.ToString(); }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                // The parsed result replaces QualifiedName, so this member and QualifiedName
                // always reflect the same stored value.
                QualifiedName = XmlQualifiedNameUtilities.Parse(value, "");
            }
        }


        public const string DefaultName = "";

        [Description("A string identifier of the property, for pre-defined properties. An empty string if the property is not known."), DefaultValue(DefaultName)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [XmlIgnore]
        public string Name
        {
            // The name is computed from PropertyId on every read. There is no backing field or
            // setter, and XmlIgnore keeps it out of XML output.
            get { return PropertyId.GetName(Guid.Empty); }
        }


        [NotNull]
        public static DAPropertyId DefaultPropertyId
        {
            get { return (DAPropertyId)DAPropertyIds.Null; }
        }

        private DAPropertyId _propertyId;

        [Description("The Property ID for this property.")]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAPropertyIdInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"), ValidValues(typeof(DAPropertyId))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DefaultValue(typeof(DAPropertyId), "")]
        [RefreshProperties(RefreshProperties.All)]
        public DAPropertyId PropertyId
        {
            get { return _propertyId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _propertyId = value;
            }
        }


        public const string DefaultQualifiedNameString = "";

        [NotNull]
        public static XmlQualifiedName DefaultQualifiedName
        {
            // XmlQualifiedName.Empty has an empty name and namespace. ResetQualifiedName restores
            // this value and ShouldSerializeQualifiedName compares against it.
            get { return XmlQualifiedName.Empty; }
        }

        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlQualifiedName _qualifiedName;

        [Description("The qualified name for this property (used with OPC XML-DA).")]
        [PropertyBehavior(true),
         InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public XmlQualifiedName QualifiedName
        {
            get { return _qualifiedName; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _qualifiedName = value;
            }
        }


        // --- Construction ---------------------------------------------------------

        /// <summary>
        /// Creates an empty instance.
        /// </summary>
        public DAPropertyElement()
            : this(new DAPropertyId(), DefaultQualifiedName, new VarType(), "", "", "")
        {
        }

        /// <summary>
        /// Creates an instance with given properties.
        /// </summary>
        public DAPropertyElement([NotNull] DAPropertyId propertyId, [NotNull] XmlQualifiedName qualifiedName,
            [NotNull] VarType dataType, [NotNull] string description)
            : this(propertyId, qualifiedName, dataType, description, "", "")
        {
            // These checks run after the chained six-argument constructor has already validated
            // the same arguments and assigned every field, because a constructor initializer runs
            // before the constructor body.
            Contract.Requires<ArgumentNullException>(propertyId != null, nameof(propertyId));
            Contract.Requires<ArgumentNullException>(dataType != null, nameof(dataType));
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), nameof(dataType));

            Contract.Requires(DAUtilities.IsValidDataType(dataType));
            Contract.Requires<ArgumentNullException>(description != null, nameof(description));
            Contract.Requires<ArgumentNullException>(qualifiedName != null, nameof(qualifiedName));
        }

        /// <summary>
        /// Creates an instance with given properties.
        /// </summary>
        public DAPropertyElement(
            [NotNull] DAPropertyId propertyId,
            [NotNull] XmlQualifiedName qualifiedName,
            [NotNull] VarType dataType,
            [NotNull] string description,
            [NotNull] string itemId,
            [NotNull] string itemPath
            )
        {
            // All arguments are checked before the first assignment. The setters below then apply
            // their own null and data-type checks again.
            Contract.Requires<ArgumentNullException>(propertyId != null, nameof(propertyId));
            Contract.Requires<ArgumentNullException>(dataType != null, nameof(dataType));
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), nameof(dataType));

            Contract.Requires(DAUtilities.IsValidDataType(dataType));
            Contract.Requires<ArgumentNullException>(description != null, nameof(description));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));
            Contract.Requires<ArgumentNullException>(itemPath != null, nameof(itemPath));
            Contract.Requires<ArgumentNullException>(qualifiedName != null, nameof(qualifiedName));

            // Assigning through the properties keeps the setter rules in one place. The order of
            // these assignments has no effect, since no setter reads another member.
            this.DataType = dataType;
            this.Description = description;
            this.ItemId = itemId;
            this.ItemPath = itemPath;
            this.PropertyId = propertyId;
            this.QualifiedName = qualifiedName;
        }

        // Chaining to the parameterless constructor first gives every field a valid default. Each
        // value is then read under the same key GetObjectData writes and passed through its
        // validating setter, so a value the setter rejects makes deserialization throw.
        private DAPropertyElement([NotNull] System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            DataType = info.GetObjectNotNull<VarType>("DataType");
            Description = info.GetStringNotNull("Description");
            ItemId = info.GetStringNotNull("ItemId");
            ItemPath = info.GetStringNotNull("ItemPath");
            PropertyId = info.GetObjectNotNull<DAPropertyId>("PropertyId");
            QualifiedName = info.GetObjectNotNull<XmlQualifiedName>("QualifiedName");
        }
        // --- Operators ------------------------------------------------------------

        public static bool operator ==([CanBeNull] DAPropertyElement propertyElement1, [CanBeNull] DAPropertyElement propertyElement2)
        {
            // Optimization
            if (ReferenceEquals(propertyElement1, propertyElement2))
            {
                // This covers the same instance and also the case where both operands are null.
                return true;
            }
            if (ReferenceEquals(propertyElement1, null) || ReferenceEquals(propertyElement2, null))
            {
                // Exactly one operand is null at this point.
                return false;
            }

            // Both operands are non-null, so the result comes from Equals, which also requires the
            // same runtime type.
            return (propertyElement1.Equals(propertyElement2));
        }

        public static bool operator !=([CanBeNull] DAPropertyElement propertyElement1, [CanBeNull] DAPropertyElement propertyElement2)
        {
            return !(propertyElement1 == propertyElement2);
        }


        [CanBeNull]
        public static implicit operator String([CanBeNull] DAPropertyElement propertyElement)
        {
            // A null element converts to a null string instead of throwing; any other element
            // converts to its ToString display form.
            if (propertyElement == null)
            {
                return null;
            }
            return propertyElement.ToString();
        }


        // --- Methods --------------------------------------------------------------

        public override bool Equals(object obj)
        {
            // The runtime type must match exactly; because the class is sealed, this only excludes
            // objects of other types.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var other = (DAPropertyElement)obj;
            // All six members must match. Each comparison uses that type's == operator, which
            // compares string content for strings and compares name and namespace for
            // XmlQualifiedName.
            return
                (other.DataType == this.DataType)
                && (other.Description == this.Description)
                && (other.ItemId == this.ItemId)
                && (other.ItemPath == this.ItemPath)
                && (other.PropertyId == this.PropertyId)
                && (other.QualifiedName == this.QualifiedName)
                ;
        }


        public override int GetHashCode()
        {
            // Only the property ID and qualified name are combined. Both are part of Equals, so
            // equal elements hash alike. For example, two elements with the same property ID and
            // qualified name but descriptions "A" and "B" get the same hash yet are unequal.
            return PropertyId.GetHashCode() ^ QualifiedName.GetHashCode();
        }


        public override string ToString()
        {
            // The output shows the property ID unless it reports IsNull, otherwise the qualified
            // name, followed by the description in quotes. With a null property ID, qualified name
            // "Value" in no namespace and description "Current value", the result is: Value,
            // "Current value".
            return string.Format(CultureInfo.CurrentCulture, @"{0}, ""{1}""",
                ((!PropertyId.IsNull) ? PropertyId : QualifiedName), Description);
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void GetObjectData([NotNull] System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            // Exactly the six keys the private serialization constructor reads are written here.
            // Renaming any key breaks reading of streams written with the old key.
            Contract.Requires(info != null);

            info.AddValue("DataType", DataType);
            info.AddValue("Description", Description);
            info.AddValue("ItemId", ItemId);
            info.AddValue("ItemPath", ItemPath);
            info.AddValue("PropertyId", PropertyId);
            info.AddValue("QualifiedName", QualifiedName);
        }

        string _DAPropertyElement.DisplayString
        {
            // COM clients get the same text as ToString.
            get { return ToString(); }
        }

        string _DAPropertyElement.Description
        {
            get { return Description; }
            // COM clients may pass null, and it becomes an empty string because the .NET setter
            // refuses null.
            set { Description = value ?? ""; }
        }

        string _DAPropertyElement.ItemId
        {
            get { return ItemId; }
            // A null item ID from COM is stored as an empty string.
            set { ItemId = value ?? ""; }
        }

        string _DAPropertyElement.ItemPath
        {
            get { return ItemPath; }
            // A null item path from COM is stored as an empty string.
            set { ItemPath = value ?? ""; }
        }

        string _DAPropertyElement.QualifiedNameString
        {
            get { return QualifiedNameString; }
            // A null from COM becomes an empty string, which is then parsed into the qualified
            // name.
            set { QualifiedNameString = value ?? ""; }
        }

        private void ResetQualifiedName()
        {
            // The ComponentModel Reset/ShouldSerialize convention finds this method by name, so a
            // designer's reset restores XmlQualifiedName.Empty.
            this.QualifiedName = DefaultQualifiedName;
        }

        private bool ShouldSerializeQualifiedName()
        {
            // The result is true when the value differs from XmlQualifiedName.Empty;
            // XmlQualifiedName's != compares both name and namespace.
            return this.QualifiedName != DefaultQualifiedName;
        }

        Type _DAPropertyElement.GetType()
        {
            // COM clients get the .NET runtime type through the interface.
            return GetType();
        }
    }
}
