/*
 * Names the diagnostic call areas as fixed strings and registers each one with Call.DefineArea in
 * the static constructor. The runtime runs that constructor before the first read of any of these
 * properties, so every area is defined before a caller can use its name.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit.Diagnostics
{
internal static class CallAreas
{
    /// <summary>
    /// Reads the properties below from inside the type initializer; each getter only returns a
    /// literal, so this causes no ordering problem.
    /// </summary>
    static CallAreas()
    {
        Call.DefineArea(Configuration, true);
        // Sdk is the only area defined with false; the other five pass true.
        Call.DefineArea(Sdk, false);
        Call.DefineArea(SdkCallback, true);
        Call.DefineArea(SdkMethod, true);
        Call.DefineArea(SdkEnvironment, true);
        Call.DefineArea(SdkTarget, true);
    }

    [NotNull]
    public static string Configuration
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "Configuration"; }
    }

    [NotNull]
    public static string Sdk
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "SDK"; }
    }

    [NotNull]
    public static string SdkCallback
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "SDK-CB"; }
    }

    [NotNull]
    public static string SdkEnvironment
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "SDK-Env"; }
    }

    [NotNull]
    public static string SdkMethod
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "SDK-Method"; }
    }

    [NotNull]
    public static string SdkTarget
    {
        get { ContractUtils.EnsuresNotNullResult<string>(); return "SDK-Target"; }
    }
}
}
