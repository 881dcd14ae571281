namespace BriviNex.BaseLib.Facets
{
    /// <summary>
    /// Provides the facets of type <typeparamref name="TFacet"/> that the <see cref="FacetAttribute"/>s on an object's type name.
    /// </summary>
    public class AttributedFacetProvider<TFacet> : IFacetProvider<TFacet>
    {
    } // AttributedFacetProvider
} // BriviNex.BaseLib.Facets
