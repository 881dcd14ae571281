#define CODE_ANALYSIS

namespace BriviNex.BaseLib.Connectivity.Point.Composition;

/// <summary>
/// <c>CompositePointReader</c> class implements the
/// <see cref="IPointReader"/> interface.
/// </summary>
///
/// <design_doc doc="Composition/CompositionDesign.ddoc" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
#pragma warning restore 1591
public class CompositePointReader
    : CompositePointActor<IReadPointService, IPointReader>, IPointReader
{
    /// <summary>
    /// Constructor.
    /// </summary>
    ///
    /// <param name="serviceCompositor">Composition of operation services used.</param>
    ///
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public CompositePointReader([JetBrains.Annotations.NotNull] ReadPointServiceCompositor serviceCompositor)
        : base(serviceCompositor)
    {
        // The base constructor already checks the same argument, so the check here repeats it.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serviceCompositor, "serviceCompositor");
    }

    /// <summary>
    /// Composite implementation of <see cref="IPointReader.Read"/> method.
    /// </summary>
    ///
    /// <seealso cref="IPointReader.Read"/>
    ///
#pragma warning disable 1591  // missing XML comment
    public void Read(object point, object parameters, object arguments)
    {
        // Get point reader from specified point
        IPointReader pointReader = GetPointActor(point);
        // Let it do the job
        pointReader.Read(point, parameters, arguments);
    }
#pragma warning restore 1591  // missing XML comment

    #region Base class overrides
    /// <summary></summary>
#pragma warning disable 1591  // missing XML comment
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected override IPointReader CreateActor(IReadPointService operatePointService)
    {
        // Each read service supplies its own reader, and Read forwards each point to the reader
        // chosen for it.
        return operatePointService.CreateReader();
    }
#pragma warning restore 1591  // missing XML comment
    #endregion
}
