using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Selectors;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.IdentityModel.User
{
    // Value type: equality and hashing depend only on IsConfigured, so two separately built
    // instances with the same flag compare equal and hash alike.
    [Serializable]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("64D7A89F-8DA0-4339-8C65-A27474C547B6")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_AnonymousTokenInfo))]
    [ComVisible(true)]
    [Description("An anonymous token info.")]
    [Instances("BriviNex.BaseLibFactory.IdentityModel.User.AnonymousTokenInfoInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(AnonymousTokenInfo))]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    public class AnonymousTokenInfo : TokenInfo, _AnonymousTokenInfo
    {

        /// <summary>
        ///    A default standard name of an instance.
        /// </summary>

        public const String DefaultStandardName = "Configured";

        /// <summary>
        ///    A default value of the <see cref="IsConfigured"/> property.
        /// </summary>

        public const Boolean DefaultIsConfigured = true;

        /// <summary>
        ///    Initializes a new instance.
        /// </summary>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AnonymousTokenInfo()
            // (The responsibility of correct operation is assumed by the overridden property getters and setters.)
        {
            // This sets the flag explicitly because an auto-property defaults to false, while
            // DefaultIsConfigured declares true. Removing it would make a new instance read as not
            // configured, which would contradict the designer default.
            IsConfigured = true;
        }

        /// <summary>
        ///    Initializes a new instance using an existing instance.
        /// </summary>
        /// <param name="anonymousTokenInfo">Existing instance to use.</param>
        /// <exception cref="ArgumentNullException">
        ///    <para><paramref name="anonymousTokenInfo"/> is <b>null</b>.</para>
        /// </exception>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public AnonymousTokenInfo([NotNull] AnonymousTokenInfo anonymousTokenInfo)
            // (The responsibility of correct operation is assumed by the overridden property getters and setters.)
        {
            // Code Contracts
            ContractUtils.RequiresNotNull(anonymousTokenInfo, "anonymousTokenInfo");

            // This guard looks redundant after RequiresNotNull. It matters when contract checks
            // are compiled out, where a null argument would otherwise throw a
            // NullReferenceException here.
            if (anonymousTokenInfo != null)
                IsConfigured = anonymousTokenInfo.IsConfigured;
        }


        /// <summary>
        ///    Returns an instance, which represents a known configured token.
        /// </summary>
        /// <value>
        ///    An <see cref="AnonymousTokenInfo"/> instance, which represents an anonymous token.
        /// </value>

        [NotNull]
        public static AnonymousTokenInfo Configured
        {
            // Every read builds a fresh instance, so callers may mutate the result without
            // affecting later reads or other holders.
            get
            {
                ContractUtils.EnsuresNotNullResult<AnonymousTokenInfo>();

                return new AnonymousTokenInfo();
            }
        }

        /// <summary>
        ///    Returns an instance, which represents a known not configured token.
        /// </summary>
        /// <value>
        ///    An <see cref="AnonymousTokenInfo"/> instance, which represents a not configured anonymous token.
        /// </value>

        [NotNull]
        public static AnonymousTokenInfo NotConfigured
        {
            // This is also a fresh instance on each read. Only the flag differs from Configured,
            // so the two compare unequal.
            get
            {
                ContractUtils.EnsuresNotNullResult<AnonymousTokenInfo>();

                // Despite its name, this local ends up not configured.
                AnonymousTokenInfo configuredAnonymousTokenInfo = new AnonymousTokenInfo();
                configuredAnonymousTokenInfo.IsConfigured = false;
                return configuredAnonymousTokenInfo;
            }
        }

        /// <summary>
        ///    Implements the operator ==.
        /// </summary>
        /// <param name="left">Object to the left of the operator.</param>
        /// <param name="right">Object to the right of the operator.</param>
        /// <returns>
        ///    True, if the parameters ire equivalent, false otherwise.
        /// </returns>

        public static bool operator ==([CanBeNull] AnonymousTokenInfo left, [CanBeNull] AnonymousTokenInfo right)
        {
            // This calls static object.Equals, which handles null on either side before reaching
            // the Equals override. null == null is true and null == instance is false.
            return Equals(left, right);
        }

        /// <summary>
        ///    Implements the operator !=.
        /// </summary>
        /// <param name="left">Object to the left of the operator.</param>
        /// <param name="right">Object to the right of the operator.</param>
        /// <returns>
        ///    True, if the parameters are not equivalent, false if they are equivalent.
        /// </returns>

        public static bool operator !=([CanBeNull] AnonymousTokenInfo left, [CanBeNull] AnonymousTokenInfo right)
        {
            // Defined as the exact negation of ==, so the two operators can never disagree.
            return !Equals(left, right);
        }

        /// <summary>
        ///    The property <see cref="IsConfigured"/> value.
        /// </summary>
        [Description("Determines whether the anonymous token is configured and can be used as user identity.")]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(DefaultIsConfigured)]
        [Category("Classification")]
        [PropertyBehavior(true)]
        public bool IsConfigured { get; set; }

        /// <summary>
        ///    Indicates whether this instance represents a null token.
        /// </summary>
        /// <value>
        ///    <b>false</b> if the current instance is configured,
        ///    <b>true</b> if the current instance is not configured..
        /// </value>

        [Description("Determines whether this anonymous token is a null token.")]
        [DefaultValue(true)]
        [Category("Classification")]
        [Browsable(false)]
        public Boolean IsNull
        {
            // Derived purely from IsConfigured, so IsNull and IsConfigured are always opposite.
            get { return !IsConfigured; }
        }


        /// <summary>
        ///    Creates a security token manager (a client-side factory producing a security token serializer
        ///    and a security token authenticator.
        /// </summary>
        /// <param name="tokenInfoPolicy">Policy to use.</param>
        /// <returns>
        ///    <b>null</b>. Anonymous token info never creates token providers.
        /// </returns>

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CLSCompliant(false)]
        public override SecurityTokenProvider CreateSecurityTokenProvider(TokenInfoPolicy tokenInfoPolicy)
        {
            // A not-configured anonymous identity must not be presented, so this throws rather
            // than silently returning null. A configured one yields null, meaning no token is
            // sent.
            if (!IsConfigured)
                throw new InvalidOperationException(Resource1.AnonymousTokenInfo_CreateSecurityTokenProvider_NotConfigured);
            // Null is the normal result for a configured anonymous token, not an error.
            return null;
        }

        /// <summary>
        ///    Determines whether this instance equals a specified comparand.
        /// </summary>
        /// <param name="obj">
        ///    The comparand: object to compare this instance with.
        /// </param>
        /// <returns>
        ///    True, if this instance equals the comparand, false if it does not.
        /// </returns>
        /// <remarks>
        ///    Two instance compare equal if all their members compare equal.
        /// </remarks>

        public override Boolean Equals([CanBeNull] Object obj)
        {
            // Order matters: the null check must come first so that obj.GetType() below cannot
            // throw.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a subclass instance never equals a base instance
            // even with the same flag. This keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((AnonymousTokenInfo)obj);
        }

        /// <summary>
        ///    Returns the default standard name of an instance.
        /// </summary>
        /// <returns>
        ///    The default standard name of an instance.
        /// </returns>

        protected override string GetDefaultStandardName()
        {
            // Feeds the base class's standard-name logic. "Configured" matches the default state
            // set by the parameterless constructor.
            return DefaultStandardName;
        }

        /// <summary>
        ///    Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        ///    A suitable 32 bit hash code that is likely to be different for non-equivalent instances.
        /// </returns>
        /// <remarks>
        ///    When left and right are equivalent, left.GetHashCode() == right.GetHashCode() is guaranteed.
        /// </remarks>

        public override Int32 GetHashCode()
        {
            // Hashes only the flag, consistent with MembersEqual, so there are only two distinct
            // hash values.
            return IsConfigured.GetHashCode();
        }

        /// <summary>
        ///    Determines whether this instance is applicable, given the specified context.
        /// </summary>
        /// <param name="tokenInfoPolicy">A policy to use.</param>
        /// <returns>
        ///    <b>true</b>, if this instance is applicable, given the specified context,
        ///    <b>false</b>, if this instance is not applicable in the specified context.
        /// </returns>

        public override bool IsApplicable(TokenInfoPolicy tokenInfoPolicy)
        {
            // The base check runs first, so a null policy is rejected before IsNull is read. A
            // not-configured instance is never applicable.
            return base.IsApplicable(tokenInfoPolicy) && !IsNull;
        }

        /// <summary>
        ///    Returns the URI of a token profile of this instance.
        /// </summary>
        [DefaultValue("")]
        public override String TokenProfile { get { return ""; } }

        /// <summary>
        ///    Returns the display string that represents the current object.
        /// </summary>
        /// <returns>
        ///    The display string that represents the current object.
        /// </returns>

        [NotNull]
        public override string ToString()
        {
            // The "NotConfigured" text matches the name of the static property that produces this
            // state.
            if (!IsConfigured)
                return "NotConfigured";
            return DefaultStandardName;
        }

        #region Explicitly declaring the _AnonymousTokenInfo interface

        // Forwards to the base implementation through the _Parameters interface so COM clients see
        // the same standard name as .NET callers.
        String _AnonymousTokenInfo.StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();

                // Casting to _Parameters selects the base's explicit implementation, not this
                // interface member, so this does not recurse.
                return ((_Parameters)this).StandardName;
            }
            set { ((_Parameters)this).StandardName = value; }
        }

        // COM clients get the same text as ToString.
        String _AnonymousTokenInfo.DisplayString
        {
            get { return ToString(); }
        }

        #endregion

        /// <summary>
        ///    Determines whether the members of this instance equals the members of the specified
        ///    instance as value types.
        /// </summary>
        /// <param name="other">
        ///    The instance to compare this instance members with.
        /// </param>
        /// <returns>
        ///    True, if the members of this instance equals the members of the comparand, false if they do not.
        /// </returns>
        
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]

        protected Boolean MembersEqual([NotNull] AnonymousTokenInfo other)
        {
            // Equals only reaches here after checking type and null, but this remains protected
            // and can be called directly, hence the check.
            ContractUtils.RequiresNotNull(other, "other");

            return IsConfigured == other.IsConfigured;
        }

        // Gives COM clients the runtime type through the default interface, which otherwise would
        // not expose it.
        Type _AnonymousTokenInfo.GetType()
        {
            return GetType();
        }
    }
}
