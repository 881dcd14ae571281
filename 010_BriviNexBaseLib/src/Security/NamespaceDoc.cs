namespace BriviNex.BaseLib.Security
{
    /// <summary>
    /// Description of BriviNex.BaseLib.Security namespace.
    /// Contains core classes for working with security in .NET framework.
    /// This class is here just to list information about the namespace in documentation.
    /// </summary>
#if INCLUDE_BASE_TYPES
    public
#else
    internal
#endif
    class NamespaceDoc
    {
        // ReSharper disable EmptyConstructor
        /// <summary>
        /// Description of BriviNex.BaseLib.Security namespace.
        /// Contains core classes for working with security in .NET framework.
        /// </summary>
        public NamespaceDoc()
        {
        }
        // ReSharper restore EmptyConstructor
    }
}
