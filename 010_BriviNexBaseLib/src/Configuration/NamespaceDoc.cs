namespace BriviNex.BaseLib.Configuration
{
    ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The BaseLib Configuration Namespace comprises <b>ConfigurationManagerUtilities</b> class, which groups
    /// utility methods for the <see cref="System.Configuration.ConfigurationManager"/> class.
    /// </summary>
    ///
    /// <seealso href="b5c8c667-b513-45d7-9b8a-21e9e3a6c45e">Embedding Documentation Files in Source Code</seealso>
    ///////////////////////////////////////////////////////////////////////////////
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
