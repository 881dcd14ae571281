using System;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Single-element operations on <see cref="IEasyDAClient"/>, made of its multiple-element operations.
    /// A failure reported in the result is thrown as its exception.
    /// </summary>
    public static class IEasyDAClientExtension
    {
        /// <summary>Reads value, timestamp and quality of an item.</summary>
        [NotNull]
        public static DAVtq ReadItem([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAReadParameters readParameters)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            DAVtqResult result = easyDAClient.ReadMultipleItems(
                new[] { new DAReadItemArguments(serverDescriptor, itemDescriptor, readParameters, null) })[0];
            ThrowIfFailed(result);
            return result.Vtq;
        }

        /// <summary>Reads the value of an item.</summary>
        [CanBeNull]
        public static object ReadItemValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAReadParameters readParameters)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            ValueResult result = easyDAClient.ReadMultipleItemValues(
                new[] { new DAReadItemArguments(serverDescriptor, itemDescriptor, readParameters, null) })[0];
            ThrowIfFailed(result);
            return result.Value;
        }

        /// <summary>Writes value, timestamp and quality into an item.</summary>
        public static void WriteItem([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAVtq vtq)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            ThrowIfFailed(easyDAClient.WriteMultipleItems(
                new[] { new DAItemVtqArguments(serverDescriptor, itemDescriptor, vtq, null) })[0]);
        }

        /// <summary>Writes a value into an item.</summary>
        public static void WriteItemValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [CanBeNull] object value)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            ThrowIfFailed(easyDAClient.WriteMultipleItemValues(
                new[] { new DAItemValueArguments(serverDescriptor, itemDescriptor, value, null) })[0]);
        }

        /// <summary>Gets the value of an OPC property of a node.</summary>
        [CanBeNull]
        public static object GetPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyId propertyId)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            ValueResult result = easyDAClient.GetMultiplePropertyValues(serverDescriptor, nodeDescriptor, new[] { propertyId })[0];
            ThrowIfFailed(result);
            return result.Value;
        }

        /// <summary>Gets the value of an OPC property of a node, given by a property descriptor.</summary>
        [CanBeNull]
        public static object GetPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            ValueResult result = easyDAClient.GetMultiplePropertyValues(
                new[] { new DAPropertyArguments(serverDescriptor, nodeDescriptor, propertyDescriptor, null) })[0];
            ThrowIfFailed(result);
            return result.Value;
        }

        /// <summary>Gets the values of multiple OPC properties of a node.</summary>
        [NotNull]
        public static ValueResult[] GetMultiplePropertyValues([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyId[] propertyIds)
        {
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (propertyIds == null) throw new ArgumentNullException("propertyIds");
            return easyDAClient.GetMultiplePropertyValues(propertyIds
                .Select(propertyId => new DAPropertyArguments(serverDescriptor, nodeDescriptor, new DAPropertyDescriptor(propertyId), null))
                .ToArray());
        }

        private static void ThrowIfFailed([NotNull] OperationResult result)
        {
            if (result.Exception != null) throw result.Exception;
        }
    } // IEasyDAClientExtension
}
