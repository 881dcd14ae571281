namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// <para>
    /// A namespace “documentation” type. The only purpose of this type is to have its XML documentation published
    /// in the documentation that is created for this namespace.
    /// </para>
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
