using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.DataAccess.Extensions
{
    /// <summary>
    /// Type with documentation for the <see cref="BriviNex.EasyOpc.UA.DataAccess.Extensions"/> namespace.
    /// </summary>
    /// <remarks>There are no members of interest on this type.</remarks>
    [CompilerGenerated]
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class NamespaceDoc
    {
    }
}
