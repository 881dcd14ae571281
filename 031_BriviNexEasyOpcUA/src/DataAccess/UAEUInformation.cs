namespace BriviNex.EasyOpc.UA.DataAccess
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Annotations;
    #endregion

    /// <summary>
    /// This structure contains information about the EngineeringUnits.
    /// </summary>
    [Designable]
    [ComVisible(true)]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("This structure contains information about the EngineeringUnits.")]
    [Instances("BriviNex.EasyOpcUAFactory.DataAccess.UAEUInformationInstances, BriviNex.EasyOpcUAFactory")]
    [Instances(typeof(UAEUInformation))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        MessageId = "UAEU")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId = "CheckSpelling_EngineeringUnits")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAEUInformation))]
    [Guid("2C6C44D7-7437-4F60-BF1C-5F783F4BDDCD")]
    public class UAEUInformation : _UAEUInformation
    {
        #region Constructors and Destructor

        /// <summary>
        /// Creates an instance with default property values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEUInformation()
            : this("", UAEUInformation.DefaultUnitId, "", "")
        {
        }

        /// <summary>
        /// Creates an instance with specified property values.
        /// </summary>
        /// <param name="namespaceUriString">The initial value of the <see cref="NamespaceUriString"/> property.</param>
        /// <param name="unitId">The initial value of the <see cref="UnitId"/> property.</param>
        /// <param name="displayName">The initial value of the <see cref="DisplayName"/> property.</param>
        /// <param name="description">The initial value of the <see cref="Description"/> property.</param>
        /// <exception cref="System.ArgumentNullException">
        /// A <paramref name="namespaceUriString"/>, <paramref name="displayName"/> or <paramref name="description"/> is
        /// <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UAEUInformation([NotNull] string namespaceUriString, int unitId, [NotNull] string displayName,
            [NotNull] string description)
        {
            // All three string arguments are checked before any field is set. The fields are
            // declared not-null, and ToString and Equals read them without further null checks.
            if (namespaceUriString == null)
                throw new ArgumentNullException("namespaceUriString");
            if (displayName == null)
                throw new ArgumentNullException("displayName");
            if (description == null)
                throw new ArgumentNullException("description");

            // The fields are set directly instead of through the property setters, because the
            // arguments have already passed the same null checks those setters make.
            _namespaceUriString = namespaceUriString;
            UnitId = unitId;
            _displayName = displayName;
            _description = description;
        }

        #endregion

        #region Default Value Constants

        /// <summary>
        /// Specifies the default value for the <see cref="UnitId"/> property.
        /// </summary>
        public const int DefaultUnitId = -1;

        #endregion

        #region Operators

        /// <summary>
        /// Tests the equality of two <see cref="UAEUInformation"/> structures.
        /// </summary>
        /// <param name="left">Structure on the left hand side of the equality operator.</param>
        /// <param name="right">Structure on the right hand side of the equality operator.</param>
        /// <returns>
        /// The result of the operation.
        /// </returns>
        public static bool operator ==([CanBeNull] UAEUInformation left, [CanBeNull] UAEUInformation right)
        {
            // object.Equals returns true when both sides are null and false when only one is.
            // Otherwise it calls the virtual Equals(object). Using == on the operands here would
            // call this operator again.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Tests the inequality of two <see cref="UAEUInformation"/> structures.
        /// </summary>
        /// <param name="left">Structure on the left hand side of the inequality operator.</param>
        /// <param name="right">Structure on the right hand side of the inequality operator.</param>
        /// <returns>
        /// The result of the operation.
        /// </returns>
        public static bool operator !=([CanBeNull] UAEUInformation left, [CanBeNull] UAEUInformation right)
        {
            // This is the exact negation of the equality operator, so == and != can never both be
            // true for the same pair.
            return !object.Equals(left, right);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Contains the full name or the description for the engineering unit such as ”hour” or ”meter per
        /// second”
        /// </summary>
        /// <value>
        /// The value of this property cannot be <b>null</b>.
        /// </value>
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [DefaultValue("")]
        [Description(
            @"Contains the full name of the engineering unit such as ”hour” or ”meter per second”."
            )]
        public string Description
        {
            get { return _description; }
            set
            {
                // Null is rejected so that the field keeps its not-null rule. The COM-facing
                // setter below turns null into an empty string before it reaches this check.
                if (value == null)
                {
                    throw new ArgumentNullException(
                        @"value", @"Property is of a reference type, null value is not allowed.");
                }
                _description = value;
            }
        }


        [NotNull]
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;

        /// <summary>
        /// Display name of the engineering unit.
        /// </summary>
        /// <value>
        /// The value of this property cannot be <b>null</b>.
        /// </value>
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [DefaultValue("")]
        [Description(
            "The display name of the engineering unit is typically the abbreviation of the engineering"
            + " unit, e.g. ”h” for hour or ”m/s” for meter per second.")]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(
                        "value", @"Property is of a reference type, null value is not allowed.");
                }
                _displayName = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _displayName;

        /// <summary>
        /// Organization (company, standards organization) defining the EUInformation.
        /// </summary>
        /// <value>
        /// The value of this property cannot be <b>null</b>.
        /// </value>
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [Description(
            @"Identifies the organization (company, standards organization) that defines the EUInformation."
            )]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue("")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_EUInformation")]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(
                        "value", @"Property is of a reference type, null value is not allowed.");
                }
                _namespaceUriString = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _namespaceUriString;

        /// <summary>
        /// Identifier for programmatic evaluation.
        /// </summary>
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(2)]
        [ValidValue(-2)]
        [ValidValues(typeof(int))]
        [Description("Identifier for programmatic evaluation.")]
        [DefaultValue(UAEUInformation.DefaultUnitId)]
        public int UnitId { get; set; }

        /// <summary>
        /// Name of the engineering unit.
        /// </summary>
        string _UAEUInformation.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Contains the full name or the description for the engineering unit such as ”hour” or ”meter per
        /// second”
        /// </summary>
        string _UAEUInformation.Description
        {
            get { return Description; }
            // A COM caller may pass a null string. It is stored as an empty string, so the public
            // setter's ArgumentNullException does not reach COM clients.
            set { Description = value ?? ""; }
        }

        /// <summary>
        /// Display name of the engineering unit.
        /// </summary>
        string _UAEUInformation.DisplayName
        {
            get { return DisplayName; }
            // A null from COM becomes an empty string here, as it does for Description.
            set { DisplayName = value ?? ""; }
        }

        /// <summary>
        /// Organization (company, standards organization) defining the EUInformation.
        /// </summary>
        string _UAEUInformation.NamespaceUriString
        {
            get { return NamespaceUriString; }
            // A null from COM becomes an empty string here, as it does for Description.
            set { NamespaceUriString = value ?? ""; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current
        /// <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current
        /// <see cref="T:System.Object"/>. </param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="T:System.Object"/> is equal to the current
        /// <see cref="T:System.Object"/>; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The checks run in this order: null, same reference, then the exact runtime type.
            // Requiring the exact type means a derived instance never equals a base instance with
            // the same fields, so equality stays symmetric.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAEUInformation) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses only NamespaceUriString and UnitId, which are a subset of the fields
            // that Equals compares. Equal instances therefore always hash alike. Instances that
            // differ only in DisplayName or Description get the same hash.
            return NamespaceUriString.GetHashCode() ^ UnitId.GetHashCode();
        }

        /// <summary>
        /// Returns the display string for the object.
        /// </summary>
        /// <returns>
        /// The string that is appropriate to display and describes the current state of the object.
        /// Same as the read-only <see cref="DisplayString">DisplayString</see> property.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // The display string stays empty unless both Description and NamespaceUriString are
            // non-empty. A default-constructed instance therefore shows "".
            if (string.IsNullOrEmpty(Description))
                return "";

            if (string.IsNullOrEmpty(NamespaceUriString))
                return "";

            // DisplayName is preferred when present. For example, namespace "x", description
            // "hour" and display name "h" give "h". With an empty display name the result is
            // "hour".
            if (!string.IsNullOrEmpty(DisplayName))
                return DisplayName;

            return Description;
        }

        /// <summary>
        /// Tests for structural equivalence of the instance data with another instance.
        /// </summary>
        /// <param name="other">The other instance.</param>
        /// <returns>
        /// <b>true</b> if the two instances are (structurally) equivalent,
        /// <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAEUInformation other)
        {
            // Equals(object) removes null and foreign types before it reaches this overload. A
            // null here can only come from a derived class calling it directly.
            if (other == null)
                throw new ArgumentNullException("other");

            // All four members must match, and strings are compared ordinally and case-sensitively
            // with ==.
            return NamespaceUriString == other.NamespaceUriString && UnitId == other.UnitId
                && DisplayName == other.DisplayName
                && Description == other.Description;
        }

        /// <summary>
        /// Returns the <see cref="Type"/> of the current instance.
        /// </summary>
        /// <remarks>
        /// It is never needed to call this method directly from C# code, but COM clients need this method.
        /// </remarks>
        Type _UAEUInformation.GetType()
        {
            // This explicit implementation exposes GetType through the COM interface, where the
            // inherited object method is not visible.
            return GetType();
        }

        #endregion
    }
}
