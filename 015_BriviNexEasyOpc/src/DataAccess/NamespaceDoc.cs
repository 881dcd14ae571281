namespace BriviNex.EasyOpc.DataAccess {
    /// <summary>
    /// OPC Data Access Custom/Automation client (.NET Framework). Observable trees of data.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This namespace contains .NET Framework-oriented functionality.
    /// </para>
    /// </remarks>
    internal class NamespaceDoc {}
}
