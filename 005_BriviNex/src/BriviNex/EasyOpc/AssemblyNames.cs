// ReSharper disable All

namespace BriviNex.EasyOpc
{
	/// <summary>
	/// Full strong names of the EasyOpc assemblies, with the same version and token as
	/// BaseLib.AssemblyNames.
	/// </summary>
	internal static class AssemblyNames
	{
		public const string EasyOpcClassic = "BriviNex.EasyOpcClassic, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		/// <summary>
		/// The amd64 and x86 Raw names differ only in their suffix and, unlike the others, start
		/// with App_Web_.
		/// </summary>
		public const string EasyOpcClassicRaw_amd64 = "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string EasyOpcClassicRaw_x86 = "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string EasyOpcVSDesign = "BriviNex.EasyOpcVSDesign, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string EasyOpcFactory = "BriviNex.EasyOpcFactory, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string EasyOpcForms = "BriviNex.EasyOpcForms, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string EasyOpcVSToolbox = "BriviNex.EasyOpcVSToolbox, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		/// <summary>
		/// Like every name here, this string repeats the version literally and must be edited when
		/// the version changes.
		/// </summary>
		public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
	}
}
