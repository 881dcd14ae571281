namespace BriviNex.BaseLib.Security.Cryptography
{
    /// <summary>
    /// Description of BriviNex.BaseLib.Security.Cryptography namespace.
    /// Contains classes that extend the cryptographic functionality of the standard .NET Framework.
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
        /// Description of BriviNex.BaseLib.Security.Cryptography namespace.
        /// Contains classes that extend the cryptographic functionality of the standard .NET Framework.
        /// </summary>
        public NamespaceDoc()
        {
        }
        // ReSharper restore EmptyConstructor
    }
}
