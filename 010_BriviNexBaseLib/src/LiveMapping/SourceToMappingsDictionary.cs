/*
 * Maps each source to the list of its mappings. All lookup behaviour comes from Dictionary, and
 * the class only adds the constructors needed for creating and binary-serializing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
#pragma warning disable 1591
namespace BriviNex.BaseLib.LiveMapping
{
	[CLSCompliant(true)]
	[ComVisible(false)]
	[Serializable]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class SourceToMappingsDictionary<TSource, TMapping> : Dictionary<TSource, List<TMapping>>
	{
		/// <summary>
		/// Starts empty with the default equality comparer for TSource.
		/// </summary>
		public SourceToMappingsDictionary()
		{}

		/// <summary>
		/// Lets the runtime rebuild a serialized instance; Dictionary restores its entries from
		/// info.
		/// </summary>
		protected SourceToMappingsDictionary(
			[NotNull] SerializationInfo info,
			StreamingContext context) : base(info, context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
		}
	}

} // namespace BriviNex.BaseLib.LiveMapping
#pragma warning restore 1591
