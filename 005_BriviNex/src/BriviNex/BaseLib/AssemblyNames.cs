// ReSharper disable All

namespace BriviNex.BaseLib
{
	internal static class AssemblyNames
	{
		/// <summary>
		/// The token matches PublicKeyTokens.BriviNex2004 and must stay in step with it.
		/// </summary>
		public const string BaseLib = "BriviNex.BaseLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		/// <summary>
		/// Version and token repeat those of BaseLib, so a version change has to edit each of these
		/// strings.
		/// </summary>
		public const string BaseLibVSDesign = "BriviNex.BaseLibVSDesign, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string BaseLibPresentationDesign = "BriviNex.BaseLibPresentation.Design, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string BaseLibForms = "BriviNex.BaseLibForms, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string BaseLibPresentation = "BriviNex.BaseLibPresentation, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		public const string BaseLibVSToolbox = "BriviNex.BaseLibVSToolbox, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
		/// <summary>
		/// AESubconditionEditor appends this after a type name and a comma to name its tester type.
		/// </summary>
		public const string UnitTestLib = "BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
	}
}
