namespace BriviNex.EasyOpc.UA.Modelling
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using BriviNex.EasyOpc.UA.AddressSpace;

    #endregion

    /// <summary>
    /// Holds the Code Contracts preconditions for IUAModelProvider so every implementation is
    /// checked against them.
    /// </summary>
    [ContractClassFor(typeof(IUAModelProvider))]
    internal abstract class IUAModelProviderContract : IUAModelProvider
    {
    }
}
