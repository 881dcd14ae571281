namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Contains classes and components necessary for member linking.
    /// </summary>
    class NamespaceDoc
    {
        // No specific code is needed in this class
    }
}
