/*
 * Holds the settings that decide which server certificates a client accepts: a flag to accept any
 * certificate, a flag that lets the interactive user accept a certificate that failed other
 * checks, and a set of endpoint URL strings trusted regardless of their certificate. The
 * constructors fill these three values either from the Default constants or from another instance,
 * and the copy gets its own set. TrustEndpointUrlString, DistrustEndpointUrlString and
 * IsEndpointUrlStringTrusted all work on the set that TrustedEndpointUrlStrings holds, so whoever
 * also holds that set sees every change made through them. Equality compares both flags and the
 * set contents regardless of order, and the hash is kept consistent with that. The explicit COM
 * interface members turn a null URL into an empty string and then delegate to the public methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Contains parameters that determine which certificates are accepted.
/// </summary>
// ReSharper disable ClassWithVirtualMembersNeverInherited.Global
[PublicAPI]
[Serializable]
[Description("Contains parameters that determine which certificates are accepted.")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UACertificateAcceptancePolicy))]
[ComVisible(true)]
[Guid("2CBA7587-F230-4655-88A8-D14C05F3E470")]
[Designable]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UACertificateAcceptancePolicy))]
[Instances("BriviNex.EasyOpcUAFactory.UACertificateAcceptancePolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class UACertificateAcceptancePolicy : Parameters, _UACertificateAcceptancePolicy
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UACertificateAcceptancePolicy()
    {
        this.AcceptAnyCertificate = DefaultAcceptAnyCertificate;
        this.AllowUserAcceptCertificate = DefaultAllowUserAcceptCertificate; 
        // DefaultTrustedEndpointUrlStrings builds a new empty set on every read, so each new
        // instance gets its own set rather than sharing one.
        this.TrustedEndpointUrlStrings = DefaultTrustedEndpointUrlStrings;
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UACertificateAcceptancePolicy([NotNull] UACertificateAcceptancePolicy policy)
    {
        if (policy == null)
            throw new ArgumentNullException(nameof(policy));
        // Marks the null check above as the method's Code Contracts precondition block.
        Contract.EndContractBlock();

        this.AcceptAnyCertificate = policy.AcceptAnyCertificate;
        this.AllowUserAcceptCertificate = policy.AllowUserAcceptCertificate;

        // Force reallocation of the set; even though the set items are immutable.
        var trustedEndpointUrlStrings = new StringSet(policy.TrustedEndpointUrlStrings);
        // Because of the new set, later Trust or Distrust calls on either instance leave the other
        // one unchanged, and both start out equal under MembersEqual.
        this.TrustedEndpointUrlStrings = trustedEndpointUrlStrings;
    }

    // Returns a new instance on each access, so a caller can change the result without affecting
    // other callers.
    [NotNull]
    public static UACertificateAcceptancePolicy Default => new UACertificateAcceptancePolicy();

    /// <summary>Indicates whether two object references are equal.</summary>
    /// <returns>true if <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, false.</returns>
    /// <remarks>
    /// <para>If both <paramref name="left"/> and <paramref name="right"/> are null, entities are equal.</para>
    /// <para>If only one of <paramref name="left"/> and <paramref name="right"/> is null, entities are not equal.</para>
    /// <para>The Equals method is called to determine equality of non-null entities.</para>
    /// </remarks>
    public static bool operator ==([CanBeNull] UACertificateAcceptancePolicy left, [CanBeNull] UACertificateAcceptancePolicy right)
    {
        // Object.Equals returns true for two nulls or the same reference, false when only one side
        // is null, and otherwise calls the overridden Equals below.
        return Object.Equals(left, right);
    }

    /// <summary>Indicates whether two object references are not equal.</summary>
    /// <returns>true if <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, false.</returns>
    /// <remarks>
    /// <para>If both <paramref name="left"/> and <paramref name="right"/> are null, entities are equal.</para>
    /// <para>If only one of <paramref name="left"/> and <paramref name="right"/> is null, entities are not equal.</para>
    /// <para>The Equals method is called to determine equality of non-null entities.</para>
    /// </remarks>
    public static bool operator !=([CanBeNull] UACertificateAcceptancePolicy left, [CanBeNull] UACertificateAcceptancePolicy right)
    {
        return (!Object.Equals(left, right));
    }

    // This is a property, not a field, so every read yields a fresh empty set; the constructor,
    // ResetTrustedEndpointUrlStrings and ShouldSerializeTrustedEndpointUrlStrings rely on that.
    [NotNull]
    static StringSet DefaultTrustedEndpointUrlStrings => new StringSet();

    // Used both by the constructor and by the DefaultValue attribute, so the designer's idea of
    // the default matches what a new instance holds.
    public const bool DefaultAcceptAnyCertificate = false;

    [Description(
        "Determines whether the client accepts any server certificate, even if a certificate validation error occurs.")]
    [DefaultValue(DefaultAcceptAnyCertificate)]
    [ValidValue(DefaultAcceptAnyCertificate)]
    [ValidValue(!DefaultAcceptAnyCertificate)]
    [PropertyBehavior(true)]
    public bool AcceptAnyCertificate { get; set; }

    // Unlike AcceptAnyCertificate, this defaults to true.
    public const bool DefaultAllowUserAcceptCertificate = true;

    [Description(
        "Determines whether the interactive user can be prompted to and accept a server certificate that has failed other validation checks.")]
    [DefaultValue(DefaultAllowUserAcceptCertificate)]
    [ValidValue(DefaultAllowUserAcceptCertificate)]
    [ValidValue(!DefaultAllowUserAcceptCertificate)]
    [PropertyBehavior(true)]
    public bool AllowUserAcceptCertificate { get; set; }

    // Written only through the TrustedEndpointUrlStrings setter, which keeps it non-null after
    // construction.
    StringSet _trustedEndpointUrlStrings;

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [Description("An array of endpoint URLs that are always trusted, without regard for the certificate provided.")]
    [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
    [PropertyBehavior(true)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [Editor("BriviNex.BaseLib.Design.StringSetEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [RefreshProperties(RefreshProperties.All)]
    public StringSet TrustedEndpointUrlStrings
    {
        get => this._trustedEndpointUrlStrings;
        set
        {
            // Code Contracts preconditions: the set must not be null, and no element may be null;
            // the leading null test keeps the second check from enumerating a null set.
            Contract.Requires<ArgumentNullException>(value != null);
            Contract.Requires((value == null) || Contract.ForAll(value, s => s != null));
            // Stores the caller's set by reference without copying it, so later changes the caller
            // makes to that set show up in this policy.
            this._trustedEndpointUrlStrings = value;
        }
    }

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Untrust")]
    [Description("Removes a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public void DistrustEndpointUrlString([NotNull] string endpointUrlString)
    {
        if (endpointUrlString == null)
            throw new ArgumentNullException(nameof(endpointUrlString));

        // Removing a URL that is not in the set returns early and changes nothing.
        if (!IsEndpointUrlStringTrusted(endpointUrlString))
            return;

        this.TrustedEndpointUrlStrings.Remove(endpointUrlString);
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires the exact same runtime type, so an instance of a derived class never equals a
        // base instance even when the members match.
        return obj.GetType() == this.GetType() && this.MembersEqual((UACertificateAcceptancePolicy) obj);
    }

    public override int GetHashCode()
    {
        // Multiplication binds tighter than XOR, so each flag's hash is scaled by 397 before the
        // XOR; set elements are XORed together so their order does not matter, matching SetEquals
        // in MembersEqual. Example: false, true and an empty set give 0 ^ 397 ^ 0 = 397.
        return this.AcceptAnyCertificate.GetHashCode() * 397 ^ this.AllowUserAcceptCertificate.GetHashCode() * 397 ^
               this.TrustedEndpointUrlStrings.Aggregate(0, (current, s) => current ^ s.GetHashCode());
    }

    /// <summary>
    /// Display string of the instance, for interactive UI.
    /// </summary>
    string _UACertificateAcceptancePolicy.DisplayString => this.ToString();

    /// <summary>
    /// Standard name of the instance, for persistence.
    /// </summary>
    string _UACertificateAcceptancePolicy.StandardName
    {
        // Forwards both accessors to the base class's implementation of _Parameters.StandardName.
        get => ((_Parameters)this).StandardName;
        set => ((_Parameters)this).StandardName = value;
    }

    /// <summary>
    /// Equivalent to <c>DistrustEndpointUrlString()</c>, just accepts null values.
    /// </summary>
    void _UACertificateAcceptancePolicy.DistrustEndpointUrlString(string endpointUrlString)
    {
        // Maps null to an empty string, so a COM caller passing null acts on the empty-string
        // entry instead of getting ArgumentNullException.
        this.DistrustEndpointUrlString(endpointUrlString ?? string.Empty);
    }

    /// <summary>
    /// Equivalent to <c>IsEndpointUrlStringTrusted()</c>, just accepts null values.
    /// </summary>
    bool _UACertificateAcceptancePolicy.IsEndpointUrlStringTrusted(string endpointUrlString)
    {
        // Null becomes an empty string, so the result reports whether the empty string is in the
        // trusted set.
        return this.IsEndpointUrlStringTrusted(endpointUrlString ?? string.Empty);
    }

    /// <summary>
    /// Equivalent to <c>TrustEndpointUrlString()</c>, just accepts null values.
    /// </summary>
    void _UACertificateAcceptancePolicy.TrustEndpointUrlString(string endpointUrlString)
    {
        // Null becomes an empty string, which is then added to the trusted set like any other
        // string.
        this.TrustEndpointUrlString(endpointUrlString ?? string.Empty);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UACertificateAcceptancePolicy other)
    {
        if (other == null)
            throw new ArgumentNullException(nameof(other));
        Contract.EndContractBlock();

        // SetEquals compares contents only, so two sets built by adding the same URLs in different
        // orders count as equal.
        return this.AcceptAnyCertificate.Equals(other.AcceptAnyCertificate) &&
               this.AllowUserAcceptCertificate.Equals(other.AllowUserAcceptCertificate) &&
               this.TrustedEndpointUrlStrings.SetEquals(other.TrustedEndpointUrlStrings);
    }

    protected void ResetTrustedEndpointUrlStrings()
    {
        // Replaces the set with a new empty one rather than clearing it, so a set shared with a
        // caller through the setter keeps its elements.
        this.TrustedEndpointUrlStrings = DefaultTrustedEndpointUrlStrings;
    }

    protected bool ShouldSerializeTrustedEndpointUrlStrings()
    {
        // The default is an empty set, so this returns true exactly when at least one URL is
        // trusted; the component model uses it to decide whether the property is persisted.
        return (!this.TrustedEndpointUrlStrings.SetEquals(DefaultTrustedEndpointUrlStrings));
    }

    [Description("Determines whether a given endpoint URL is always trusted, without regard for the certificate provided.")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
    public bool IsEndpointUrlStringTrusted([NotNull] string endpointUrlString)
    {
        if (endpointUrlString == null)
            throw new ArgumentNullException(nameof(endpointUrlString));

        // Matching is done by StringSet.Contains, so it follows that set's own string comparison.
        return this.TrustedEndpointUrlStrings.Contains(endpointUrlString);
    }

    [Description("Adds a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public void TrustEndpointUrlString([NotNull] string endpointUrlString)
    {
        if (endpointUrlString == null)
            throw new ArgumentNullException(nameof(endpointUrlString));

        // A URL that is already trusted is not added again, so repeated calls leave a single
        // entry.
        if (this.IsEndpointUrlStringTrusted(endpointUrlString))
            return;

        this.TrustedEndpointUrlStrings.Add(endpointUrlString);
    }

    Type _UACertificateAcceptancePolicy.GetType()
    {
        // Object.GetType is non-virtual and returns the runtime type, so COM clients see the
        // actual derived class when there is one.
        return base.GetType();
    }
  }
}
