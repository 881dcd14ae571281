/*
 * Holds the certificate-acceptance settings: a flag to accept any certificate, a flag to let the
 * interactive user accept one, and a set of endpoint URL strings. The public constructor assigns
 * each setting its default. The ResetTrustedEndpointUrlStrings and
 * ShouldSerializeTrustedEndpointUrlStrings pair measures the URL set against that same default.
 * The == and != operators route to Equals, which checks null, identity and exact runtime type
 * before calling MembersEqual. GetHashCode mixes both flags with an order-independent hash of the
 * URL set, and explicit interface members expose the type to COM, mapping null strings to empty
 * ones.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

// ReSharper disable BaseObjectEqualsIsObjectEquals
// ReSharper disable StyleCop.SA1649

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains parameters that determine which certificates are accepted.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UACertificateAcceptancePolicy))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that determine which certificates are accepted.")]
    [BaseLib.Annotations.Designable]
    [Guid("2CBA7587-F230-4655-88A8-D14C05F3E470")]
    [Instances(typeof(UACertificateAcceptancePolicy))]
    [Instances("BriviNex.EasyOpcUAFactory.UACertificateAcceptancePolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UACertificateAcceptancePolicy : BaseLib.Parameters,
        _UACertificateAcceptancePolicy
    {
        /// <summary>
        /// The default value of <see cref="AcceptAnyCertificate" /> property.
        /// </summary>
        public const bool DefaultAcceptAnyCertificate = false;

        /// <summary>
        /// The default value of <see cref="AllowUserAcceptCertificate" /> property.
        /// </summary>
        public const bool DefaultAllowUserAcceptCertificate = true;

        // Assigns each property the value that its DefaultValue attribute and Default constant
        // declare. DefaultTrustedEndpointUrlStrings is also the value that
        // ResetTrustedEndpointUrlStrings restores.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UACertificateAcceptancePolicy()
        {
            this.AcceptAnyCertificate = DefaultAcceptAnyCertificate;
            this.AllowUserAcceptCertificate = DefaultAllowUserAcceptCertificate;
            this.TrustedEndpointUrlStrings = DefaultTrustedEndpointUrlStrings;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UACertificateAcceptancePolicy([NotNull] UACertificateAcceptancePolicy policy)
        {
            // A null source is handed to the contract helper as a not-null requirement, before the
            // constructor does anything else.
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(policy, nameof(policy));
        }

        [NotNull]
        public static UACertificateAcceptancePolicy Default
        {
            get
            {
                BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UACertificateAcceptancePolicy>();
                return null;
            }
        }

        // The static object.Equals returns true for two nulls and false when only one side is
        // null. Otherwise it calls the virtual Equals override below.
        public static bool operator ==([CanBeNull] UACertificateAcceptancePolicy left, [CanBeNull] UACertificateAcceptancePolicy right)
        {
            return Equals(left, right);
        }

        // This is the exact negation of ==, so the two operators always agree, including when an
        // operand is null.
        public static bool operator !=([CanBeNull] UACertificateAcceptancePolicy left, [CanBeNull] UACertificateAcceptancePolicy right)
        {
            return !Equals(left, right);
        }

        // Both true and false are listed as valid values. The DefaultValue of false matches
        // DefaultAcceptAnyCertificate, which the parameterless constructor assigns.
        [ValidValue(true)]
        [Description("Determines whether the client accepts any server certificate, even if a certificate validation error occurs.")]
        [ValidValue(false)]
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        public bool AcceptAnyCertificate
        {
            get;
            set;
        }

        // The DefaultValue of true matches DefaultAllowUserAcceptCertificate, so a freshly
        // constructed policy lets the user accept certificates.
        [ValidValue(true)]
        [Description("Determines whether the interactive user can be prompted to and accept a server certificate that has failed other validation checks.")]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [DefaultValue(true)]
        public bool AllowUserAcceptCertificate
        {
            get;
            set;
        }

        // Designer serialization writes the set's contents rather than a reference.
        // RefreshProperties.All makes a property grid re-read every property after this one
        // changes. The InvalidValue attribute declares null as invalid, paired with
        // ArgumentNullException.
        [Description("An array of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        [Editor("BriviNex.BaseLib.Design.StringSetEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyBehavior(true)]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public StringSet TrustedEndpointUrlStrings
        {
            get;
            set;
        }

        [Description("Removes a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Untrust")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public void DistrustEndpointUrlString([NotNull] string endpointUrlString)
        {
            // The argument goes to the contract helper as a not-null requirement. COM callers
            // never trigger it, because their wrapper substitutes an empty string for null.
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointUrlString, nameof(endpointUrlString));
        }

        public override bool Equals(object obj)
        {
            // The checks run in order: null is unequal, the same reference is equal, and a
            // different runtime type is unequal.
            if(ReferenceEquals(null, obj))
                return false;
            if(ReferenceEquals(this, obj))
                return true;
            // The exact type comparison means an instance of a derived class never equals a
            // base-class instance, even with the same settings. This keeps the check symmetric.
            if(obj.GetType() != GetType())
                return false;
            return this.MembersEqual((UACertificateAcceptancePolicy)obj);
        }

        public override int GetHashCode()
        {
            // Both flags use the same multiplier, and bool hashes to 1 or 0, so (true, false) and
            // (false, true) both give 397. XOR over the URL strings ignores order, which suits a
            // set, and an empty set contributes 0. Example: false, true and an empty set give 0 ^
            // 397 ^ 0 = 397.
            return
                (this.AcceptAnyCertificate.GetHashCode()*397) ^
                (this.AllowUserAcceptCertificate.GetHashCode()*397) ^
                this.TrustedEndpointUrlStrings.Aggregate(0, (current, s) => current ^ s.GetHashCode());
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Description("Determines whether a given endpoint URL is always trusted, without regard for the certificate provided.")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public bool IsEndpointUrlStringTrusted([NotNull] string endpointUrlString)
        {
            // The argument goes to the contract helper as a not-null requirement. The COM entry
            // point passes an empty string instead of null.
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointUrlString, nameof(endpointUrlString));
            return false;
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Description("Adds a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        public void TrustEndpointUrlString([NotNull] string endpointUrlString)
        {
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointUrlString, nameof(endpointUrlString));
        }

        #region Implementation of _UACertificateAcceptancePolicy

        // The COM display text is whatever ToString returns for this instance.
        string _UACertificateAcceptancePolicy.DisplayString => this.ToString();

        string _UACertificateAcceptancePolicy.StandardName
        {
            get
            {
                BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
                return null;
            }
            // The value is written through the base class's _Parameters interface. A plain
            // property access here would resolve to this explicit implementation rather than the
            // base one.
            set => ((BaseLib._Parameters)this).StandardName = value;
        }

        void _UACertificateAcceptancePolicy.DistrustEndpointUrlString(string endpointUrlString)
        {
            // Null from a COM caller becomes an empty string, so the public method's not-null
            // contract holds.
            this.DistrustEndpointUrlString(endpointUrlString ?? "");
        }

        bool _UACertificateAcceptancePolicy.IsEndpointUrlStringTrusted(string endpointUrlString)
        {
            // Null becomes an empty string before the public check is consulted, so a null from
            // COM gets the same answer as "".
            return this.IsEndpointUrlStringTrusted(endpointUrlString ?? "");
        }

        void _UACertificateAcceptancePolicy.TrustEndpointUrlString(string endpointUrlString)
        {
            // Null is replaced by an empty string, matching the other COM string entry points.
            this.TrustEndpointUrlString(endpointUrlString ?? "");
        }

        Type _UACertificateAcceptancePolicy.GetType()
        {
            // Returns the runtime type, so a derived instance reports its own type through the COM
            // interface.
            return GetType();
        }

        #endregion // Implementation of _UACertificateAcceptancePolicy

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UACertificateAcceptancePolicy other)
        {
            // Equals calls this only after it has proven the argument non-null and of exactly this
            // runtime type, so the cast there cannot fail.
            BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, nameof(other));
            return false;
        }

        // The component model finds ResetX and ShouldSerializeX methods by name. A property grid
        // calls this method to restore the default URL set.
        protected void ResetTrustedEndpointUrlStrings()
        {
            this.TrustedEndpointUrlStrings = DefaultTrustedEndpointUrlStrings;
        }

        protected bool ShouldSerializeTrustedEndpointUrlStrings()
        {
            // SetEquals compares contents without regard to order. The set is persisted only when
            // its members differ from the default set, for example after TrustEndpointUrlString
            // adds a URL.
            return !this.TrustedEndpointUrlStrings.SetEquals(DefaultTrustedEndpointUrlStrings);
        }

        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
        }
    }
}
