namespace BriviNex.BaseLib.Facets
{
    /// <summary>
    /// Provides facets of type <typeparamref name="TFacet"/> (for example a node presentation) for objects.
    /// </summary>
    public interface IFacetProvider<TFacet>
    {
    } // IFacetProvider
} // BriviNex.BaseLib.Facets
