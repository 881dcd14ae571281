namespace BriviNex.EasyOpc.UA.Extensions
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Documentation of the <c>BriviNex.EasyOpc.UA.Extensions</c> namespace.
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2007:ConsiderCallingConfigureAwaitOnTheResultOfAnAwaitable")]
    [SuppressMessage("Microsoft.Design", "CA1048:DoNotDeclareStaticMembersOnGenericTypes")]
    [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespacesShouldNotContainPublicTypes")]
    internal class NamespaceDoc
    {
    }
}
