/*
 * Adds extension methods on IEasyDAClient that each read one fixed OPC property of a single node.
 * The Timestamp property is read as a DateTime, the Timezone property as an int, and the Value
 * property as an untyped object. Each property has two overloads. The descriptor overload checks
 * its arguments and passes the property id to a typed getter on the client. The string overload
 * builds a ServerDescriptor from the machine name and server class, casts the item id to a
 * DANodeDescriptor and then calls the descriptor overload, so both paths end in the same read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.EasyOpc.DataAccess.OperationModel;


#pragma warning disable 1591


namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    public static partial class EasyDAClientExtension
    {
        public static DateTime GetTimestampPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // These preconditions report a null argument as an ArgumentNullException that carries
            // the parameter's name, before any call reaches the client.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, nameof(nodeDescriptor));


            // No conversion happens in this method: the DateTime getter receives the Timestamp
            // property id, and its result is returned as is.
            return easyDAClient.GetPropertyValueDateTime(serverDescriptor, nodeDescriptor, DAPropertyIds.Timestamp);
        }

        public static DateTime GetTimestampPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));


            // The explicit cast turns the item id into a node descriptor, so this overload reads
            // the same property as the descriptor overload does for the same server and item.
            return easyDAClient.GetTimestampPropertyValue(new ServerDescriptor(machineName, serverClass),
                (DANodeDescriptor)itemId);
        }

        public static int GetTimeZonePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, nameof(nodeDescriptor));


            // The Timezone property is read through the Int32 getter, so callers get a plain int
            // and not a time zone or offset type.
            return easyDAClient.GetPropertyValueInt32(serverDescriptor, nodeDescriptor, DAPropertyIds.Timezone);
        }

        public static int GetTimeZonePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));


            return easyDAClient.GetTimeZonePropertyValue(new ServerDescriptor(machineName, serverClass),
                (DANodeDescriptor)itemId);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static object GetValuePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, nameof(nodeDescriptor));


            // GetPropertyValue is called in its static form on IEasyDAClientExtension with the
            // Value property id. The object is returned unconverted, so its runtime type is
            // whatever that getter yields, and it may be null.
            return IEasyDAClientExtension.GetPropertyValue(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.Value);
        }

        [CanBeNull]
        public static object GetValuePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, nameof(easyDAClient));
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            Contract.Requires<ArgumentNullException>(itemId != null, nameof(itemId));


            return easyDAClient.GetValuePropertyValue(new ServerDescriptor(machineName, serverClass),
                (DANodeDescriptor)itemId);
        }

        private static bool HasId(DAPropertyId id) { return id != null; }
        private static bool HasPropertyId(DAPropertyId id) { return id != null; }
    }
}
