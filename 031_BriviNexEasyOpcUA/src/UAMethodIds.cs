namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Defines node IDs for standard methods ("MethodIds"). No member is used yet; the standard
    /// named values list its properties (see <see cref="UAUtilities"/>).
    /// </summary>
    public static partial class UAMethodIds
    {
    } // UAMethodIds
}
