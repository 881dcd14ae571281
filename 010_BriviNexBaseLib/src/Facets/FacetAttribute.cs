using System;


namespace BriviNex.BaseLib.Facets
{
    /// <summary>
    /// Names a type (possibly in another assembly) that provides a facet, such as a presentation content, of the attributed type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class FacetAttribute : Attribute
    {
        public FacetAttribute(string typeName, Type facetType, string guid)
        {
            TypeName = typeName;
            FacetType = facetType;
            Guid = guid;
        } // FacetAttribute


        public FacetAttribute(string typeName, string facetTypeName, string guid)
        {
            TypeName = typeName;
            FacetTypeName = facetTypeName;
            Guid = guid;
        } // FacetAttribute


        public string TypeName { get; }

        public Type FacetType { get; }

        public string FacetTypeName { get; }

        public string Guid { get; }
    } // FacetAttribute
} // BriviNex.BaseLib.Facets
