namespace BriviNex.BaseLib.Browsing.Extensions
{
    /// <summary>
    /// Browsing-related extensions.
    /// </summary>
    class NamespaceDoc
    {
    }
}
