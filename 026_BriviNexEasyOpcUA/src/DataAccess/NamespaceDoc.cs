using System.Runtime.CompilerServices;
using BriviNex.EasyOpc.UA.DataAccess.Extensions;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    /// <summary>
    /// Type with documentation for the <see cref="BriviNex.EasyOpc.UA.DataAccess"/> namespace.
    /// </summary>
    /// <remarks>There are no members of interest on this type.</remarks>
    [CompilerGenerated]
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class NamespaceDoc
    {
    }
}
