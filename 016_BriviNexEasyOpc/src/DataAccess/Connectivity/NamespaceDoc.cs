namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    // ReSharper disable once PartialTypeWithSinglePart -- Decided on August 13, 2016.
    // ReSharper disable once ClassNeverInstantiated.Global -- The class is used only during the documentation generation.
    internal class NamespaceDoc
    {
    }
}
