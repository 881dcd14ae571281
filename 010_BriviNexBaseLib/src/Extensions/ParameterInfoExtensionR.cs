using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Extensions
{
/// <summary>
/// Parameter text is built here, with the type name made by TypeExtensionR so both use the same
/// format rules.
/// </summary>
[ComVisible(false)]
public static class ParameterInfoExtensionR
{
    #region Presentation

    /// <summary>
    ///     Gets a string description of the parameter, suitable in explanatory messages.
    /// </summary>
    /// <param name="parameterInfo">The parameter.</param>
    /// <param name="withDelegateParameters">
    ///     if <b>true</b>, parameters of delegates will be separately listed;
    ///     else <b>null</b> will be returned instead for each delegate parameter.
    /// </param>
    /// <param name="parameterFormat">A format to see the parameter in.</param>
    /// <param name="isIn">
    ///     Parameter that on return contains a value indicating whether the parameter is "in".
    /// </param>
    /// <param name="isOut">
    ///     Parameter that on return contains a value indicating whether the parameter is "out".
    /// </param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <returns>A string description of the parameter.</returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [NotNull]
    [LocalizationRequired(false)]
    public static string GetParameterString([NotNull] this ParameterInfo parameterInfo, bool withDelegateParameters,
        [NotNull] [LocalizationRequired(true)] string parameterFormat, out bool isIn, out bool isOut,
        [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
    {
        // The format is used with String.Format, where {0} is the name, {1} the type text and {2}
        // the direction.
        ContractUtils.RequiresNotNull(parameterInfo, "parameterInfo");
        // A null format would make String.Format throw, so it is rejected here first.
        ContractUtils.RequiresNotNull(parameterFormat, "parameterFormat");
        // String.Format never returns null, so this guarantee holds for every path.
        ContractUtils.EnsuresNotNullResult<string>();

        // The direction flags are set from reflection before any type text is built. An out
        // parameter is not "in", and a ref one is both, for example ref int gives "in out".
        isIn = !parameterInfo.IsOut;
        // An out parameter also has a by-ref type, so ParameterType.IsByRef covers both ref and
        // out.
        isOut = parameterInfo.IsOut || parameterInfo.ParameterType.IsByRef;

        // Take only the type which the parameter is "by reference" on
        Type parameterType = parameterInfo.ParameterType.WithoutRef();

        // Type description
        var typeString = TypeExtensionR.TypeToString(parameterType, String.Empty, withDelegateParameters, typeNameFormatInfo);

        // Done
        return String.Format(parameterFormat, parameterInfo.Name, typeString,
            isIn && isOut ? "in out" :
            isOut ? "out" : "in");
    }

    /// <summary>
    ///     Gets a string description of the parameter, suitable in explanatory messages.
    /// </summary>
    /// <param name="parameterInfo">The parameter.</param>
    /// <param name="withDelegateParameters">
    ///     <b>true</b> if the description of delegate parameters should be included;
    ///     otherwise, <b>false</b>.
    /// </param>
    /// <param name="isIn">
    ///     Parameter that on return contains a value indicating whether the parameter is "in".
    /// </param>
    /// <param name="isOut">
    ///     Parameter that on return contains a value indicating whether the parameter is "out".
    /// </param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <returns>A string description of the parameter.</returns>
    [LocalizationRequired(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
    [NotNull]
    public static string GetParameterString([NotNull] this ParameterInfo parameterInfo, bool withDelegateParameters,
        out bool isIn, out bool isOut, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
    {
        // This overload checks only what it uses and leaves the format check to the full overload.
        ContractUtils.RequiresNotNull(parameterInfo, "parameterInfo");
        ContractUtils.EnsuresNotNullResult<string>();

        // The default layout gives text like "count : int (in)".
        return GetParameterString(parameterInfo, withDelegateParameters, "{0:s} : {1:s} ({2:s})", out isIn, out isOut, typeNameFormatInfo);
    }

    /// <summary>
    ///     Gets a string description of the parameter, suitable in explanatory messages.
    /// </summary>
    /// <param name="parameterInfo">The parameter.</param>
    /// <param name="withDelegateParameters">
    ///     <b>true</b> if the description of delegate parameters should be included;
    ///     otherwise, <b>false</b>.
    /// </param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <returns>A string description of the parameter.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    public static string GetParameterString([NotNull] this ParameterInfo parameterInfo, bool withDelegateParameters,
        [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
    {
        // The direction flags are thrown away, and only the text is returned.
        ContractUtils.RequiresNotNull(parameterInfo, "parameterInfo");
        ContractUtils.EnsuresNotNullResult<string>();

        bool isIn, isOut;
        // Calling it as an extension picks the overload that has the out flags, not this one
        // again.
        return parameterInfo.GetParameterString(withDelegateParameters, out isIn, out isOut, typeNameFormatInfo);
    }
    #endregion

    #region Auxiliary methods

    /// <summary>
    ///     Indicator whether the info is not null
    /// </summary>
    /// <param name="info">Info to test</param>
    /// <returns>The result</returns>
    static bool IsNotNull(ParameterInfo info)
    {
        // This helper is a null test kept for use as a predicate.
        return info != null;
    }
    #endregion
}
} // BriviNex.BaseLib.Extensions
