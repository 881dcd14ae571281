/*
 * Carries two settable boolean flags describing a write's outcome. It has no behavior, and a
 * default-constructed instance has both flags false.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using JetBrains.Annotations;
	using System.Runtime.InteropServices;
	using BriviNex.BaseLib.Testing;
[ComVisible(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class UAWriteOutcome
{
	public bool Clamped
	{
		get;
		set;
	}
	public bool CompletesAsynchronously
	{
		get;
		set;
	}
}
}
