#define CODE_ANALYSIS

namespace BriviNex.BaseLib.Connectivity.Point.Composition;

/// <summary>
/// <c>CompositePointWriter</c> class implements the
/// <see cref="IPointWriter"/> interface.
/// </summary>
///
/// <design_doc doc="Composition/CompositionDesign.ddoc" />
///
#pragma warning disable 1591
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
#pragma warning restore 1591
public class CompositePointWriter
    : CompositePointActor<IWritePointService, IPointWriter>, IPointWriter
{
    /// <summary>
    /// Constructor.
    /// </summary>
    ///
    /// <param name="serviceCompositor">Composition of operation services used.</param>
    ///
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public CompositePointWriter([JetBrains.Annotations.NotNull] WritePointServiceCompositor serviceCompositor)
        : base(serviceCompositor)
    {
        // The base constructor already checks the same argument, so the check here repeats it.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serviceCompositor, "serviceCompositor");
    }

    /// <summary>
    /// Composite implementation of <see cref="IPointWriter.Write"/> method.
    /// </summary>
    ///
    /// <seealso cref="IPointWriter.Write"/>
    ///
#pragma warning disable 1591  // missing XML comment
    public void Write(object point, object parameters, object arguments)
    {
        // Get point writer from specified point
        IPointWriter pointWriter = GetPointActor(point);
        // Let it do the job
        pointWriter.Write(point, parameters, arguments);
    }
#pragma warning restore 1591  // missing XML comment

    #region Base class overrides
    /// <summary></summary>
#pragma warning disable 1591  // missing XML comment
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected override IPointWriter CreateActor(IWritePointService operatePointService)
    {
        // Each write service supplies its own writer, and Write forwards each point to the writer
        // chosen for it.
        return operatePointService.CreateWriter();
    }
#pragma warning restore 1591  // missing XML comment
    #endregion
}
