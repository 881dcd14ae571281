using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.Extensions {

public static partial class EasyDAClientExtension
{
    #region Public Extension Methods

    ////// Convenience method for getting the Quality property value of a DA item.
    [NotNull]
    public static DAQuality GetQualityPropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Each check throws before any work is done, so a null client, server descriptor or node
        // descriptor is never passed further; these are preconditions for the caller, not a
        // recovery path.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // This postcondition promises callers a non-null quality, so anything placed here later
        // must keep that promise or the contract checker will report a violation.
        ContractUtils.EnsuresNotNullResult<DAQuality>();

        // The return statement only satisfies the compiler; the contract lines above are what this
        // method contributes, and its result value is not meant to be relied on.
        return default(DAQuality);
    }


    ////// Convenience method for getting the Quality property value of an OPC item.
    [NotNull]
    public static DAQuality GetQualityPropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // The string overload has the same preconditions as the descriptor overload, with machine
        // name, server class and item ID each checked separately. An empty string passes, because
        // only null is rejected.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // The non-null result promise matches the descriptor overload, so both overloads present
        // the same contract to callers.
        ContractUtils.EnsuresNotNullResult<DAQuality>();

        return default(DAQuality);
    }


    ////// Convenience method for getting the ScanRate property value of a DA item.
    public static float GetScanRatePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Scan rate is a float value type, so no result postcondition is declared; only the
        // arguments are constrained.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(float);
    }


    ////// Convenience method for getting the ScanRate property value of an OPC item.
    public static float GetScanRatePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Only null arguments are rejected here; no range is imposed on the returned scan rate.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(float);
    }


    ////// Convenience method for getting the SoundFile property value of a DA item.
    [NotNull]
    public static string GetSoundFilePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // The sound file result is declared non-null, so callers may rely on receiving at least an
        // empty string rather than null.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }


    ////// Convenience method for getting the SoundFile property value of an OPC item.
    [NotNull]
    public static string GetSoundFilePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // The string-based sound file overload keeps the same non-null argument and non-null
        // result contract as the descriptor overload.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }


    ////// Convenience method for getting the Timestamp Property value of a DA item.
    public static System.DateTime GetTimestampPropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // DateTime is a value type, so there is no result contract; only the three arguments are
        // required to be non-null.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(System.DateTime);
    }


    ////// Convenience method for getting the Timestamp property value for an OPC item.
    public static System.DateTime GetTimestampPropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(System.DateTime);
    }


    ////// Convenience method for getting the TimeZone Property value of a DA item.
    public static int GetTimeZonePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // The time zone is returned as an int, so there is nothing to state about null results;
        // only the arguments are checked.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(int);
    }


    ////// Convenience method for getting the TimeZone property value of an OPC item.
    public static int GetTimeZonePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(int);
    }


    ////// Convenience method for getting the Value Property value of a DA item.
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [CanBeNull]
    public static object GetValuePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // The Value property may legitimately be absent, which is why the method is marked
        // CanBeNull and declares no result postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        // Returning null is consistent with the CanBeNull annotation above.
        return null;
    }


    ////// Convenience method for getting the Value property value of an OPC item.
    [CanBeNull]
    public static object GetValuePropertyValue([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // The string overload of the Value getter checks its arguments the same way and makes no
        // promise about the result.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return null;
    }

    #endregion
}

}
