/*
 * Holds the version string as compile-time constants, so other constant strings can concatenate
 * it.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).

static class AssemblyProperties
{
    /// <summary>
    /// Supplies the Version= part of every assembly name built in AssemblyNames.
    /// </summary>
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).
