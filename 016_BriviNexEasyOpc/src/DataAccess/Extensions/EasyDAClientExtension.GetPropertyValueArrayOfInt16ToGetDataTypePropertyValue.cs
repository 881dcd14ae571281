namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IEasyDAClient"/> interface.
    /// </summary>
    public static partial class EasyDAClientExtension
    {
#region Support functions

#region Support functions for simple value types

#region Support functions for arrays of short (Int16) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.Int16"/>[] as an array of <see cref="System.Int16"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Int16"/>[] if the value type is an array of 2-byte signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static short[] GetPropertyValueArrayOfInt16(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            // The null checks run before any read, so a null argument fails here and the server is
            // never contacted.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            // This declares a non-null postcondition on the returned array. It checks nothing
            // about the element type.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<short[]>();

            // The whole property value is read first and only then converted, so a read that fails
            // surfaces from GetPropertyValue before any conversion runs.
            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfInt16();
        }
        #endregion

#region Support functions for arrays of int (Int32) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.Int32"/>[] as an array of <see cref="System.Int32"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Int32"/>[] if the value type is an array of 4-byte signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static int[] GetPropertyValueArrayOfInt32(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // The descriptor overloads take a DAPropertyDescriptor but pass only its PropertyId
            // along. Any other data the descriptor holds is ignored here.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // The propertyDescriptor check has to come before PropertyId is read below. Without
            // it, a null descriptor would fail with a NullReferenceException instead of the
            // contract failure that names the argument.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<int[]>();

            // Only PropertyId is taken from the descriptor, so two descriptors with the same id
            // give the same result.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor.PropertyId).ConvertArrayOfInt32();
        }

        /// <summary>
        /// Gets property value, which should be <see cref="System.Int32"/>[] as an array of <see cref="System.Int32"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Int32"/>[] if the value type is an array of 4-byte signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static int[] GetPropertyValueArrayOfInt32(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            // The string overloads check machineName, serverClass and itemId for null only. An
            // empty string passes these checks and goes on to the read.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<int[]>();

            // Apart from how the server and item are named, this gives the same result as the
            // descriptor overload above.
            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfInt32();
        }
        #endregion

#region Support functions for arrays of long (Int64) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.Int64"/>[] as an array of <see cref="System.Int64"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Int64"/>[] if the value type is an array of 8-byte signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static long[] GetPropertyValueArrayOfInt64(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<long[]>();

            // The 8-byte case follows the same read-then-convert order as the other array helpers.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor.PropertyId).ConvertArrayOfInt64();
        }

        /// <summary>
        /// Gets property value, which should be <see cref="System.Int64"/>[] as an array of <see cref="System.Int64"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Int64"/>[] if the value type is an array of 8-byte signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static long[] GetPropertyValueArrayOfInt64(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<long[]>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfInt64();
        }
        #endregion

#region Support functions for arrays of nint (IntPtr) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.IntPtr"/>[] as an array of <see cref="System.IntPtr"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.IntPtr"/>[] if the value type is an array of pointer-sized signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static nint[] GetPropertyValueArrayOfIntPtr(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<nint[]>();

            // The width of each nint element depends on the process bitness, so a 64-bit value may
            // not fit in a 32-bit process.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor.PropertyId).ConvertArrayOfIntPtr();
        }

        /// <summary>
        /// Gets property value, which should be <see cref="System.IntPtr"/>[] as an array of <see cref="System.IntPtr"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.IntPtr"/>[] if the value type is an array of pointer-sized signed integers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static nint[] GetPropertyValueArrayOfIntPtr(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<nint[]>();

            // The result is pointer-sized, as in the descriptor overload, so the same bitness
            // limit applies.
            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfIntPtr();
        }
        #endregion

#region Support functions for arrays of float (Single) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.Single"/>[] as an array of <see cref="System.Single"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Single"/>[] if the value type is an array of IEEE-754 32-bit floating-point numbers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static float[] GetPropertyValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();

            // The value is returned as 32-bit floats, not widened to double.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor.PropertyId).ConvertArrayOfSingle();
        }

        /// <summary>
        /// Gets property value, which should be <see cref="System.Single"/>[] as an array of <see cref="System.Single"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.Single"/>[] if the value type is an array of IEEE-754 32-bit floating-point numbers, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static float[] GetPropertyValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfSingle();
        }
        #endregion

#region Support functions for arrays of string (String) value

        /// <summary>
        /// Gets property value, which should be <see cref="System.String"/>[] as an array of <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.String"/>[] if the value type is an array of wide strings, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string[] GetPropertyValueArrayOfString(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();

            // The Alarm Area List helpers reuse this same string-array conversion.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, propertyDescriptor.PropertyId).ConvertArrayOfString();
        }

        /// <summary>
        /// Gets property value, which should be <see cref="System.String"/>[] as an array of <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(BriviNex.EasyOpc.ServerDescriptor, DANodeDescriptor, DAReadOptions)"/> and returns the result as
        /// <see cref="System.String"/>[] if the value type is an array of wide strings, raises exception
        /// if it is some other value type.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string[] GetPropertyValueArrayOfString(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] DAPropertyId propertyId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyId, nameof(propertyId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, propertyId).ConvertArrayOfString();
        }
        #endregion
        #endregion

#region Support functions for access rights values

        /// <summary>
        /// Gets "Item Access Rights" property value - <see cref="DAAccessRight"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the access rights property. The result is expected (but not required) to be of type
        /// <see cref="DAAccessRight"/>, otherwise an exception is raised.
        /// The default value of <see langword="0"/> means no access rights.
        /// </remarks>
        /// <exception cref="System.InvalidCastException">
        /// Invalid access rights type.
        /// </exception>
        [JetBrains.Annotations.NotNull]
        public static DAAccessRight GetAccessRightsPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // There is no property id parameter here. The id is fixed to ItemAccessRights, so the
            // caller names only the server and the node.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // DAAccessRight is used as a value type, so this postcondition cannot be violated. It
            // is kept in line with the other helpers.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<DAAccessRight>();

            // The NotNull conversion is used so that the result is always a DAAccessRight value
            // and never null.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.ItemAccessRights).ConvertDAAccessRightMaskNotNull();
        }

        /// <summary>
        /// Gets "Item Access Rights" property value - <see cref="DAAccessRight"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the access rights property. The result is expected (but not required) to be of type
        /// <see cref="DAAccessRight"/>, otherwise an exception is raised.
        /// The default value of <see langword="0"/> means no access rights.
        /// </remarks>
        /// <exception cref="System.InvalidCastException">
        /// Invalid access rights type.
        /// </exception>
        [JetBrains.Annotations.NotNull]
        public static DAAccessRight GetAccessRightsPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // There is no propertyId check, because the id is fixed to ItemAccessRights below.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<DAAccessRight>();

            // The same fixed ItemAccessRights id is used as in the descriptor overload.
            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.ItemAccessRights).ConvertDAAccessRightMaskNotNull();
        }
        #endregion

#region Support functions for alarms & events properties

#region "Alarm Area List" property

        /// <summary>
        /// Gets "Alarm Area List" property value - <see cref="System.String"/>[].
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Alarm Area List" property and converts property value to <see cref="System.String"/>[].
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string[] GetAlarmAreaListPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // This helper is fixed to AlarmAreaList and shares ConvertArrayOfString with
            // GetPropertyValueArrayOfString.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();

            // Reading any other property through this helper requires
            // GetPropertyValueArrayOfString with an explicit id.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.AlarmAreaList).ConvertArrayOfString();
        }

        /// <summary>
        /// Gets "Alarm Area List" property value - <see cref="System.String"/>[].
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Alarm Area List" property and converts property value to <see cref="System.String"/>[].
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string[] GetAlarmAreaListPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // There is no propertyId check here, because the id is fixed to AlarmAreaList.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.AlarmAreaList).ConvertArrayOfString();
        }
        #endregion

#region "Alarm Quick Help" property

        /// <summary>
        /// Gets "Alarm Quick Help" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Alarm Quick Help" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetAlarmQuickHelpPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // The postcondition promises a non-null string, which matches the ConvertNotNull call
            // below.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            // ConvertNotNull is used here rather than a nullable conversion, so the declared
            // non-null result holds.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.AlarmQuickHelp).ConvertNotNull();
        }

        /// <summary>
        /// Gets "Alarm Quick Help" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Alarm Quick Help" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetAlarmQuickHelpPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // The string overload keeps the same fixed AlarmQuickHelp id and the same non-null
            // result.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.AlarmQuickHelp).ConvertNotNull();
        }
        #endregion

#region "Close Label" property

        /// <summary>
        /// Gets "Close Label" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Close Label" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetCloseLabelPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // The non-null string postcondition here matches the other text-property helpers.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            // The id is fixed to CloseLabel. Otherwise this is the same read-then-ConvertNotNull
            // pattern as Alarm Quick Help.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.CloseLabel).ConvertNotNull();
        }

        /// <summary>
        /// Gets "Close Label" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Close Label" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetCloseLabelPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.CloseLabel).ConvertNotNull();
        }
        #endregion

#region "Change Rate Limit" property

        /// <summary>
        /// Gets "Change Rate Limit" property value - <see cref="System.Double"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// and converts property value to <see cref="System.Double"/>.
        /// </remarks>
        public static double GetChangeRateLimitPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // There is no EnsuresNotNullResult call in this method, because double is a value type
            // and cannot be null.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            // ConvertDouble returns a plain double, so there is no null result to guard.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.ChangeRateLimit).ConvertDouble();
        }

        /// <summary>
        /// Gets "Change Rate Limit" property value - <see cref="System.Double"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// and converts property value to <see cref="System.Double"/>.
        /// </remarks>
        public static double GetChangeRateLimitPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // As in the descriptor overload, there is no result postcondition, because the return
            // type is double.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.ChangeRateLimit).ConvertDouble();
        }
        #endregion

#region "Condition Logic" property

        /// <summary>
        /// Gets "Condition Logic" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Condition Logic" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetConditionLogicPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The id is fixed to ConditionLogic, and the result is declared non-null.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            // The same ConvertNotNull path is used as for the other string properties.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.ConditionLogic).ConvertNotNull();
        }

        /// <summary>
        /// Gets "Condition Logic" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Condition Logic" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetConditionLogicPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // The string overload uses the same fixed ConditionLogic id.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.ConditionLogic).ConvertNotNull();
        }
        #endregion

#region "Condition Status" property

        /// <summary>
        /// Gets "Condition Status" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Condition Status" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetConditionStatusPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The id is fixed to ConditionStatus, and the result is declared non-null.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            // ConvertNotNull keeps the non-null promise made by the postcondition above.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.ConditionStatus).ConvertNotNull();
        }

        /// <summary>
        /// Gets "Condition Status" property value - <see cref="System.String"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Condition Status" property and converts property value to <see cref="System.String"/>.
        /// If the property cannot be converted (should not happen), raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static string GetConditionStatusPropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // The string overload uses the same fixed ConditionStatus id.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.ConditionStatus).ConvertNotNull();
        }
        #endregion

#region "Data Type" property

        /// <summary>
        /// Gets "Data Type" property value - <see cref="BriviNex.BaseLib.ComInterop.VarType"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Data Type" property and converts property value to <see cref="BriviNex.BaseLib.ComInterop.VarType"/>.
        /// If the property cannot be converted, raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static BriviNex.BaseLib.ComInterop.VarType GetDataTypePropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The result type is VarType and not a raw number, so a caller always receives it
            // through ConvertVarType.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // VarType is used as a value type, so this postcondition is kept in line with the
            // other helpers rather than guarding against null.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ComInterop.VarType>();

            // The DataType property value is converted with ConvertVarType, which is the only
            // VarType conversion in these helpers.
            return easyDAClient.GetPropertyValue(serverDescriptor, nodeDescriptor, DAPropertyId.DataType).ConvertVarType();
        }

        /// <summary>
        /// Gets "Data Type" property value - <see cref="BriviNex.BaseLib.ComInterop.VarType"/>.
        /// </summary>
        /// <remarks>
        /// Calls <see cref="IEasyDAClient.ReadItem(ServerDescriptor, DANodeDescriptor)"/>.
        /// read the "Data Type" property and converts property value to <see cref="BriviNex.BaseLib.ComInterop.VarType"/>.
        /// If the property cannot be converted, raises an exception.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        public static BriviNex.BaseLib.ComInterop.VarType GetDataTypePropertyValue(
            [JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
        {
            // The string overload uses the same fixed DataType id and the same VarType conversion.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ComInterop.VarType>();

            return easyDAClient.GetPropertyValue(machineName, serverClass, itemId, DAPropertyId.DataType).ConvertVarType();
        }
        #endregion
#endregion
#endregion
    }
}
