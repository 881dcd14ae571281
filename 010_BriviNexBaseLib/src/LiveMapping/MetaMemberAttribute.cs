/*
 * Tags a field, property or method with a name that must be neither null nor empty.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
#pragma warning disable 1591
namespace BriviNex.BaseLib.LiveMapping
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
	[CLSCompliant(true)]
	[ComVisible(false)]
	[SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
	[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
	[MeansImplicitUse]
	public sealed class MetaMemberAttribute : Attribute
	{
		public MetaMemberAttribute([NotNull] string name) {
			// Null and "" are both rejected with an ArgumentException; a single space passes,
			// since only null or empty is tested.
			Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "The meta-member name must not be null or an empty string.");
			Name = name;
		}

		[NotNull]
		public string Name { get; private set; }

		#region Contract
		[UsedImplicitly, ContractInvariantMethod]
		private void ObjectInvariant()
		{
			Contract.Invariant(!String.IsNullOrEmpty(Name), "The meta-member name must not be null or an empty string.");
		}
		#endregion Contract

	} // class MetaMemberAttribute

} // namespace BriviNex.BaseLib.LiveMapping
#pragma warning restore 1591
