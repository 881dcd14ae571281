namespace BriviNex.BaseLib.LiveBinding
{
    #region Declarations

    /// <summary>
    /// Namespace-level documentation placeholder.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is never instantiated, it is only containing a placeholder for namespace-level documentation.
    /// </para>
    /// </remarks>
    internal class NamespaceDoc
    {
    }

    #endregion
}
