using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.Extensions;

/// <summary>
/// Provides <see cref="IEasyDAClient"/>-related extension methods.
/// </summary>
/// <remarks>These methods are extension methods, which means for the first parameter you do not pass any value,
/// and that you have to call them using the dot notation.
/// For example: <c>EasyDAClient.Instance.GetItemVariant(...)</c>.
/// </remarks>
// ReSharper disable once InconsistentNaming
public static partial class EasyDAClientExtension
{
    #region Public Methods

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    public static double GetPropertyValueDouble([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // Every argument is checked before the read, so when a check rejects a value the read
        // below is never reached. The checks run in parameter order, so when several arguments are
        // null the extension target is reported first.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        // This guard refuses null, so this overload never hands a null machine name on to the
        // read.
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // Only PropertyNumber and Qualification of propertyId reach the read, so nothing else it
        // carries affects the result. A double holds integers exactly only up to
        // 9,007,199,254,740,992; 9,007,199,254,740,993 is the first integer it cannot hold.
        return GetPropertyValue<double>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static short GetPropertyValueInt16([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The descriptor overloads check only that the three descriptors are present. What they
        // contain is passed on as given, for the read to interpret.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // Int16 and short name the same type, so this overload and the machine-name one request
        // the same result type. Every returned value lies within -32,768 through 32,767.
        return easyDAClient.GetPropertyValue<Int16>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    public static short GetPropertyValueInt16([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // The same five presence checks, in the same order, guard every machine-name overload, so
        // a null argument is reported the same way whatever result type is asked for.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // The result type is short, so only values from -32,768 through 32,767 can be returned.
        // The property number and qualification are taken from propertyId, as in the other
        // overloads.
        return GetPropertyValue<short>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static int GetPropertyValueInt32([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // Int32 and int name the same type. Every returned value lies within -2,147,483,648
        // through 2,147,483,647.
        return easyDAClient.GetPropertyValue<Int32>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    public static int GetPropertyValueInt32([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // The result type int limits returned values to -2,147,483,648 through 2,147,483,647, the
        // same range as the descriptor overload.
        return GetPropertyValue<int>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static long GetPropertyValueInt64([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The descriptors are only checked for presence here. Their content is left for the read
        // to interpret.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // This call uses the static form with the client as the first argument, while the other
        // descriptor overloads use dot notation. For an extension method, both forms compile to
        // the same call.
        return GetPropertyValue<Int64>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static long GetPropertyValueInt64([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // This overload mixes the two argument styles: server and item are given by name, but the
        // property comes as a descriptor rather than a DAPropertyId.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        // As in the other machine-name overloads, null is refused here before the read, so the
        // read never receives a null machine name.
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // Unlike its siblings, this overload takes a DAPropertyDescriptor and passes on only its
        // PropertyNumber and Qualification. The descriptor is checked only for null, so nothing
        // else it carries plays any part in the read.
        return GetPropertyValue<long>(easyDAClient, machineName, serverClass, itemId, propertyDescriptor.PropertyNumber,
            propertyDescriptor.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static nint GetPropertyValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // nint and IntPtr are one type whose width follows the process. A 32-bit process holds at
        // most 2,147,483,647 and a 64-bit process holds 9,223,372,036,854,775,807, so the same
        // property value can fit in one process and not in the other.
        return easyDAClient.GetPropertyValue<IntPtr>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    public static nint GetPropertyValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // The generic argument nint names the same type as the IntPtr in the descriptor overload.
        // Both overloads therefore request the same result type and share its process-dependent
        // width.
        return GetPropertyValue<nint>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    public static float GetPropertyValueSingle([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // float keeps about seven significant digits. 16,777,217 is the smallest positive integer
        // it cannot hold exactly, so a value of that size cannot be returned unchanged.
        return easyDAClient.GetPropertyValue<Single>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    public static float GetPropertyValueSingle([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // Single and float name the same type, so both overloads are limited to the same seven or
        // so significant digits.
        return GetPropertyValue<float>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static string GetPropertyValueString([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The presence checks come before the result promise, so a null argument is reported
        // before any promise about the result applies.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // The non-null promise on the result is stated before the return because no statement of
        // this method runs after it. It states the same promise as the [NotNull] attribute on the
        // method.
        ContractUtils.EnsuresNotNullResult<string>();
        return easyDAClient.GetPropertyValue<string>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static string GetPropertyValueString([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // The result promise follows the argument checks, as in the descriptor overload. The
        // string returned is never null, but it may still be empty.
        ContractUtils.EnsuresNotNullResult<string>();
        return GetPropertyValue<string>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static bool[] GetPropertyValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // The non-null promise covers the array reference only and says nothing of its length, so
        // an empty array still meets it.
        ContractUtils.EnsuresNotNullResult<bool[]>();
        return easyDAClient.GetPropertyValue<bool[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static bool[] GetPropertyValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // bool is a value type, so once the array itself is non-null, none of its elements can be
        // null.
        ContractUtils.EnsuresNotNullResult<bool[]>();
        return GetPropertyValue<bool[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static byte[] GetPropertyValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // As with every array result here, the promise covers only the reference. A zero-length
        // byte array satisfies it.
        ContractUtils.EnsuresNotNullResult<byte[]>();
        return easyDAClient.GetPropertyValue<byte[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static byte[] GetPropertyValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // All five arguments are checked before the result promise and before the read, in
        // parameter order, so the client is reported first when several are null.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // The byte array returned is non-null. Its length is whatever the read produces, which may
        // be zero.
        ContractUtils.EnsuresNotNullResult<byte[]>();
        return GetPropertyValue<byte[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static char[] GetPropertyValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The three descriptors are checked only for null. What they contain is left for the read
        // to interpret.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        ContractUtils.EnsuresNotNullResult<char[]>();
        // The result is a char array rather than a string. Its elements are value types and cannot
        // be null, but the array may be empty.
        return easyDAClient.GetPropertyValue<char[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static char[] GetPropertyValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        ContractUtils.EnsuresNotNullResult<char[]>();
        // Only the array reference is promised non-null. Callers still need to allow for a
        // zero-length array.
        return GetPropertyValue<char[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static DateTime[] GetPropertyValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // DateTime is a value type, so once the array is non-null none of its elements can be
        // null.
        ContractUtils.EnsuresNotNullResult<DateTime[]>();
        return easyDAClient.GetPropertyValue<DateTime[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static DateTime[] GetPropertyValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        ContractUtils.EnsuresNotNullResult<DateTime[]>();
        // The promise covers the array reference only. An empty DateTime array still meets it.
        return GetPropertyValue<DateTime[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static decimal[] GetPropertyValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // decimal holds 28 to 29 significant digits, and its elements are value types, so only the
        // array reference could be null and the promise rules that out.
        ContractUtils.EnsuresNotNullResult<decimal[]>();
        return easyDAClient.GetPropertyValue<decimal[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static decimal[] GetPropertyValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        ContractUtils.EnsuresNotNullResult<decimal[]>();
        // As in the descriptor overload, only the array reference is promised non-null. Its length
        // may be zero.
        return GetPropertyValue<decimal[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static double[] GetPropertyValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The checks run before the read, so when a check rejects an argument the read below is
        // never reached.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        ContractUtils.EnsuresNotNullResult<double[]>();
        // The elements are doubles, so each holds integers exactly only up to
        // 9,007,199,254,740,992, as in the single-value double overload.
        return easyDAClient.GetPropertyValue<double[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property ID.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="machineName">
    /// The name of the computer where the server is running.
    /// If <b>null</b> or <see cref="string.Empty"/>, the server is on the local machine.
    /// </param>
    /// <param name="serverClass">Data access programmatic identifier of the server.</param>
    /// <param name="itemId">Item ID.</param>
    /// <param name="propertyId">Property ID.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static double[] GetPropertyValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        ContractUtils.EnsuresNotNullResult<double[]>();
        // The non-null promise applies to the array itself. The element count is whatever the read
        // returns, which may be zero.
        return GetPropertyValue<double[]>(easyDAClient, machineName, serverClass, itemId, propertyId.PropertyNumber,
            propertyId.Qualification);
    }

    /// <summary>
    /// Reads a value from property of an item specified by machine name, server programmatic identifier, item ID,
    /// and property descriptor.
    /// </summary>
    /// <param name="easyDAClient">Extended object.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    /// <returns>Result of the operation.</returns>
    [NotNull]
    public static short[] GetPropertyValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The same four presence checks guard every descriptor overload, so a null descriptor is
        // reported the same way whatever element type is asked for.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        ContractUtils.EnsuresNotNullResult<short[]>();
        // Each element is a short, limited to -32,768 through 32,767. The array may be empty, but
        // it is never null.
        return easyDAClient.GetPropertyValue<short[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    #endregion
}
