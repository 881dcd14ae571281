using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// A class to contain the namespace documentation for doxygen.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
