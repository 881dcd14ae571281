using System;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute marking a type whose members are mapped to UA nodes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    [MeansImplicitUse]
    public sealed class UATypeAttribute : Attribute
    {
    } // UATypeAttribute
}
