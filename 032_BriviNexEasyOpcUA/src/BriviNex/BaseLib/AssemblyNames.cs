/*
 * Builds fully qualified assembly name strings at compile time. Each one joins a simple name, the
 * shared version from AssemblyProperties, a neutral culture and the token from PublicKeyTokens.
 * Because every part is a const, the results are consts too, so they can be used as attribute
 * arguments, as the Tester attribute on the converters does when it appends UnitTestLib to a type
 * name. Changing AssemblyProperties.AssemblyVersion changes every name here at once, so an
 * assembly built with a different version would no longer match these names.
 */
namespace BriviNex.BaseLib
{
	using System.Diagnostics.CodeAnalysis;

	using JetBrains.Annotations;

	#pragma warning disable 1591
	/// <summary>
	/// Every constant follows one pattern, name then ", Version=", ", Culture=neutral" and ",
	/// PublicKeyToken=". For example, UnitTestLib yields "BriviNex.UnitTestLib,
	/// Version=5.35.1173.1, Culture=neutral, PublicKeyToken=" followed by the BriviNex2004 token.
	/// </summary>
	[SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
	static class AssemblyNames
	{
		/// <summary>
		/// The base assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLib = "BriviNex.BaseLib" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The design assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLibDesign = "BriviNex.BaseLibDesign" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The extensions assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLibExtensions = "BriviNex.BaseLibExtensions" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The factory assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLibFactory = "BriviNex.BaseLibFactory" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The forms assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLibForms = "BriviNex.BaseLibForms" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The toolbox assembly.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string BaseLibToolbox = "BriviNex.BaseLibToolbox" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

		/// <summary>
		/// The assembly that contains supplementary code for unit testing.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
		public const string UnitTestLib = "BriviNex.UnitTestLib" + ", Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral" + ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
	}
	#pragma warning restore 1591
}
