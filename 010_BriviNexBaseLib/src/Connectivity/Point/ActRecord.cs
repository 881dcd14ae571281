/*
 * Holds the point, parameters and arguments of one act for CumulativePointActor. Its Act method
 * builds one record per call. While the actor is thawed, the record goes to PerformActs at once in
 * a one-element array. While it is frozen, the record is added to a list, and that whole list is
 * handed to PerformActs when the actor thaws. The three properties have private setters, and the
 * constructor is the only place that sets them, so a record does not change after it is built.
 * None of them is null.
 */
#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Connectivity.Point;

/// <summary>
/// Construct that holds data fields for a record used for <c>CumulativePointActor</c> classes.
/// </summary>
///
/// <threadsafety static="true" instance="true"/>
///
/// <seealso cref="CumulativePointActor"/>
///
/// <design_doc doc="Logical/Embedded/EmbeddedDaActor.ddoc" section="Extended Actors" />
///
/// <design_doc doc="Logical/PointProxy.ddoc" section="ActRecord" />
///
#pragma warning disable 1591
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
public class ActRecord
#pragma warning restore 1591
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ActRecord"/> class.
    /// </summary>
    ///
    /// <param name="point">Point data object.</param>
    /// <param name="parameters">Parameters.</param>
    /// <param name="arguments">Arguments.</param>
    ///
    public ActRecord(
        [JetBrains.Annotations.NotNull] object point,
        [JetBrains.Annotations.NotNull] object parameters,
        [JetBrains.Annotations.NotNull] object arguments)
    {
        // The three checks run before any assignment, so the record's non-null rule holds from
        // construction onward. A record that passed these checks never carries a null value into
        // the batch that PerformActs receives.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(point, "point");
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(parameters, "parameters");
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(arguments, "arguments");
        // These are the only writes to the properties in the class. The record keeps the objects
        // it was given, so the batch performed on thaw sees the same objects the caller passed to
        // Act.
        Point = point;
        Parameters = parameters;
        Arguments = arguments;
    }

    #region Public properties

    /// <summary>
    /// Point.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    public object Point { get; private set; }

    /// <summary>
    /// Parameters.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
    public object Parameters { get; private set; }

    /// <summary>
    /// Arguments.
    /// </summary>
    ///
    [JetBrains.Annotations.NotNull]
    public object Arguments { get; private set; }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    #endregion
    #region Class invariant

    // States for code contracts tooling that all three properties stay non-null for the whole life
    // of an instance. The constructor checks plus the private setters are what make this hold. The
    // order of the three checks does not matter.
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    void ObjectInvariant()
    {
        System.Diagnostics.Contracts.Contract.Invariant(Arguments != null);
        System.Diagnostics.Contracts.Contract.Invariant(Parameters != null);
        System.Diagnostics.Contracts.Contract.Invariant(Point != null);
    }

    #endregion
}
