using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// User name and password token. Both strings are kept non-null, and empty means not set.
    /// </summary>
    [Instances("BriviNex.EasyOpcUAFactory.UAUserNameTokenInstances, BriviNex.EasyOpcUAFactory, Version=" + ThisAssembly.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken)]
    [Serializable]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAAnonymousToken))]
    public class UAUserNameToken : UAUserToken
    {
        public const string DefaultUserName = "";
        public const string DefaultPassword = "";

        /// <summary>
        /// Starts with both values empty, so the token counts as null and not configured.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAUserNameToken()
        {
            Password = DefaultPassword;
            UserName = DefaultUserName;
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAUserNameToken([NotNull] UAUserNameToken userNameToken)
        {
            ContractUtils.RequiresNotNull(userNameToken, "userNameToken");
            // Null values are refused so the copy keeps the class invariant.
            Contract.Requires<ArgumentException>(
                userNameToken.Password != null,
                "The Password must be specified in the UAUserNameToken.");
            Contract.Requires<ArgumentException>(
                userNameToken.UserName != null,
                "The UserName must be specified in the UAUserNameToken.");

            Password = userNameToken.Password;
            UserName = userNameToken.UserName;
        }

        /// <summary>
        /// Performs an equality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are equal.</returns>
        public static bool operator ==([CanBeNull] UAUserNameToken left, [CanBeNull] UAUserNameToken right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Performs an inequality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are not equal.</returns>
        public static bool operator !=([CanBeNull] UAUserNameToken left, [CanBeNull] UAUserNameToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the user token is (sufficiently) configured.
        /// </summary>
        /// <seealso cref="UserName"/>
        /// <seealso cref="Password"/>
        [DefaultValue(false)]
        [Browsable(false)]
        [Category(BriviNex.EasyOpc.UA.Category.Classification)]
        [Description("Determines whether the user token is (sufficiently) configured.")]
        public bool IsConfigured
        {
            get
            {
                // Configured as soon as either the user name or the password is non-empty.
                return !UserName.IsEmpty() || !Password.IsEmpty();
            }
        }

        [Browsable(false)]
        [DefaultValue(true)]
        public override bool IsNull
        {
            get
            {
                // Null exactly when both values are empty, so IsNull is the opposite of
                // IsConfigured here.
                return UserName.IsEmpty() && Password.IsEmpty();
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        [DefaultValue(DefaultPassword)]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets the password.")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        [DefaultValue(DefaultUserName)]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets the user name.")]
        public string UserName { get; set; }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Password != null);
            Contract.Invariant(UserName != null);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type match is required, so derived types never compare equal to this type.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return MembersEqual((UAUserNameToken) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the object.
        /// </returns>
        public override int GetHashCode()
        {
            // Password and user name both feed the hash, matching the members compared in
            // MembersEqual.
            int result = base.GetHashCode();
            result = (result * 397) ^ Password.GetHashCode();
            result = (result * 397) ^ UserName.GetHashCode();
            return result;
        }

        /// <summary>
        /// Returns a string representing the object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        [NotNull]
        public override string ToString()
        {
            if (!IsConfigured)
            {
                return "NotConfigured";
            }
            // Shows only the quoted user name, never the password.
            return String.Format(CultureInfo.CurrentCulture, "\"{0}\"", UserName);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAUserNameToken other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Ordinal, case-sensitive comparison of both values.
            return string.Equals(Password, other.Password) && string.Equals(UserName, other.UserName);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        internal override UserIdentity MakeSdkUserIdentity([NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            ContractUtils.EnsuresNotNullResult<UserIdentity>();

            // Hands the plain user name and password to the SDK; endpoint and policy are not
            // consulted.
            return new UserIdentity(UserName, Password);
        }
    }
}
