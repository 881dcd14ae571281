using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
	/// <summary>
	/// Provides utility methods for UA <see cref="NodeClass"/>.
	/// </summary>
	[SecurityCritical]
	internal static class NodeClassUtilities
	{
		/// <summary>
		/// Determines whether the specified value is valid as a UA <see cref="NodeClass"/>.
		/// </summary>
		/// <returns>True if the value is valid.</returns>
		public static bool IsValid(NodeClass nodeClass)
		{
			// Only these eight node classes count as valid. Unspecified, and any value outside the
			// named members, give false.
			switch (nodeClass)
			{
				case NodeClass.Object:
				case NodeClass.Variable:
				case NodeClass.Method:
				case NodeClass.ObjectType:
				case NodeClass.VariableType:
				case NodeClass.ReferenceType:
				case NodeClass.DataType:
				case NodeClass.View:
					return true;
				default:
					return false;
			}
		}
	}
}
