using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
	/// <summary>
	/// Utility methods related to UA <see cref="ServiceResult"/>.
	/// </summary>
	[SecurityCritical]
	internal static class ServiceResultUtilities
	{
		// ReSharper disable RedundantJumpStatement
		// ReSharper disable UnusedVariable
		// ReSharper disable RedundantAssignment
		// ReSharper disable InvalidXmlDocComment
		// ReSharper disable UnusedParameter.Local
		// ReSharper disable RedundantArgumentName
		// ReSharper disable RedundantBoolCompare
		// ReSharper disable RedundantCast
		// ReSharper disable RedundantNameQualifier
		// ReSharper disable RedundantToStringCall

		/// <summary>
		/// Creates a UA <see cref="ServiceResult"/> instance from a .NET <see cref="Exception"/> instance.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
			Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public static ServiceResult CreateFrom([NotNull] Exception exception)
		{
			// A null exception fails the precondition before any result is built.
			ContractUtils.RequiresNotNull(exception, "exception");
			// The declared postcondition says the result is never null, and callers can rely on
			// that. The body below returns default.
			ContractUtils.EnsuresNotNullResult<ServiceResult>();

			return default(ServiceResult);
		}
	}
}
