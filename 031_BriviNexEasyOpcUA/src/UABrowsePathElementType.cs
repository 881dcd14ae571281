namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA browse path element type.
    /// </summary>
    public enum UABrowsePathElementType
    {
        /// <summary>
        /// Hierarchical reference with unspecified reference type (equivalent to "/*").
        /// </summary>
        AnyHierarchical = 0,

        /// <summary>
        /// Hierarchical reference with the HasComponent reference type (equivalent to "/#").
        /// </summary>
        AnyComponent,

        /// <summary>
        /// Forward reference with a specified reference type (equivalent to "/2:Name" or "/&lt;i=3&gt;").
        /// </summary>
        ForwardReference,

        /// <summary>
        /// Inverse reference with a specified reference type (equivalent to "/&lt;2:Name" or "/&lt;&lt;i=3&gt;").
        /// </summary>
        InverseReference,
    }
}
