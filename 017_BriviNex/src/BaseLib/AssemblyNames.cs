using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{

/// <summary>
/// The class contains literal constants holding names of the assemblies that are a part
/// of the BriviNex.BaseLib library. Literal constants are preferred over static properties
/// because (1) they are guaranteed to be thread-safe, performant, (2) a consideration about
/// the use in configuration files: referring to the names in such files does not
/// have to be "relatively-qualified" and/or affected by policies - assembly version
/// and culture are fixed, and (3) name validation with respect to syntax errors can occur
/// at compile time.
/// </summary>
internal static class AssemblyNames
{
    // These constants are split in more groups that reflect the partitioning of the .NET
    // assemblies of this product.
    // New constants are added so that the new new names are aligned horizontally with
    // other names in the same group. If needed, existing names may not be aligned, but do
    // not reorder them because of that.

    // === Group: BriviNex.BaseLib

    #region Group: BriviNex.BaseLib

    /// <summary>
    /// Name of the BriviNex.BaseLib assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string BaseLib = "BriviNex.BaseLib, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Group: BriviNex.BaseLib.Design
    #region Group: BriviNex.BaseLib.Design

    /// <summary>
    /// Name of the BriviNex.BaseLibDesign assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Group: BriviNex.BaseLibExtensions
    #region Group: BriviNex.BaseLibExtensions

    /// <summary>
    /// Name of the BriviNex.BaseLibExtensions assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Group: BriviNex.BaseLibFactory
    #region Group: BriviNex.BaseLibFactory

    /// <summary>
    /// Name of the BriviNex.BaseLibFactory assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Group: BriviNex.BaseLibForms

    #region Group: BriviNex.BaseLibForms

    /// <summary>
    /// Name of the BriviNex.BaseLibForms assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string BaseLibForms = "BriviNex.BaseLibForms, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Group: BriviNex.UnitTestLib

    #region Group: BriviNex.UnitTestLib

    /// <summary>
    /// Name of the BriviNex.UnitTestLib assembly.
    /// </summary>
    [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
    public const string UnitTestLib = "BriviNex.UnitTestLib, Version="
        + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken="
        + PublicKeyTokens.BriviNex2004;

    #endregion

    // === Further groups with other assemblies should be added, keeping all alphabetically
    // === sorted.
}

}
