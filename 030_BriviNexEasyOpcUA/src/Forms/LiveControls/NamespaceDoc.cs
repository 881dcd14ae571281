using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.Forms.LiveControls
{
    /// <summary>
    /// The attribute hides this empty class; it carries only namespace documentation.
    /// </summary>
    [CompilerGenerated]
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class NamespaceDoc
    {
    }
}
