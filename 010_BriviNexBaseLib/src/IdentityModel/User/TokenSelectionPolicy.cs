using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.IdentityModel;

using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.IdentityModel.User
{
	/// <summary>
	/// Determines how the client chooses the user identity for communication with the server.
	/// </summary>
	[Description("Determines how the client chooses the user identity for communication with the server.")]
	[Designable]
	[Serializable]
	[SecuritySafeCritical]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_TokenSelectionPolicy))]
	[ComVisible(true)]
	[Guid("5C3937A7-B2E8-4170-9940-BB511C558030")]
#pragma warning disable CSE0012 // Visibility of symbols
#pragma warning disable CSE0028 // Must be immutable
	[MembersFrom(typeof(_Parameters))]
	public partial class TokenSelectionPolicy : Parameters, _TokenSelectionPolicy
#pragma warning restore CSE0012 // Visibility of symbols
#pragma warning restore CSE0028 // Must be immutable
	{
		#region Constructors

		/// <summary>
		/// COPY-style constructor.
		/// </summary>
		/// <param name="tokenSelectionPolicy">An existing instance (whose parameters will be copied).</param>
		public TokenSelectionPolicy([NotNull] TokenSelectionPolicy tokenSelectionPolicy)
			: this()
		{
			// Fails fast on a null source before any members are copied.
			ContractUtils.RequiresNotNull(tokenSelectionPolicy, "tokenSelectionPolicy");
			foreach (KeyValuePair<string, int> pair in tokenSelectionPolicy._tokenProfilePriorityDictionary)
				_tokenProfilePriorityDictionary.Add(pair.Key, pair.Value);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// A default instance.
		/// </summary>
		[NotNull]
		public static TokenSelectionPolicy Default
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<TokenSelectionPolicy>();

				return new TokenSelectionPolicy();
			}
		}

		#endregion

		#region Public Operators

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><c>true</c> if the operands are equal (including the case when both are <i>null</i>); <c>false</c> otherwise.</returns>
		public static bool operator ==([CanBeNull] TokenSelectionPolicy left, [CanBeNull] TokenSelectionPolicy right)
		{
			// Object.Equals handles the cases where one or both operands are null before it calls
			// the Equals override. This makes a comparison like a == null safe.
			return Object.Equals(left, right);
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><c>true</c> if the operands are not equal; <c>false</c> otherwise.</returns>
		public static bool operator !=([CanBeNull] TokenSelectionPolicy left, [CanBeNull] TokenSelectionPolicy right)
		{
			return !Object.Equals(left, right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns><b>true</b> if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>; <c>false</c> otherwise.</returns>
		public override bool Equals(object obj)
		{
			// Simple cases
			if (Object.ReferenceEquals(null, obj))
				return false;
			// Same reference means equal, so the member comparison is skipped.
			if (Object.ReferenceEquals(this, obj))
				return true;

			// Check class equality
			if (obj.GetType() != this.GetType())
				return false;

			// Check members
			return MembersEqual((TokenSelectionPolicy)obj);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns> A hash code for the current <see cref="Object"/>.</returns>
		public override int GetHashCode()
		{
			// A constant hash is the same for any two equal instances, so it stays consistent with
			// Equals whatever the members hold.
			return 0;
		}

		#endregion

		#region Explicit _TokenSelectionPolicy Members

		string _TokenSelectionPolicy.DisplayString
		{
			get { return ToString(); }
		}

		string _TokenSelectionPolicy.StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();

				return ((_Parameters)this).StandardName;
			}
			// The value is routed through the _Parameters explicit member, so it is stored where
			// the base class keeps it.
			set { ((_Parameters)this).StandardName = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the securitu token based on the specified token information and its policy.
		/// </summary>
		/// <params name="tokenInfo">Token information structure.</params>
		/// <params name="tokenInfoPolicy">Token information policy.</params>
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		protected virtual SecurityToken GetSecurityToken([NotNull] TokenInfo tokenInfo, [NotNull] TokenInfoPolicy tokenInfoPolicy)
		{
			ContractUtils.RequiresNotNull(tokenInfo, "tokenInfo");
			ContractUtils.RequiresNotNull(tokenInfoPolicy, "tokenInfoPolicy");

			// A user name token carries the user name and password; an X.509 token the certificate
			// from its file. Other token infos (anonymous) give no token.
			var userNameTokenInfo = tokenInfo as UserNameTokenInfo;
			if (userNameTokenInfo != null)
				return new UserNameSecurityToken(userNameTokenInfo.UserName, userNameTokenInfo.Password);
			var x509CertificateTokenInfo = tokenInfo as X509CertificateTokenInfo;
			if ((x509CertificateTokenInfo != null) && !String.IsNullOrEmpty(x509CertificateTokenInfo.FileName))
				return new X509SecurityToken(new System.Security.Cryptography.X509Certificates.X509Certificate2(
					x509CertificateTokenInfo.FileName, x509CertificateTokenInfo.Password ?? ""));
			return null;
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object, by comparing the members.
		/// </summary>
		/// <remarks>
		/// Overriding classes typically provides strongly typed <see cref="Equals(Object)"/>, <see cref="operator =="/>
		/// and <see cref="operator !="/> methods, which call this method after performing type check and
		/// <c>null</c> check.
		/// </remarks>
		/// <param name="other">Object to compare with.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		protected bool MembersEqual([NotNull] TokenSelectionPolicy other)
		{
			ContractUtils.RequiresNotNull(other, "other");

			if (_tokenProfilePriorityDictionary.Count != other._tokenProfilePriorityDictionary.Count)
				return false;
			foreach (KeyValuePair<string, int> pair in _tokenProfilePriorityDictionary)
			{
				int otherValue;
				if (!other._tokenProfilePriorityDictionary.TryGetValue(pair.Key, out otherValue) || (otherValue != pair.Value))
					return false;
			}
			return true;
		}

		#endregion

		#region Object Invariant

		[UsedImplicitly]
		[ContractInvariantMethod]
		private void ObjectInvariant()
		{
			// Every ranking lookup dereferences this dictionary, so it must be non-null for the
			// object's whole lifetime.
			Contract.Invariant(_tokenProfilePriorityDictionary != null);
		}

		#endregion

		#region Private Fields

		[NotNull]
		private readonly Dictionary<string, int> _tokenProfilePriorityDictionary;

		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the comparison number used for preferring authentication methods.
		/// </summary>
		/// <param name="tokenInfoPolicy">A <see cref="TokenInfoPolicy"/> object.</param>
		/// <param name="detail">Details which can be written to a trace log.</param>
		/// <returns>An integer number that is higher when the method is generally more preferred.</returns>
		private int TokenInfoPolicyPreference([NotNull] TokenInfoPolicy tokenInfoPolicy, [CanBeNull] out string detail)
		{
			ContractUtils.RequiresNotNull(tokenInfoPolicy, "tokenInfoPolicy");
			// The non-negative result relies on every value in the priority dictionary being zero
			// or more.
			Contract.Ensures(Contract.Result<int>() >= 0);

			// Callers always get a non-null detail, even when an early return leaves this value in
			// place.
			detail = "n/a";

			// First, prefer authentication methods specified in TokenProfilePriorityList.
			var standardProfileName = tokenInfoPolicy._Information.StandardProfileName;
			int result;
			// The null check must come first, because Dictionary.TryGetValue throws
			// ArgumentNullException for a null key.
			if ((standardProfileName != null) &&
			    _tokenProfilePriorityDictionary.TryGetValue(standardProfileName, out result))
			{
				// Reports the dictionary value as the index, for example "at index 2" for the
				// third listed profile.
				detail = String.Format(@"TokenProfilePriorityList includes 'StandardProfileName' {0} at index {1})",
					standardProfileName, result);

				return result;
			}

			// Then prefer authentication methods that aren't in profile definitions
			if (standardProfileName == null)
			{
				// A null profile name has no detail text beyond the default set above.
				return int.MaxValue - 2;
			}

			// Finally, prefer standard policies to policies defined by the server.
			if (standardProfileName.StartsWith(UserTokenProfileDefinitions.CategoryName))
			{
				detail = String.Format(@"'StandardProfileName' {0} is not in TokenProfilePriorityList, but it starts with standard category name {1}",
					standardProfileName, UserTokenProfileDefinitions.CategoryName);

				return int.MaxValue - 1;
			}

			// No preference
			detail = String.Format(@"'StandardProfileName' {0} is neither in TokenProfilePriorityList nor a standard profile definition",
				standardProfileName);

			// Names that are neither listed nor standard land on the last of the three fixed
			// values.
			return int.MaxValue;
		}

		#endregion

		#region Private Methods - _Parameters Implementation

		Type _TokenSelectionPolicy.GetType()
		{
			// this.GetType() binds to Object.GetType, not to this explicit member, so the call
			// does not recurse and returns the runtime type.
			return this.GetType();
		}

		#endregion
	}
}
