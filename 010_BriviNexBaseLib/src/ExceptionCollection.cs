/*
 * Exposes a collection of exceptions to COM through _ExceptionCollection as its default interface,
 * while .NET callers use the inherited Collection<Exception> members. Each _ExceptionCollection
 * member takes untyped Object items, casts them to Exception and forwards to the matching
 * inherited member, so both views read and change the same items. The list-taking constructor
 * makes Collection<T> wrap the given list rather than copy it, so later changes to that list show
 * through this collection and the other way round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
/// <summary>
///     A collection of exceptions.
/// </summary>
[Serializable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
[Description("A collection of exceptions.")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComDefaultInterface(typeof(_ExceptionCollection))]
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.Guid("BFB4FF98-E9B3-4FFC-92D7-16C262781262")]
[Designable]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Contracts", "CC1080")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
public class ExceptionCollection: Collection<Exception>, _ExceptionCollection
{
	/// <summary>
	///     Initializes a new instance of the <see cref="ExceptionCollection"/> class.
	/// </summary>
	public ExceptionCollection()
	{
	}

	/// <summary>
	///     Initializes a new instance of the <see cref="ExceptionCollection"/> class that
	///		encapsulates the specified list.
	/// </summary>
	/// <param name="list">The list to wrap.</param>
	public ExceptionCollection([NotNull] IList<Exception> list)
		: base(list)
	{
		ContractUtils.RequiresNotNull(list, "list");
	}

#region _ExceptionCollection Members

	System.Collections.IEnumerator _ExceptionCollection.GetEnumerator()
	{
		// The returned object is the inherited generic enumerator, which also serves as the
		// non-generic IEnumerator COM sees.
		ContractUtils.EnsuresNotNullResult<IEnumerator>();
		return GetEnumerator();
	}

	void _ExceptionCollection.Add(Object item)
	{
		// An item that is not an Exception throws InvalidCastException here, while a null
		// reference casts and is passed on.
		Add((Exception)item);
	}

	bool _ExceptionCollection.Contains(Object item)
	{
		return Contains((Exception)item);
	}

	int _ExceptionCollection.IndexOf(Object item)
	{
		return IndexOf((Exception)item);
	}

	void _ExceptionCollection.Insert(int index, Object item)
	{
		// The inherited Insert accepts indexes from 0 up to Count inclusive, so Count appends.
		Insert(index, (Exception)item);
	}

	bool _ExceptionCollection.Remove(Object item)
	{
		return Remove((Exception)item);
	}
#endregion
}
} // BriviNex.BaseLib
