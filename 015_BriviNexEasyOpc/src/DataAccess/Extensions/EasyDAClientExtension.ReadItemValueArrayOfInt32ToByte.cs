using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{

/// <summary>
/// Contains extension methods for <see cref="IEasyDAClient"/>.
/// </summary>
public static partial class EasyDAClientExtension
{

// ReadItemValueArrayOfInt32

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Int32">Int32</see> values, using certain value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>int[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// Contract.Requires<TException> throws the named exception type only when the Code Contracts
// binary rewriter is run on this assembly. The checks run before the ServerDescriptor is built, so
// a null argument fails here with ArgumentNullException and names the parameter.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// The value age is checked here, before any server is contacted. A value rejected by
// DAUtilities.IsValidValueAge throws ArgumentOutOfRangeException and no read is attempted.
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// This delegates to the overload that takes a ServerDescriptor, so caching and type conversion are
// handled in one place. The string item ID is handed on unchanged.
int[] returnValue = easyDAClient.ReadItemValueArrayOfInt32(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
// The result is returned as received, with no copy and no extra conversion.
return returnValue;
}

// ReadItemValueArrayOfInt64

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Int64">Int64</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>long[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// Descriptor overloads do only null checks. Any value-age limits travel inside the descriptors or
// read parameters and are not checked here.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// Conversion to long[] is done by the generic ReadItemValue<T>. Per the documented contract, a
// server value that cannot be converted surfaces as InvalidCastException.
return easyDAClient.ReadItemValue<long[]>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Int64">Int64</see> values, using certain value age and other advanced read
/// parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>long[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// This overload also requires readParameters to be non-null. The value age is carried inside that
// object and is not range-checked in this method.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The read parameters are passed through untouched, so the value age and other read options in
// them govern this read.
return easyDAClient.ReadItemValue<long[]>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Int64">Int64</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>long[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId)
{
// Without a value age, this delegates to the overload with no age argument. Which age that
// overload applies is decided there, not here.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// A new ServerDescriptor is built for each call from machineName and serverClass. Repeated calls
// therefore do not share a descriptor instance.
return easyDAClient.ReadItemValueArrayOfInt64(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Int64">Int64</see> values, using certain value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>long[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static long[] ReadItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// Same checks as the Int32 age overload: four null checks, then the value-age range check, all
// before the descriptor is built.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// Delegates with the already-validated valueAge.
return easyDAClient.ReadItemValueArrayOfInt64(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
}

// ReadItemValueArrayOfIntPtr

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.IntPtr">IntPtr</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>nint[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static nint[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// Null checks come first, so ReadItemValue<nint[]> is never reached with a null descriptor.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// The element type is the native-sized integer. Its width follows the bitness of the running
// process, so converted values may differ between 32-bit and 64-bit hosts.
return easyDAClient.ReadItemValue<nint[]>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.IntPtr">IntPtr</see> values, using certain value age and other advanced read
/// parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>nint[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static nint[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// All four references must be non-null before the read is issued.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The value age is taken from readParameters, not from a separate argument.
return easyDAClient.ReadItemValue<nint[]>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.IntPtr">IntPtr</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>nint[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static nint[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId)
{
// Same guard order as the other machine/class overloads.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// Delegates to the ServerDescriptor-based IntPtr overload without a value age.
return easyDAClient.ReadItemValueArrayOfIntPtr(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.IntPtr">IntPtr</see> values, using certain value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>nint[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static nint[] ReadItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// The value-age check follows the null checks, so a null argument is reported first even when the
// age is also invalid.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// Delegates with the validated valueAge.
return easyDAClient.ReadItemValueArrayOfIntPtr(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
}

// ReadItemValueArrayOfSingle

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Single">Single</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>float[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static float[] ReadItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// Null checks for the descriptor-based Single read.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// Conversion to float[] happens inside ReadItemValue<T>. A value that cannot be converted is
// reported as InvalidCastException.
return easyDAClient.ReadItemValue<float[]>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Single">Single</see> values, using certain value age and other advanced read
/// parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>float[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static float[] ReadItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// The readParameters object is required here as well.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The read parameters are forwarded as given.
return easyDAClient.ReadItemValue<float[]>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Single">Single</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>float[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static float[] ReadItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId)
{
// Same guard order as the other machine/class overloads.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// Delegates without a value age.
return easyDAClient.ReadItemValueArrayOfSingle(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.Single">Single</see> values, using certain value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>float[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static float[] ReadItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// Null checks first, then the value-age range check.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// Delegates with the validated valueAge.
return easyDAClient.ReadItemValueArrayOfSingle(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
}

// ReadItemValueArrayOfString

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.String">String</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>string[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static string[] ReadItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// Null checks for the descriptor-based String read.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// The method is marked NotNull, so callers rely on the string[] array itself not being null. This
// says nothing about its individual elements.
return easyDAClient.ReadItemValue<string[]>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.String">String</see> values, using certain value age and other advanced read
/// parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>string[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static string[] ReadItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// The readParameters object is required here as well.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The read parameters are forwarded as given.
return easyDAClient.ReadItemValue<string[]>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.String">String</see> values.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>string[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static string[] ReadItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
[NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
{
// Same guard order as the other machine/class overloads.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// Delegates without a value age.
return easyDAClient.ReadItemValueArrayOfString(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

/// <summary>Read item value as a <see cref="System.Array">System.Array</see> of
/// <see cref="System.String">String</see> values, using certain value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>string[]</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
[NotNull]
public static string[] ReadItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
[NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// Null checks first, then the value-age range check.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// Delegates with the validated valueAge.
return easyDAClient.ReadItemValueArrayOfString(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
}

// ReadItemValueBoolean

/// <summary>Read item value as a of <see cref="System.Boolean">Boolean</see> value.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>bool</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static bool ReadItemValueBoolean([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// The Boolean and Byte overloads carry no NotNull on the return, because a value type cannot be
// null.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// A server value that cannot be converted to bool surfaces as InvalidCastException. No default is
// substituted.
return easyDAClient.ReadItemValue<bool>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a of <see cref="System.Boolean">Boolean</see> value, using certain
/// value age and other advanced read parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>bool</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static bool ReadItemValueBoolean([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// The readParameters object is required here as well.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The read parameters are forwarded as given.
return easyDAClient.ReadItemValue<bool>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a of <see cref="System.Boolean">Boolean</see> value.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>bool</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static bool ReadItemValueBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId)
{
// Same guard order as the other machine/class overloads.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// Delegates without a value age.
return easyDAClient.ReadItemValueBoolean(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

/// <summary>Read item value as a of <see cref="System.Boolean">Boolean</see> value, using certain
/// value age.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// The
/// specified value of <paramref name="valueAge"/> determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>bool</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <param name="valueAge">Value age as per OPC specification; i.e. age of &#x3E; 0 (for example
/// <c>MaximumAge = 2000</c>; 2000 ms = 2 s) forces the OPC server to always read the value from the
/// underlying hardware, while age of 0 (<c>MaximumAge =  0</c>) forces a
/// server to always return a cached value,</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static bool ReadItemValueBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId, int valueAge)
{
// Null checks first, then the value-age range check.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
Contract.Requires<System.ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "DAUtilities.IsValidValueAge(valueAge)");
// Delegates with the validated valueAge.
return easyDAClient.ReadItemValueBoolean(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId, valueAge);
}

// ReadItemValueByte

/// <summary>Read item value as a of <see cref="System.Byte">Byte</see> value.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>byte</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static byte ReadItemValueByte([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
{
// Null checks for the descriptor-based Byte read.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
// Conversion to byte happens inside ReadItemValue<T>. A value that cannot be represented as a byte
// is reported through the documented exceptions.
return easyDAClient.ReadItemValue<byte>(serverDescriptor, nodeDescriptor);
}

/// <summary>Read item value as a of <see cref="System.Byte">Byte</see> value, using certain value age
/// and other advanced read parameters..</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item, using additional manipulation
/// according to the specified read parameters.
/// The specified value of
/// <paramref name="readParameters">readParameters</paramref>.<see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters.ValueAge">ValueAge</see>
/// determines whether a physical read from the device
/// is to take place, or the value may be cached instead.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>byte</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="serverDescriptor">The OPC server descriptor; use the <see cref="BriviNex.EasyOpc.ServerDescriptor">ServerDescriptor</see> class to
///  encapsulate the server's properties into a single object.</param>
/// <param name="nodeDescriptor">Node descriptor.
/// To specify a server item (OPC Data Access tag), you can create the descriptor object by
/// casting the node ID string to <see cref="BriviNex.EasyOpc.DataAccess.DANodeDescriptor">DANodeDescriptor</see>.</param>
/// <param name="readParameters">Multiple advanced read parameters (see
///  <see cref="BriviNex.EasyOpc.DataAccess.DAReadParameters">DAReadParameters</see>).</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static byte ReadItemValueByte([NotNull] this IEasyDAClient easyDAClient,
[NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
[NotNull] DAReadParameters readParameters)
{
// The readParameters object is required here as well.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor != null");
Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor != null");
Contract.Requires<System.ArgumentNullException>(readParameters != null, "readParameters != null");
// The read parameters are forwarded as given.
return easyDAClient.ReadItemValue<byte>(serverDescriptor, nodeDescriptor, readParameters);
}

/// <summary>Read item value as a of <see cref="System.Byte">Byte</see> value.</summary>
/// <remarks>
/// <para>
/// This method reads the current value of the specified item.
/// </para>
/// <para>
/// If an error occurs, the method throws an appropriate exception.
/// </para>
/// </remarks>
/// <exception cref="InvalidCastException">
/// Value of the item cannot be converted into a <c>byte</c>.
/// </exception>
/// <exception cref="OPCException">
/// OPC-related exception occurred.
/// </exception>
/// <param name="easyDAClient">The <see cref="IEasyDAClient">IEasyDAClient</see> object on which the method will operate.</param>
/// <param name="machineName">The machine name. Can also contain a file system location, as per the
/// UNC specification.</param>
/// <param name="serverClass">The OPC specification class, e.g.
///  <c>"OPCDAServer.10"</c>.</param>
/// <param name="itemId">The identifier of the OPC item (OPC Data Access tag); specify <b>null</b>
/// (<b>Nothing</b> in VB.NET) to get the value of the item's parent.</param>
/// <returns>
/// Current value of the specified item.
/// </returns>
public static byte ReadItemValueByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
[NotNull] string serverClass, [NotNull] string itemId)
{
// Same guard order as the other machine/class overloads.
Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient != null");
Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName != null");
Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass != null");
Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId != null");
// Delegates without a value age.
return easyDAClient.ReadItemValueByte(new BriviNex.EasyOpc.ServerDescriptor(machineName, serverClass), itemId);
}

}

}
