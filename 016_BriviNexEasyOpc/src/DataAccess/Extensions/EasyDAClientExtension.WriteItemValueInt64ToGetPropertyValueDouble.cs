#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.Extensions;

/// <summary>
/// Extends the <see cref="IEasyDAClient" /> interface by adding contract methods.
/// </summary>
public static partial class EasyDAClientExtension
{
    #region Write - Value

    /// <summary>
    /// Writes a value to a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueInt64(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, long value)
    {
        // Only null is rejected here. An empty machine name, server class or item ID passes these
        // checks even though the parameter docs forbid it. The value is a long, so it has no null
        // case and no range check: any Int64, including negative numbers and zero, is accepted.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        // These checks run in parameter order. If several arguments are null, the failure names
        // the first one, starting with the extended client.
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueSingle(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, float value)
    {
        // A float has no null case, so the checks end with the node descriptor. NaN and the
        // infinities are not filtered here.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueSingle(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, float value)
    {
        // This overload differs from the descriptor overload only in how the item is addressed.
        // Keep its null checks in step with that overload when either changes.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueIntPtr(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, IntPtr value)
    {
        // IntPtr is a value type and cannot be null. IntPtr.Zero therefore gets through these
        // checks like any other value.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueIntPtr(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, IntPtr value)
    {
        // As with the other string-addressed writes, only null is rejected, so empty strings reach
        // the client.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueString(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] string value)
    {
        // Unlike the numeric writes, the value here is a reference type, so it gets its own null
        // check after the addressing arguments.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        // Only a null value fails this check. An empty string counts as a valid value to write.
        ContractUtils.RequiresNotNull(value, nameof(value));
    }

    /// <summary>
    /// Writes a value to a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="value">Value to be written.</param>
    public static void WriteItemValueString(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] string value)
    {
        // Five arguments are checked. The written string value comes last, so a null address
        // argument is reported ahead of a null value.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        // An empty string is accepted as a value; null is not.
        ContractUtils.RequiresNotNull(value, nameof(value));
    }
    #endregion

    #region GetItemPropertyRecord
    /// <summary>
    /// Reads all properties of a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // In every read method, all preconditions are stated before the postcondition. Keep new
        // Requires calls above the Ensures line so the argument rules stay grouped ahead of what
        // the method promises.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        // This declares that callers never receive null from this method, matching the NotNull
        // attribute on the method. Removing it would leave static checkers unable to rely on a
        // non-null record.
        ContractUtils.EnsuresNotNullResult<DAItemPropertyRecord>();
        return default;
    }

    /// <summary>
    /// Reads the specified properties of a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyIds">Requested properties.</param>
    /// <param name="allowFailures">Flag allowing failures of individual properties.</param>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] IEnumerable<DAPropertyId> propertyIds, bool allowFailures)
    {
        // The allowFailures flag is a bool and needs no check. Both true and false are valid.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        // Only the sequence reference is checked. The sequence is not enumerated here, so an empty
        // sequence or one with null elements passes, and a lazy sequence is not evaluated twice by
        // this check.
        ContractUtils.RequiresNotNull(propertyIds, nameof(propertyIds));
        // The non-null result promise holds whether or not failures of individual properties are
        // allowed.
        ContractUtils.EnsuresNotNullResult<DAItemPropertyRecord>();
        return default;
    }

    /// <summary>
    /// Reads all properties of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // This is the item-ID counterpart of the all-properties descriptor overload. It must keep
        // the same non-null result promise so callers can switch between the two.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.EnsuresNotNullResult<DAItemPropertyRecord>();
        return default;
    }

    /// <summary>
    /// Reads the specified properties of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyIds">Requested properties.</param>
    /// <param name="allowFailures">Flag allowing failures of individual properties.</param>
    [NotNull]
    public static DAItemPropertyRecord GetItemPropertyRecord([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] IEnumerable<DAPropertyId> propertyIds, bool allowFailures)
    {
        // This overload has the most preconditions of any record read: the client, three address
        // strings, then the property list.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        // As in the descriptor form, an empty property list is not rejected here.
        ContractUtils.RequiresNotNull(propertyIds, nameof(propertyIds));
        ContractUtils.EnsuresNotNullResult<DAItemPropertyRecord>();
        return default;
    }
    #endregion

    #region GetPropertyValueDictionary
    /// <summary>
    /// Reads all properties of a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // The dictionary overloads mirror the record overloads argument for argument. Each one
        // also promises a non-null dictionary.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.EnsuresNotNullResult<DAPropertyValueDictionary>();
        return default;
    }

    /// <summary>
    /// Reads the specified properties of a data access item, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyIds">Requested properties.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] IEnumerable<DAPropertyId> propertyIds)
    {
        // The CA1062 suppression is kept because the CODE_ANALYSIS symbol is defined at the top of
        // the file. SuppressMessageAttribute is conditional on that symbol, so without the define
        // the attribute would be dropped at compile time.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        // An empty or lazily produced property sequence gets past this check without being
        // enumerated.
        ContractUtils.RequiresNotNull(propertyIds, nameof(propertyIds));
        // A non-null dictionary is promised even when the requested property list is empty.
        ContractUtils.EnsuresNotNullResult<DAPropertyValueDictionary>();
        return default;
    }

    /// <summary>
    /// Reads all properties of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Empty address strings are not rejected, only nulls.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.EnsuresNotNullResult<DAPropertyValueDictionary>();
        return default;
    }

    /// <summary>
    /// Reads the specified properties of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyIds">Requested properties.</param>
    [NotNull]
    public static DAPropertyValueDictionary GetPropertyValueDictionary([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] IEnumerable<DAPropertyId> propertyIds)
    {
        // Checks run in parameter order, so a null property list is reported only after every
        // address argument is non-null.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyIds, nameof(propertyIds));
        ContractUtils.EnsuresNotNullResult<DAPropertyValueDictionary>();
        return default;
    }
    #endregion

    #region GetPropertyValue
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <typeparam name="T">Property value type.</typeparam>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [NotNull]
    public static T GetPropertyValue<T>([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // T has no constraint, so T may be a value type or a reference type. The null checks apply
        // only to the descriptor arguments, never to T.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        // For a value-type T this postcondition always holds, because a value cannot be null. It
        // only restricts reference-type results.
        ContractUtils.EnsuresNotNullResult<T>();
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <typeparam name="T">Property value type.</typeparam>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    [NotNull]
    public static T GetPropertyValue<T>([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // The property is identified by a DAPropertyId rather than a descriptor here. It is still
        // a reference argument that must not be null.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        // As in the descriptor form, the non-null promise matters only when T is a reference type.
        ContractUtils.EnsuresNotNullResult<T>();
        return default;
    }

    #region Boolean
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static bool GetPropertyValueBoolean(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // The typed getters declare no result postcondition because bool, byte, char, DateTime,
        // Decimal and double cannot be null. Only the arguments are constrained.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    public static bool GetPropertyValueBoolean([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // Both the client and the property ID must be non-null. Empty address strings are not
        // caught here.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        return default;
    }
    #endregion

    #region Byte
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static byte GetPropertyValueByte(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // This follows the same argument rules as the Boolean getter; only the result type
        // differs.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    public static byte GetPropertyValueByte([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // Only null arguments fail. No check is made on the property ID's value.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        return default;
    }
    #endregion

    #region Char
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static char GetPropertyValueChar(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // A char result has no null case, so this method makes no Ensures call.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    public static char GetPropertyValueChar([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // The argument order and checks match every other item-ID property getter.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        return default;
    }
    #endregion

    #region DateTime
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static DateTime GetPropertyValueDateTime(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // A DateTime result cannot be null, so only preconditions are stated.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    public static DateTime GetPropertyValueDateTime([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // Only null is rejected for the three address strings and the property ID.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        return default;
    }
    #endregion

    #region Decimal
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static Decimal GetPropertyValueDecimal(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // Decimal is a value type, so this method makes no non-null result promise.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }

    /// <summary>
    /// Reads the value of a property of a data access item, using the specified server class and item ID.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="machineName">Machine's name; must not be an empty string.</param>
    /// <param name="serverClass">Server class; must not be an empty string.</param>
    /// <param name="itemId">Item ID; must not be an empty string.</param>
    /// <param name="propertyId">Requested property ID.</param>
    public static Decimal GetPropertyValueDecimal([NotNull] this IEasyDAClient easyDAClient,
        [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] DAPropertyId propertyId)
    {
        // The checks follow the same order as the other item-ID getters, so error reporting stays
        // consistent across types.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(machineName, nameof(machineName));
        ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
        ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
        return default;
    }
    #endregion

    #region Double
    /// <summary>
    /// Reads the value of a data access node's specified property, using the specified server descriptor and node descriptor.
    /// </summary>
    /// <param name="easyDAClient">EasyDAClient to handle the task.</param>
    /// <param name="serverDescriptor">Server descriptor.</param>
    /// <param name="nodeDescriptor">Node descriptor.</param>
    /// <param name="propertyDescriptor">Property descriptor.</param>
    public static double GetPropertyValueDouble(
        [NotNull] this IEasyDAClient easyDAClient,
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
        [NotNull] DAPropertyDescriptor propertyDescriptor)
    {
        // A double result cannot be null. Only the four reference arguments are checked.
        ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
        ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
        return default;
    }
    #endregion
    #endregion
}
