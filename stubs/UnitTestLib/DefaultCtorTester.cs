// Stands in for the tester class DefaultCtorTester of the BriviNex.UnitTestLib assembly, which cannot be had.
// 010's AbstractBinding names it by type in a [Tester] attribute; nothing calls a member of it.
namespace BriviNex.UnitTestLib.Testers
{
    /// <summary>
    /// The tester that checks a type through its default constructor.
    /// </summary>
    internal sealed class DefaultCtorTester
    {
    } // DefaultCtorTester
}
