using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IEasyDAClient"/>.
    /// </summary>
    public static partial class EasyDAClientExtension
    {
        #region ReadItemValueArrayOfDateTime

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static System.DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            // Each argument is checked in declaration order, so when several are null the first
            // one in the parameter list is the one reported. The names passed as strings must
            // match the parameter names, because they end up in the raised exception.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // Code Contracts allows postconditions such as this one only in the leading contract
            // block, before any other statement. It promises callers a non-null array, matching
            // the NotNull attribute on the return.
            ContractUtils.EnsuresNotNullResult<System.DateTime[]>();

            // This statement must stay after every Requires and Ensures call, because the contract
            // block has to come first in the method body.
            return default(System.DateTime[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static System.DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // This overload takes the server and item as plain strings instead of descriptors. All
            // three strings must be non-null; an empty string is not rejected here.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<System.DateTime[]>();

            return default(System.DateTime[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static System.DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // This overload runs the same string checks as the one without a value age, then adds
            // the value age check, so the null checks are done first.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The value age is checked through DAUtilities.IsValidValueAge rather than a plain
            // range test, so the accepted range stays defined in one place for every overload that
            // takes it; a rejected value raises ArgumentOutOfRangeException naming "valueAge".
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            // The non-null promise is stated after the value age precondition, which keeps all
            // preconditions grouped ahead of the postcondition.
            ContractUtils.EnsuresNotNullResult<System.DateTime[]>();

            return default(System.DateTime[]);
        }

        #endregion


        #region ReadItemValueArrayOfDecimal

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Unlike the DateTime group, decimal also has an overload with descriptors but no read
            // parameters, so only three references are required here.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<decimal[]>();

            return default(decimal[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            // Same checks as the three-argument descriptor overload, plus a non-null
            // DAReadParameters.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The element type given here must match the declared return type, or the
            // postcondition describes a different result than the method returns.
            ContractUtils.EnsuresNotNullResult<decimal[]>();

            return default(decimal[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<decimal[]>();

            return default(decimal[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Same value age rule as in the other typed overloads: IsValidValueAge decides, and a
            // failure is reported as ArgumentOutOfRangeException rather than a plain
            // ArgumentException.
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            ContractUtils.EnsuresNotNullResult<decimal[]>();

            return default(decimal[]);
        }

        #endregion


        #region ReadItemValueArrayOfDouble

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The double overloads follow the same four-shape pattern as decimal: descriptors
            // alone, descriptors with read parameters, strings alone, and strings with a value
            // age.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<double[]>();

            return default(double[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.EnsuresNotNullResult<double[]>();

            return default(double[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<double[]>();

            return default(double[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The value age is a plain int and is never checked for null; IsValidValueAge is its
            // only precondition.
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            ContractUtils.EnsuresNotNullResult<double[]>();

            return default(double[]);
        }

        #endregion


        #region ReadItemValueArrayOfInt16

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int16 results come back as a short array; the checks match the other descriptor-only
            // overloads.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<short[]>();

            return default(short[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.EnsuresNotNullResult<short[]>();

            return default(short[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<short[]>();

            return default(short[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Apart from the element type, this precondition is the same in every overload that
            // has a value age; keep them alike when the rule changes.
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            ContractUtils.EnsuresNotNullResult<short[]>();

            return default(short[]);
        }

        #endregion


        #region ReadItemValueArrayOfInt32

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int32 results come back as an int array; only the element type differs from the
            // Int16 version.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<int[]>();

            return default(int[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.EnsuresNotNullResult<int[]>();

            return default(int[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<int[]>();

            return default(int[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // A value age that fails IsValidValueAge stops the call before the postcondition
            // applies, so callers get no array for it.
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            ContractUtils.EnsuresNotNullResult<int[]>();

            return default(int[]);
        }

        #endregion

        #region ReadItemValueArrayOfInt64

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int64 results come back as a long array; the contract block is the same as the other
            // integer overloads.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<long[]>();

            return default(long[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.EnsuresNotNullResult<long[]>();

            return default(long[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<long[]>();

            return default(long[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The value age check comes after the string checks, so a null argument is reported
            // before an invalid age.
            Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            ContractUtils.EnsuresNotNullResult<long[]>();

            return default(long[]);
        }

        #endregion


        #region ReadItemValueArrayOfIntPtr

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        [NotNull]
        public static System.IntPtr[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The IntPtr group offers no overload with a value age; callers needing one must use
            // the descriptor overload with read parameters.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.EnsuresNotNullResult<System.IntPtr[]>();

            return default(System.IntPtr[]);
        }

        /// <summary>
        /// Retrieves values (and attributes optionally) for a single OPC item.
        /// </summary>
        /// <param name="easyDAClient">The IEasyDAClient on which this method works.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node class descriptor.</param>
        /// <param name="readParameters">Parameters of the read operation.</param>
        [NotNull]
        public static System.IntPtr[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            // DAReadParameters is required to be non-null here, in the same way as in the other
            // typed groups.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.EnsuresNotNullResult<System.IntPtr[]>();

            return default(System.IntPtr[]);
        }

        /// <summary>
        /// Retrieves an item value of the specified type.
        /// </summary>
        [NotNull]
        public static System.IntPtr[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // The three strings are checked in the same order as in the other string overloads, so
            // the reported argument is the same for the same input in every group.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<System.IntPtr[]>();

            return default(System.IntPtr[]);
        }

        #endregion
    }
}
