using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.OperationModel;


namespace BriviNex.EasyOpc.DataAccess.Extensions
{
/// <summary>
///    Static class providing convenience method extensions for <see cref="IEasyDAClient" />.
/// </summary>
/// <seealso cref="IEasyDAClient" />
/// <remarks>
///    <note type="inheritinfo">
///       The <see cref="EasyDAClient" /> class implements the <see cref="IEasyDAClient" /> interface through these extension methods.
///    </note>
/// </remarks>
public static partial class EasyDAClientExtension
{
    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueInt32(ServerDescriptor,DANodeDescriptor,int)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueInt32([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, int value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        // The value is written through the generic WriteItemValue with an explicit int type
        // argument. The type argument fixes the CLR type the client sees, instead of leaving it to
        // inference from an overload.
        easyDAClient.WriteItemValue<int>(serverDescriptor, nodeDescriptor, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueInt32(string,string,string,int)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueInt32([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        // The machine name and ProgID are wrapped into one ServerDescriptor, and itemId is passed
        // to the descriptor-based overload, which performs the write. Null checks happen here
        // first, so a null string fails before any descriptor is built.
        easyDAClient.WriteItemValueInt32(new ServerDescriptor(machineName, serverClass), itemId, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueInt64(ServerDescriptor,DANodeDescriptor,long)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueInt64([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, long value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        // Int64 values are passed as long, so a value above Int32.MaxValue, such as 3000000000, is
        // not narrowed before the write.
        easyDAClient.WriteItemValue<long>(serverDescriptor, nodeDescriptor, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueInt64(string,string,string,long)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueInt64([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, long value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        easyDAClient.WriteItemValueInt64(new ServerDescriptor(machineName, serverClass), itemId, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueSingle(ServerDescriptor,DANodeDescriptor,float)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueSingle([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, float value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        // The float is passed as is. No widening to double happens here, so the server receives a
        // single-precision value.
        easyDAClient.WriteItemValue<float>(serverDescriptor, nodeDescriptor, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueSingle(string,string,string,float)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueSingle([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, float value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        easyDAClient.WriteItemValueSingle(new ServerDescriptor(machineName, serverClass), itemId, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueIntPtr(ServerDescriptor,DANodeDescriptor,IntPtr)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, IntPtr value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        // The IntPtr is written as a plain value. Its width follows the process bitness, 4 bytes
        // in a 32-bit process and 8 bytes in a 64-bit one.
        easyDAClient.WriteItemValue<IntPtr>(serverDescriptor, nodeDescriptor, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueIntPtr(string,string,string,IntPtr)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, IntPtr value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        easyDAClient.WriteItemValueIntPtr(new ServerDescriptor(machineName, serverClass), itemId, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueString(ServerDescriptor,DANodeDescriptor,string)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueString([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] string value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        // Unlike the numeric overloads, the value itself is required to be non-null, because a
        // null string has no typed value to write.
        Contract.Requires<ArgumentNullException>(value != null, "value");
        easyDAClient.WriteItemValue<string>(serverDescriptor, nodeDescriptor, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.WriteItemValueString(string,string,string,string)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="value">
    ///    Value to be written.
    /// </param>
    public static void WriteItemValueString([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] string value)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        // The value is checked here as well as in the descriptor overload, so a null fails before
        // a ServerDescriptor is created.
        Contract.Requires<ArgumentNullException>(value != null, "value");
        easyDAClient.WriteItemValueString(new ServerDescriptor(machineName, serverClass), itemId, value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetItemPropertyRecord(ServerDescriptor,DANodeDescriptor)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <returns>
    ///    Record of item properties.
    /// </returns>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord(
        [NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

        // Reading the record's own PropertyIds with allowFailures set to true means a property the
        // server cannot supply is silently skipped. This overload therefore never throws for a
        // single failed property, only for invalid values the server returns.
        return easyDAClient.GetItemPropertyRecord(serverDescriptor, nodeDescriptor,
            DAItemPropertyRecord.PropertyIds, true);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetItemPropertyRecord(ServerDescriptor,DANodeDescriptor,System.Collections.Generic.IEnumerable{DAPropertyId},bool)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="propertyIds">
    ///    DA properties to read.
    /// </param>
    /// <param name="allowFailures">
    ///    If <b>true</b>, failures in the operation are not reported, and <b>null</b>
    ///    value(s) appear in the result instead.
    /// </param>
    /// <returns>
    ///    Record of item properties.
    /// </returns>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord(
        [NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] System.Collections.Generic.IEnumerable<DAPropertyId> propertyIds, bool allowFailures)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        Contract.Requires<ArgumentNullException>(propertyIds != null, "propertyIds");
        DAPropertyValueDictionary propertyValueDictionary = easyDAClient.GetPropertyValueDictionary(serverDescriptor, nodeDescriptor, propertyIds);
        // The returned record holds only the properties that produced a usable value. A failed
        // property is skipped when allowFailures is true, so the matching record member keeps
        // whatever default the new record gives it. When allowFailures is false, the first failure
        // met while enumerating the dictionary is rethrown unchanged, and no partial record is
        // returned.
        DAItemPropertyRecord result = new DAItemPropertyRecord();
        foreach (var pair in propertyValueDictionary)
        {
            var valueResult = pair.Value;
            var dAPropertyId = pair.Key;
            // Each entry carries either an exception or a value. Failures are checked first
            // because a failed entry has no meaningful value to store.
            if (valueResult.Exception != null)
            {
                if (!allowFailures)
                    throw valueResult.Exception;
            }
            else
            {
                var value = valueResult.Value;
                // A null value is accepted only for properties the record declares as nullable.
                // For any other property, a null from the server is treated as invalid server data
                // rather than as a missing value.
                if (result.CanHaveNullValue(dAPropertyId) || value != null)
                {
                    try
                    {
                        // PutProperty casts the value to the member's type. A server that sends
                        // the wrong type surfaces as InvalidCastException here.
                        result.PutProperty(dAPropertyId, value);
                    }
                    catch (InvalidCastException exception)
                    {
                        // The cast failure is wrapped in OpcException so callers get one exception
                        // type for bad server data. The original cast error is kept as the inner
                        // exception.
                        throw new OpcException(string.Format(CultureInfo.CurrentCulture,
                            "Value of OPC-DA property {0} is of improper type. The OPC-DA server has returned an invalid value.", dAPropertyId), exception);
                    }
                }
                else
                    throw new OpcException(string.Format(CultureInfo.CurrentCulture,
                        "Value of OPC-DA property {0} must not be null. The OPC-DA server has returned an invalid value.", dAPropertyId));
            }
        }
        // An empty propertyIds sequence yields a record with nothing put into it and no exception.
        return result;
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetItemPropertyRecord(string,string,string)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <returns>
    ///    Record of item properties.
    /// </returns>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

        // This overload reads the default property set with failures allowed, through the
        // descriptor-based overload.
        return easyDAClient.GetItemPropertyRecord(
            new ServerDescriptor(machineName, serverClass), itemId);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetItemPropertyRecord(string,string,string,System.Collections.Generic.IEnumerable{DAPropertyId},bool)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="propertyIds">
    ///    DA properties to read.
    /// </param>
    /// <param name="allowFailures">
    ///    If <b>true</b>, failures in the operation are not reported, and <b>null</b>
    ///    value(s) appear in the result instead.
    /// </param>
    /// <returns>
    ///    Record of item properties.
    /// </returns>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId, [NotNull] System.Collections.Generic.IEnumerable<DAPropertyId> propertyIds, bool allowFailures)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        Contract.Requires<ArgumentNullException>(propertyIds != null, "propertyIds");
        // allowFailures is passed through unchanged, so the string and descriptor forms behave the
        // same on failed properties.
        return easyDAClient.GetItemPropertyRecord(
            new ServerDescriptor(machineName, serverClass), itemId, propertyIds, allowFailures);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueDictionary(ServerDescriptor,DANodeDescriptor)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <returns>
    ///    Dictionary of property values.
    /// </returns>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary(
        [NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

        // With no property ids given, the default set is the one the record type knows about. The
        // dictionary and the record overloads therefore read the same properties.
        return easyDAClient.GetPropertyValueDictionary(serverDescriptor, nodeDescriptor,
            DAItemPropertyRecord.PropertyIds);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueDictionary(ServerDescriptor,DANodeDescriptor,System.Collections.Generic.IEnumerable{DAPropertyId})" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="propertyIds">
    ///    DA properties to read.
    /// </param>
    /// <returns>
    ///    Dictionary of property values.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary(
        [NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] System.Collections.Generic.IEnumerable<DAPropertyId> propertyIds)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        Contract.Requires<ArgumentNullException>(propertyIds != null, "propertyIds");
        // The sequence is materialized once so the same order is used both for the request and for
        // pairing results. Enumerating propertyIds twice could give a different order or count.
        DAPropertyId[] propertyIdsArray = propertyIds.ToArray();
        // The results are assumed to line up with propertyIdsArray by index: results[i] belongs to
        // propertyIdsArray[i]. If results were shorter than the array, the loop below would throw
        // IndexOutOfRangeException.
        ValueResult[] results = easyDAClient.GetMultiplePropertyValues(serverDescriptor, nodeDescriptor, propertyIdsArray);
        DAPropertyValueDictionary result = new DAPropertyValueDictionary();
        for (int i = 0; i < propertyIdsArray.Length; i++)
            result[propertyIdsArray[i]] = results[i];
        return result;
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueDictionary(string,string,string)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <returns>
    ///    Dictionary of property values.
    /// </returns>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

        // This delegates to the string-based overload that takes property ids, which builds the
        // ServerDescriptor itself. As a result, the descriptor is created in exactly one place for
        // this path.
        return easyDAClient.GetPropertyValueDictionary(machineName, serverClass,
            itemId, DAItemPropertyRecord.PropertyIds);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueDictionary(string,string,string,System.Collections.Generic.IEnumerable{DAPropertyId})" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="propertyIds">
    ///    DA properties to read.
    /// </param>
    /// <returns>
    ///    Dictionary of property values.
    /// </returns>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId, [NotNull] System.Collections.Generic.IEnumerable<DAPropertyId> propertyIds)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        Contract.Requires<ArgumentNullException>(propertyIds != null, "propertyIds");
        // The ids are forwarded lazily. They are materialized only once, in the descriptor-based
        // overload.
        return easyDAClient.GetPropertyValueDictionary(
            new ServerDescriptor(machineName, serverClass), itemId, propertyIds);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValue(ServerDescriptor, DANodeDescriptor, DAPropertyDescriptor)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="propertyDescriptor">
    ///    DA property to read.
    /// </param>
    /// <returns>
    ///    Value of the item property. The value must not be null, and the type must
    ///    be compatible with the type parameter of the method.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [NotNull]
    public static T GetPropertyValue<T>([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

        // The untyped read returns object. The conversion after it is what enforces the non-null,
        // type-compatible contract stated in the returns section.
        object value = easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor);
        // ConvertToNonNull rejects a null value, so T is never returned as null even when T is a
        // reference type. A value whose type does not fit T fails here instead of at the caller.
        return OpcUtilities.ConvertToNonNull<T>(value);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValue{T}(string, string, string, DAPropertyId)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="propertyId">
    ///    DA property to read.
    /// </param>
    /// <returns>
    ///    Value of the item property. The value must not be null, and the type must
    ///    be compatible with the type parameter of the method.
    /// </returns>
    [NotNull]
    public static T GetPropertyValue<T>([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass,
        [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");
        // The itemId string is passed where a node descriptor is expected, relying on a conversion
        // to DANodeDescriptor, and the propertyId likewise stands in for a property descriptor.
        return easyDAClient.GetPropertyValue<T>(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueBoolean(ServerDescriptor, DANodeDescriptor, DAPropertyDescriptor)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="propertyDescriptor">
    ///    DA property to read.
    /// </param>
    /// <returns>
    ///    Value of the item property.
    /// </returns>
    public static bool GetPropertyValueBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");
        // Going through the generic overload means a null or non-boolean server value fails in the
        // shared conversion rather than becoming false.
        return easyDAClient.GetPropertyValue<bool>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueBoolean(string,string,string,DAPropertyId)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="machineName">
    ///    The name of the machine (computer) hosting the OPC-DA server.
    /// </param>
    /// <param name="serverClass">
    ///    The ProgID of the OPC-DA server.
    /// </param>
    /// <param name="itemId">
    ///    Item Identifier of the OPC-DA item.
    /// </param>
    /// <param name="propertyId">
    ///    DA property to read.
    /// </param>
    /// <returns>
    ///    Value of the item property.
    /// </returns>
    public static bool GetPropertyValueBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass,
        [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");
        // This routes to the descriptor-based overload, so the non-null and type checks happen
        // there.
        return easyDAClient.GetPropertyValueBoolean(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
    }

    /// <summary>
    ///    Implements the <see cref="IEasyDAClient.GetPropertyValueByte(ServerDescriptor, DANodeDescriptor, DAPropertyDescriptor)" /> method.
    /// </summary>
    /// <param name="easyDAClient">
    ///    The <see cref="IEasyDAClient" /> on which this method is called.
    /// </param>
    /// <param name="serverDescriptor">
    ///    Descriptor of the DA server.
    /// </param>
    /// <param name="nodeDescriptor">
    ///    Descriptor of the OPC-DA item.
    /// </param>
    /// <param name="propertyDescriptor">
    ///    DA property to read.
    /// </param>
    /// <returns>
    ///    Value of the item property.
    /// </returns>
    public static byte GetPropertyValueByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");
        // A null value or one that does not convert to byte fails in the shared conversion; it is
        // never returned as zero.
        return easyDAClient.GetPropertyValue<byte>(serverDescriptor, nodeDescriptor, propertyDescriptor);
    }
}
}
