#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA
{
/// <remarks/>
[SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
internal static class AssemblyNames
{
    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

    /// <remarks/>
    [NotNull]
    [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
}

}
