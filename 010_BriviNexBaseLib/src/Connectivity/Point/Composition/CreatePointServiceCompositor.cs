#define CONTRACTS_FULL
#define CODE_ANALYSIS

namespace BriviNex.BaseLib.Connectivity.Point.Composition;

/// <summary>
/// <c>CreatePointServiceCompositor</c> class implements the
/// <see cref="ICreatePointService"/> interface by means of service composition.
/// </summary>
///
/// <remarks>
/// <para>
/// Services can be appended to the composition via <see cref="ObjectFactoryServiceCompositor{TObjectFactoryService}.AppendService"/>
/// method.
/// </para>
/// <para>
/// Note that all wrapped services need to be thread-safe (that is, can be called
/// from any thread), hence the <c>[STAThread]</c> attribute on the application may
/// need to be removed.
/// </para>
/// </remarks>
///
/// <threadsafety static="true" instance="true"/>
///
/// <design_doc doc="Composition/CompositionDesign.ddoc" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class CreatePointServiceCompositor
    : ObjectFactoryServiceCompositor<ICreatePointService>, ICreatePointService
#pragma warning restore 1591
{
    /// <summary></summary>
#pragma warning disable 1591  // missing XML comment
    public CreatePointServiceCompositor()
    {
    }
#pragma warning restore 1591  // missing XML comment
}
