using JetBrains.Annotations;

using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
	/// <summary>
	///   Parameter (<i>either reading or writing</i>) having no additional information.
	/// </summary>
	/// <threadsafety type="instance" content="MT" requirements="RC14"/>
	[ComVisible(false)]
	[CLSCompliant(true)]
	[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
	public sealed class EmptyParameters : Parameters
	{
		/// <summary>
		/// The constructor is private, so Instance is the only object of this type that can exist.
		/// </summary>
		private EmptyParameters()
		{
			// Private access.
		}

		/// <summary>
		///   Singleton instance.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public static readonly EmptyParameters Instance = new EmptyParameters();

		/// <summary>
		///   Class invariant.
		/// </summary>
		[UsedImplicitly]
		[ContractInvariantMethod]
		private static void ClassInvariant()
		{
			// No code.		
		}
	}
}
