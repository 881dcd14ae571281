namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Property-grid category names of the classes of this assembly.
    /// </summary>
    internal static class Category
    {
        public const string Classification = "Classification";
    } // Category
}
