namespace BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions
{
    /// <summary>
    /// Description of BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions namespace.
    /// Contains classes that extend the standard X.509 certificate functionality.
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
        /// Description of BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions namespace.
        /// Contains classes that extend the standard X.509 certificate functionality.
        /// </summary>
        public NamespaceDoc()
        {
        }
        // ReSharper restore EmptyConstructor
    }
}
