using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
	/// <summary>
	/// Please do not use directly. The utilities exposed here are to be accessed indirectly,
	/// in constructs such as Contract.Requires(Contract.RequiresNotNull(...)), etc.
	/// </summary>
	[SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
	internal static class ContractUtils
	{
		/// <summary>
		/// Both names spell the type that the Code Contracts rewriter injects into each rewritten
		/// assembly, so they must track that nested type name exactly.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public const string ContractExceptionTypeName = "ContractException";

		/// <summary>
		/// Joined at compile time from the short name, so changing ContractExceptionTypeName also
		/// changes this full name.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+" + ContractExceptionTypeName;

		/// <summary>
		/// As a contract abbreviator, the Ensures below is copied into every caller's
		/// postcondition, which must then return a non-null T.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		public static void EnsuresNotNullResult<T>()
		{
			// A reference type T that returns null breaks this postcondition; for a value type T
			// the check always holds.
			Contract.Ensures(Contract.Result<T>() != null);
		}

		/// <summary>
		/// Kept only for callers that have no parameter name; a failure here carries no paramName,
		/// unlike the overload below.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
		[Obsolete("Always specify paramName with RequiresNotNull.")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[ContractAbbreviator]
		[AssertionMethod]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// This abbreviator is here only because Contract.RequiresNotNull(string, string) with parameters must
			// not be used inside a variadic generic method because of a bug in the CCrewriter.
			Contract.Requires(value != null);
		}

		/// <summary>
		/// Inlines an ArgumentNullException precondition naming paramName, so paramName must be the
		/// caller's own parameter name, not a message.
		/// </summary>
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		[AssertionMethod]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull, InvokerParameterName] [LocalizationRequired(false)] string paramName)
		{
			// This abbreviator is here only because Contract.RequiresNotNull(string, string) with parameters must
			// not be used inside a variadic generic method because of a bug in the CCrewriter.
			Contract.Requires<ArgumentNullException>(value != null, paramName);
		}

		/// <summary>
		/// Reports null as InvalidOperationException, meaning the object's state is wrong rather
		/// than an argument.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
		[Obsolete("Always specify message with RequiresNotNullState.")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		[AssertionMethod]
		public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// This abbreviator is here only because Contract.RequiresNotNull(string, string) with parameters must
			// not be used inside a variadic generic method because of a bug in the CCrewriter.
			Contract.Requires<InvalidOperationException>(value != null);
		}

		/// <summary>
		/// The message is localizable text shown to the user, unlike paramName in RequiresNotNull,
		/// which is an identifier.
		/// </summary>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
		[SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		[AssertionMethod]
		public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull, LocalizationRequired] string message)
		{
			// This abbreviator is here only because Contract.RequiresNotNull(string, string) with parameters must
			// not be used inside a variadic generic method because of a bug in the CCrewriter.
			Contract.Requires<InvalidOperationException>(value != null, message);
		}
	}
}
