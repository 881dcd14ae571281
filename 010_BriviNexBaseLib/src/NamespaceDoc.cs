namespace BriviNex.BaseLib
{
    // Solely for the namespace documentation and summary.

#pragma warning disable 1591
    class NamespaceDoc
    {
    }
#pragma warning restore 1591
}
