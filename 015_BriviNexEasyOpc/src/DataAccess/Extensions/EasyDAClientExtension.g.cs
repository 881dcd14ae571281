using System;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{

// === Begin of generated code ===

	/// <summary>
	/// Contains extension methods for the <see cref="IEasyDAClient"/> type.
	/// </summary>
	public static partial class EasyDAClientExtension
	{
// ReadItemValue<int>()

		/// <summary>
		/// Reads a value from a specific data item, using the given read parameters.
		/// </summary>
		[Pure]
		public static int ReadItemValueInt32([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] DAReadParameters readParameters)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");
			return easyDAClient.ReadItemValue<int>(serverDescriptor, nodeDescriptor, readParameters);
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against a given value age.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="valueAge">
		/// The value age, i.e. maximum number of milliseconds that can pass between the time the value was actually read
		/// by the server and the time the value is requested by this call, or 0 to request that a value must be actually read from the device.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="valueAge"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static int ReadItemValueInt32([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, int valueAge)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
			return easyDAClient.ReadItemValueInt32(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), (DAReadParameters)(valueAge));
		}
// ReadItemValue<long>()

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static long ReadItemValueInt64([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			return easyDAClient.ReadItemValue<long>(serverDescriptor, nodeDescriptor);
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against given parameters.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <param name="readParameters">
		/// The desired read parameters: value age and conversion/localization properties.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="readParameters"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static long ReadItemValueInt64([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] DAReadParameters readParameters)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");
			return easyDAClient.ReadItemValue<long>(serverDescriptor, nodeDescriptor, readParameters);
		}

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static long ReadItemValueInt64([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			return easyDAClient.ReadItemValueInt64(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId));
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against a given value age.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="valueAge">
		/// The value age, i.e. maximum number of milliseconds that can pass between the time the value was actually read
		/// by the server and the time the value is requested by this call, or 0 to request that a value must be actually read from the device.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="valueAge"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static long ReadItemValueInt64([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, int valueAge)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
			return easyDAClient.ReadItemValueInt64(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), (DAReadParameters)(valueAge));
		}
// ReadItemValue<IntPtr>()

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static IntPtr ReadItemValueIntPtr([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			return easyDAClient.ReadItemValue<IntPtr>(serverDescriptor, nodeDescriptor);
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against given parameters.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <param name="readParameters">
		/// The desired read parameters: value age and conversion/localization properties.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="readParameters"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static IntPtr ReadItemValueIntPtr([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] DAReadParameters readParameters)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");
			return easyDAClient.ReadItemValue<IntPtr>(serverDescriptor, nodeDescriptor, readParameters);
		}

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static IntPtr ReadItemValueIntPtr([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			return easyDAClient.ReadItemValueIntPtr(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId));
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against a given value age.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="valueAge">
		/// The value age, i.e. maximum number of milliseconds that can pass between the time the value was actually read
		/// by the server and the time the value is requested by this call, or 0 to request that a value must be actually read from the device.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="valueAge"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static IntPtr ReadItemValueIntPtr([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, int valueAge)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
			return easyDAClient.ReadItemValueIntPtr(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), (DAReadParameters)(valueAge));
		}
// ReadItemValue<float>()

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static float ReadItemValueSingle([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			return easyDAClient.ReadItemValue<float>(serverDescriptor, nodeDescriptor);
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against given parameters.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <param name="readParameters">
		/// The desired read parameters: value age and conversion/localization properties.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="readParameters"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static float ReadItemValueSingle([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] DAReadParameters readParameters)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");
			return easyDAClient.ReadItemValue<float>(serverDescriptor, nodeDescriptor, readParameters);
		}

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure]
		public static float ReadItemValueSingle([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			return easyDAClient.ReadItemValueSingle(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId));
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against a given value age.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="valueAge">
		/// The value age, i.e. maximum number of milliseconds that can pass between the time the value was actually read
		/// by the server and the time the value is requested by this call, or 0 to request that a value must be actually read from the device.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="valueAge"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure]
		public static float ReadItemValueSingle([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, int valueAge)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
			return easyDAClient.ReadItemValueSingle(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), (DAReadParameters)(valueAge));
		}
// ReadItemValue<string>()

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure, JetBrains.Annotations.NotNull]
		public static string ReadItemValueString([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			return easyDAClient.ReadItemValue<string>(serverDescriptor, nodeDescriptor);
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against given parameters.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to read the value from.
		/// </param>
		/// <param name="readParameters">
		/// The desired read parameters: value age and conversion/localization properties.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="readParameters"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure, JetBrains.Annotations.NotNull]
		public static string ReadItemValueString([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] DAReadParameters readParameters)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");
			return easyDAClient.ReadItemValue<string>(serverDescriptor, nodeDescriptor, readParameters);
		}

		/// <summary>
		/// Reads a value from a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		[Pure, JetBrains.Annotations.NotNull]
		public static string ReadItemValueString([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			return easyDAClient.ReadItemValueString(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId));
		}

		/// <summary>
		/// Reads a value from a specific data item and validates it against a given value age.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="valueAge">
		/// The value age, i.e. maximum number of milliseconds that can pass between the time the value was actually read
		/// by the server and the time the value is requested by this call, or 0 to request that a value must be actually read from the device.
		/// </param>
		/// <returns>
		/// The value read from the item.
		/// </returns>
		/// <remarks>
		/// For details of how the <paramref name="valueAge"/> parameter affects the call, see the
		/// <see cref="DAReadParameters"/> class.
		/// </remarks>
		/// <seealso cref="DAReadParameters"/>
		[Pure, JetBrains.Annotations.NotNull]
		public static string ReadItemValueString([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, int valueAge)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
			return easyDAClient.ReadItemValueString(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), (DAReadParameters)(valueAge));
		}
// WriteItemValue<bool[]>()

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to write the value to.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfBoolean([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] bool[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValue<bool[]>(serverDescriptor, nodeDescriptor, value);
		}

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfBoolean([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] bool[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValueArrayOfBoolean(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), value);
		}
// WriteItemValue<byte[]>()

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to write the value to.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfByte([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] byte[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValue<byte[]>(serverDescriptor, nodeDescriptor, value);
		}

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfByte([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] byte[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValueArrayOfByte(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), value);
		}
// WriteItemValue<char[]>()

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to write the value to.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfChar([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] char[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValue<char[]>(serverDescriptor, nodeDescriptor, value);
		}

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="machineName">
		/// The name of the remote machine.
		/// </param>
		/// <param name="serverClass">
		/// The class of the server.
		/// </param>
		/// <param name="itemId">
		/// The item ID of the data item.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfChar([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string serverClass, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] char[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValueArrayOfChar(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), (DANodeDescriptor)(itemId), value);
		}
// WriteItemValue<decimal[]>()

		/// <summary>
		/// Writes a value to a specific data item.
		/// </summary>
		/// <param name="easyDAClient">
		/// The control object receiving the method call.
		/// </param>
		/// <param name="serverDescriptor">
		/// The descriptor of the server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the item to write the value to.
		/// </param>
		/// <param name="value">
		/// The value to write.
		/// </param>
		public static void WriteItemValueArrayOfDecimal([JetBrains.Annotations.NotNull] this IEasyDAClient easyDAClient, [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [JetBrains.Annotations.NotNull] DANodeDescriptor nodeDescriptor, [JetBrains.Annotations.NotNull] decimal[] value)
		{
			Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
			Contract.Requires<ArgumentNullException>(value != null, "value");
			easyDAClient.WriteItemValue<decimal[]>(serverDescriptor, nodeDescriptor, value);
		}
	}

// === End of generated code ===

}
