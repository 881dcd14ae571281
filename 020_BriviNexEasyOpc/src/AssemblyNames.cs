namespace BriviNex.EasyOpc;

using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

/// <summary>
/// Assembly names.
/// </summary>
[SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
internal static class AssemblyNames
{
	/// <summary>
	/// EasyOPC-Classic assembly.
	/// </summary>
	[NotNull]
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	public const string EasyOpcClassic = "BriviNex.EasyOpcClassic, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Design assembly.
	/// </summary>
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	[NotNull]
	public const string EasyOpcClassicDesign = "BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Extensions assembly.
	/// </summary>
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	[NotNull]
	public const string EasyOpcClassicExtensions = "BriviNex.EasyOpcClassicExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Factory assemby.
	/// </summary>
	[NotNull]
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	public const string EasyOpcClassicFactory = "BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Forms assemby.
	/// </summary>
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	[NotNull]
	public const string EasyOpcClassicForms = "BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Internal assemby.
	/// </summary>
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	[NotNull]
	public const string EasyOpcClassicInternal = "BriviNex.EasyOpcClassicInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// x64 Raw assembly.
	/// </summary>
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	[NotNull]
	public const string EasyOpcClassicRaw_amd64 = "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// x32 Raw assembly.
	/// </summary>
	[NotNull]
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	public const string EasyOpcClassicRaw_x86 = "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

	/// <summary>
	/// EasyOPC-Classic-Toolbox assembly.
	/// </summary>
	[NotNull]
	[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
	public const string EasyOpcClassicToolbox = "BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
}
