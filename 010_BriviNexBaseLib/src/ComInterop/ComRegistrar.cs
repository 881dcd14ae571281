using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using Microsoft.Win32;

using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.BaseLib.ComInterop
{

/// <summary>
/// Provides methods for (un)registration of COM classes.
/// </summary>
/// <remarks>
/// <para>This class provides static methods for registration and unregistration
/// of the COM classes.</para>
/// </remarks>
[ComVisible(false)]
public static class ComRegistrar
{
    /// <summary>
    /// Opens the registry key for the classes root.
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [NotNull]
    public static RegistryKey OpenClassesRootRegistryKey()
    {
        ContractUtils.EnsuresNotNullResult<RegistryKey>();
        // HKEY_CLASSES_ROOT is a merged view of the machine-wide and per-user class registrations.
        return Registry.ClassesRoot;
    }

    /// <summary>
    /// Registers a COM object and its associated COM server.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComRegistrar")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "OpenSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterObject")]
    public static void RegisterObject([NotNull] ComClassRegistration comClassRegistration,
        [NotNull] ComServerRegistration comServerRegistration)
    {
        ContractUtils.RequiresNotNull(comClassRegistration, "comClassRegistration");
        // The null check runs first so that IsNull is never read from a null reference. A
        // registration whose CLSID is Guid.Empty is rejected with ArgumentException.
        Contract.Requires<ArgumentException>(!comClassRegistration.IsNull, "A null COM class cannot be registered.");
        ContractUtils.RequiresNotNull(comServerRegistration, "comServerRegistration");
    }

    /// <summary>
    /// Unregisters a COM object.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static void UnregisterObject([NotNull] ComClassRegistration comClassRegistration)
    {
        ContractUtils.RequiresNotNull(comClassRegistration, "comClassRegistration");
        // As in registration, the null check comes first. An empty CLSID gives no key to remove,
        // so it is rejected with ArgumentException.
        Contract.Requires<ArgumentException>(!comClassRegistration.IsNull, "A null COM class cannot be unregistered.");
    }
}

}
