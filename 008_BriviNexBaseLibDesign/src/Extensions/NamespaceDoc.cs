using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design.Extensions
{
    // ReSharper disable once ClassNeverInstantiated.Local
    internal class NamespaceDoc
    {
    }
}
