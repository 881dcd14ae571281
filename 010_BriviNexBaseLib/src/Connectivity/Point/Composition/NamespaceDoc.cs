namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
    ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The BaseLib Connectivity.Point.Composition Namespace.
    /// Comprises classes implementing point connectivity composition, that is, the ability to aggregate several
    /// point connectivities (e.g. OPC DA servers) behind one point connectivity.
    /// </summary>
    ///
    /// <seealso href="b5c8c667-b513-45d7-9b8a-21e9e3a6c45e">Embedding Documentation Files in Source Code</seealso>
    ///////////////////////////////////////////////////////////////////////////////
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
