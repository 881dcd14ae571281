/// <summary>
/// Provides assembly properties that are not provided by the standard C# technology.
/// </summary>
static class AssemblyProperties
{
	/// <summary>
	/// The assembly version, such as 1.0.0.1000.
	/// </summary>
	public const string AssemblyVersion = "5.35.1173.1";

	/// <summary>
	/// The assembly file version, such as 1.0.0.1000.
	/// </summary>
	public const string AssemblyFileVersion = "5.35.1173.1";
}
