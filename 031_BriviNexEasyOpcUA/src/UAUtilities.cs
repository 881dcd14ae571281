using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.EasyOpc.UA.AddressSpace;

using Contract = System.Diagnostics.Contracts.Contract;

// ReSharper disable InconsistentNaming

namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Provides miscellaneous utility functions.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public static class UAUtilities
{
    /// <summary>
    /// The namespace URI of the OPC UA standard namespace.
    /// </summary>
    public const string OpcUANamespaceUriString = "http://opcfoundation.org/UA/";


    /// <summary>
    /// Gets the standard name of a node.
    /// </summary>
    /// <param name="nodeId">
    /// Node ID to get standard name of.
    /// </param>
    /// <param name="standardName">
    /// Output variable that will receive the standard name.
    /// </param>
    /// <returns>
    /// <b>true</b> if the standard name was found; otherwise, <b>false</b>.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public static bool FindStandardName([NotNull] UANodeId nodeId, [CanBeNull] out string standardName)
    {
        // Both lookups go through the shared standard table, so the first call pays for building
        // it.
        Contract.Requires<ArgumentNullException>(nodeId != null, "nodeId");

        return StandardNamedValues.FindName(nodeId, out standardName);
    }


    /// <summary>
    /// Gets the ID of a standard node.
    /// </summary>
    /// <param name="name">
    /// Name of the standard node.
    /// </param>
    /// <param name="standardNodeId">
    /// Standard node ID.
    /// </param>
    /// <returns>
    /// <b>true</b> if the standard node ID was found; otherwise, <b>false</b>.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
    public static bool FindStandardNodeId([NotNull] string name, [CanBeNull] out UANodeId standardNodeId)
    {
        Contract.Requires<ArgumentNullException>(name != null, "name");

        bool result = StandardNamedValues.FindValue(name, out object value);
        standardNodeId = value as UANodeId;
        return result;
    }


    /// <summary>
    /// Gets the standard named values.
    /// </summary>
    /// <value>
    /// The standard named values.
    /// </value>
    [NotNull]
    public static INamedValues StandardNamedValues
    {
        // The first access builds the whole lookup table; later accesses reuse it.
        get { return LazyStandardNamedValues.Value; }
    }


    /// <summary>
    /// Gets the error code of an exception.
    /// </summary>
    /// <param name="exception">
    /// The <see cref="Exception"/> instance.
    /// </param>
    /// <returns>
    /// Error code of the exception.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static int GetErrorCodeForException([CanBeNull] Exception exception)
    {
        // A null exception means no error and maps to 0; any exception other than a service
        // exception maps to -1, keeping both apart from the service-exception results.
        if (exception == null)
            return 0;

        var uaServiceException = exception as UAServiceException;
        if (uaServiceException == null)
            return -1;

        // The status code is an unsigned 32-bit value cast to int, so codes with the top bit set
        // (bad, and reserved) come out negative and are returned unchanged. Good and uncertain
        // codes come out zero or positive and are folded to -2, so any non-null exception always
        // yields a negative result.
        var statusCode = (int)uaServiceException.InternalCode;
        // If the first two bits of S are 00 then the StatusCode is good,
        // if they are 01 then the StatusCode is uncertain, if they are 10 then the StatusCode is bad,
        // if they are 11 then StatusCode is reserved.
        if (statusCode >= 0)
            statusCode = -2;
        return statusCode;
    }


    /// <summary>
    /// Determines whether the specified value can be used as a deadband value.
    /// </summary>
    /// <param name="deadbandValue">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a deadband value;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidDeadbandValue(double deadbandValue)
    {
        // NaN also fails the >= 0 test, so only finite, non-negative values and zero pass.
        return deadbandValue >= 0 && !double.IsPositiveInfinity(deadbandValue);
    }


    /// <summary>
    /// Determines whether the specified value can be used as a maximum age value.
    /// </summary>
    /// <param name="maximumAge">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a maximum age value;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidMaximumAge(double maximumAge)
    {
        // NaN is rejected explicitly because it fails every comparison. The upper bound is
        // int.MaxValue, so a valid value can later be held in an int without overflow.
        return !double.IsNaN(maximumAge) && 0 <= maximumAge && maximumAge <= int.MaxValue;
    }


    /// <summary>
    /// Determines whether the specified value can be used as a namespace index.
    /// </summary>
    /// <param name="namespaceIndex">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a namespace index;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidNamespaceIndex(int namespaceIndex)
    {
        // The range 0 to 65535 is exactly the ushort range, matching the 16-bit namespace index.
        return (0 <= namespaceIndex && namespaceIndex <= 65535);
    }


    /// <summary>
    /// Determines whether the given sampling interval is a valid argument.
    /// </summary>
    /// <param name="samplingInterval">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a sampling interval;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidSamplingInterval(int samplingInterval)
    {
        // -1 is the lowest accepted value, so it is allowed alongside zero and positive intervals;
        // -2 and below are rejected.
        return samplingInterval >= -1;
    }


    /// <summary>
    /// Determines whether the specified value can be used as a publishing interval.
    /// </summary>
    /// <param name="publishingInterval">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a publishing interval;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidPublishingInterval(int publishingInterval)
    {
        return publishingInterval >= 0;
    }


    /// <summary>
    /// Determines whether the specified value can be used as a queue size.
    /// </summary>
    /// <param name="queueSize">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a queue size;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidQueueSize(int queueSize)
    {
        return queueSize >= 0;
    }


    /// <summary>
    /// Determines whether the specified value can be used as a time.
    /// </summary>
    /// <returns>
    /// <b>true</b> if the value can be used as a time;  otherwise, <b>false</b>.
    /// </returns>
    /// <param name="time">
    /// The value to validate.
    /// </param>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidTime(DateTime time)
    {
        // MinValue and MaxValue are accepted whatever their Kind, so they can serve as open-ended
        // bounds; any other time must be marked UTC.
        return (time == DateTime.MinValue) || (time == DateTime.MaxValue) || (time.Kind == DateTimeKind.Utc);
    }


    /// <summary>
    /// Determines whether the specified value can be used as a local time.
    /// </summary>
    /// <param name="time">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a time;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidTimeLocal(DateTime time)
    {
        // Same rule as IsValidTime, but ordinary times must be marked Local instead of UTC.
        return (time == DateTime.MinValue) || (time == DateTime.MaxValue) || (time.Kind == DateTimeKind.Local);
    }


    /// <summary>
    /// Determines whether the specified value can be used as a value rank.
    /// </summary>
    /// <param name="valueRank">
    /// The value to validate.
    /// </param>
    /// <returns>
    /// <b>true</b> if the value can be used as a value rank;  otherwise, <b>false</b>.
    /// </returns>
    [Pure]
    [System.Diagnostics.Contracts.Pure]
    public static bool IsValidValueRank(int valueRank)
    {
        // Every value from -3 upward is accepted; the explicit cases list the special ranks, and
        // any rank above 1 counts as a number of dimensions.
        return
            (valueRank == -3) ||
            (valueRank == -2) ||
            (valueRank == -1) ||
            (valueRank == 0) ||
            (valueRank == 1) ||
            (valueRank > 1);
    }


    /// <summary>
    /// As a contract abbreviator this method only carries the contract, which is inlined into each
    /// caller with paramName naming the caller's argument.
    /// </summary>
    [System.Diagnostics.Contracts.ContractAbbreviator]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static void ValidateMaximumAge(double maximumAge, [NotNull] [InvokerParameterName] string paramName)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidMaximumAge(maximumAge), paramName);
    }


    [System.Diagnostics.Contracts.ContractAbbreviator]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static void ValidateQueueSize(int queueSize, [NotNull] [InvokerParameterName] string paramName)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidQueueSize(queueSize), paramName);
    }


    [System.Diagnostics.Contracts.ContractAbbreviator]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static void ValidateTime(DateTime time, [NotNull] [InvokerParameterName] string paramName)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTime(time), paramName);
    }


    [System.Diagnostics.Contracts.ContractAbbreviator]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static void ValidateTimeLocal(DateTime time, [NotNull] [InvokerParameterName] string paramName)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTimeLocal(time), paramName);
    }


    [Pure]
    [System.Diagnostics.Contracts.Pure]
    internal static bool IsValidIntegerId(uint integerId)
    {
        // Zero is the only rejected value.
        return (integerId != 0);
    }


    [NotNull]
    private static INamedValues CreateStandardNamedValues()
    {
        // Each standard node group is registered under its own name key; adding a key twice
        // through AddNew is expected to fail, so every key must stay unique.
        var namedValues = new CompositeNamedValues();
        namedValues.NameProviderDictionary.AddNew("DataTypes", new PropertyNamedValues(typeof(UADataTypeIds)));
        namedValues.NameProviderDictionary.AddNew("Methods", new PropertyNamedValues(typeof(UAMethodIds)));
        namedValues.NameProviderDictionary.AddNew("Objects", new PropertyNamedValues(typeof(UAObjectIds)));
        namedValues.NameProviderDictionary.AddNew("ObjectTypes", new PropertyNamedValues(typeof(UAObjectTypeIds)));
        namedValues.NameProviderDictionary.AddNew("ReferenceTypes", new PropertyNamedValues(typeof(UAReferenceTypeIds)));
        namedValues.NameProviderDictionary.AddNew("Variables", new PropertyNamedValues(typeof(UAVariableIds)));
        namedValues.NameProviderDictionary.AddNew("VariableTypes", new PropertyNamedValues(typeof(UAVariableTypeIds)));
        return namedValues;
    }


    #region Internal constants

    /// <summary>
    /// Built once on first access and shared by all threads; the default Lazy mode is thread-safe,
    /// so concurrent first calls see the same instance.
    /// </summary>
    [NotNull]
    private static readonly System.Lazy<INamedValues> LazyStandardNamedValues =
        new System.Lazy<INamedValues>(CreateStandardNamedValues);

    #endregion
}

}
