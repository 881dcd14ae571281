namespace BriviNex.EasyOpc.UA.Parsing
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Documentation of the <c>BriviNex.EasyOpc.UA.Parsing</c> namespace.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Reliability", "CA2007:ConsiderCallingConfigureAwaitOnTheResultOfAnAwaitable")]
    [SuppressMessage("Microsoft.Design", "CA1048:DoNotDeclareStaticMembersOnGenericTypes")]
    [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespacesShouldNotContainPublicTypes")]
    internal class NamespaceDoc
    {
    }
}
