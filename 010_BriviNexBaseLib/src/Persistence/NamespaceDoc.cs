namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Description of BriviNex.BaseLib.Persistence namespace.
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
        /// Description of BriviNex.BaseLib.Persistence namesace.
        /// </summary>
        public NamespaceDoc()
        {
        }
        // ReSharper restore EmptyConstructor
    }
}
