/*
 * Groups three static setting accessors, one each for a bool, an enum-like struct and an int, that
 * take a setting name plus a default value of the result type. Each first requires the name to be
 * non-null through ContractUtils before it produces a value of that type.
 */
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Configuration
{
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Utility methods for the <see cref="System.Configuration.ConfigurationManager"/> class.
/// </summary>
///////////////////////////////////////////////////////////////////////////////
[ComVisible(false)]
public static class ConfigurationManagerUtilities
{
    public static bool GetBooleanSetting([NotNull] string name, bool defaultValue)
    {
        #region Requires

        // A null name fails here, before any value is produced; the same check opens the other two
        // accessors.
        ContractUtils.RequiresNotNull(name, "name");

        #endregion

        return default(bool);
    }

    /// <summary>
    /// The struct constraint admits any value type, not only enums, so the compiler does not stop a
    /// caller from passing some other struct as TEnum.
    /// </summary>
    public static TEnum GetEnumSetting<TEnum>([NotNull] string name, TEnum defaultValue)
        where TEnum: struct
    {
        #region Requires

        ContractUtils.RequiresNotNull(name, "name");

        #endregion

        return default(TEnum);
    }

    public static int GetInt32Setting([NotNull] string name, int defaultValue)
    {
        #region Requires

        ContractUtils.RequiresNotNull(name, "name");

        #endregion

        return default(int);
    }
}
}
