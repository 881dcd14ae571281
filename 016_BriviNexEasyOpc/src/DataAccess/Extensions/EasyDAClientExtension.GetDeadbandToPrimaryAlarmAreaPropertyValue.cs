using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.Extensions
{

// ------------------------------------------------------------
// AUTO-GENERATED FILE. Do not modify.
// ------------------------------------------------------------

/// <summary>
/// Extension methods for <c>IEasyDAClient</c>.
/// </summary>

public static partial class EasyDAClientExtension
{
    #region Read DeadbandPropertyValue

    /// <summary>
    /// Reads out the value of <c>Deadband</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetDeadbandPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // The three checks run in parameter order, and each one stops the call when its argument
        // is null, as the ContractAnnotation above states. When several arguments are null, the
        // failure therefore names easyDAClient first, then serverDescriptor, then nodeDescriptor.
        // The quoted names are plain string literals, so renaming a parameter means updating the
        // literal here and the name in the ContractAnnotation too.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        // Only the reference is checked. What the server descriptor holds is not examined at this
        // point.
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        // As with the server, only null is rejected. The node descriptor's contents are not
        // checked here.
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>deadband</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Deadband.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetDeadbandPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // This overload names the server by machine and server class instead of a descriptor, so
        // it takes four checks instead of three, again in parameter order. A null machineName is
        // rejected even though the local computer is a valid target, so callers must pass
        // Constants.LocalComputer for the local machine rather than null.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        // The local machine is chosen with Constants.LocalComputer, never with null.
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        // Only null is rejected. Empty strings for machineName, serverClass or itemId pass every
        // check in this overload.
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read DescriptionPropertyValue

    /// <summary>
    /// Reads out the value of <c>ItemDescription</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetDescriptionPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Same three null checks in parameter order as the other descriptor overloads. They come
        // before the result postcondition, so every argument is validated before anything is
        // promised about the return value.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // This postcondition and the [NotNull] attribute on the return type state the same
        // promise: callers may use the description without a null test. Change both together, or
        // analyzers and callers will disagree about whether a null check is needed.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }

    /// <summary>
    /// Reads out the value of <c>Item Description</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item Description.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetDescriptionPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. An empty itemId or serverClass is not rejected
        // here.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // Same non-null promise as the descriptor overload, matching the [NotNull] on the return
        // type. It comes after the argument checks.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }
    #endregion
    #region Read DeviationLimitPropertyValue

    /// <summary>
    /// Reads out the value of <c>DeviationLimit</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetDeviationLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks only. The result is a double, a value type, so there is no result
        // postcondition as there is for the string overloads.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>deviationLimit</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of DeviationLimit.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetDeviationLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Empty strings pass them.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read EUInfoPropertyValue

    /// <summary>
    /// Reads out the value of <c>EUInfo</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string[] GetEUInfoPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order, before the result postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // For a string[] the non-null promise covers only the array reference. Nothing here says
        // anything about its length or whether its elements can be null, so callers should not
        // assume either.
        ContractUtils.EnsuresNotNullResult<string[]>();

        return default(string[]);
    }

    /// <summary>
    /// Reads out the value of <c>Item EUInfo</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item EUInfo.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string[] GetEUInfoPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. machineName must be a real name or
        // Constants.LocalComputer, not null.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // As in the descriptor overload, only the array reference is promised to be non-null, not
        // its elements or length.
        ContractUtils.EnsuresNotNullResult<string[]>();

        return default(string[]);
    }
    #endregion
    #region Read EUTypePropertyValue

    /// <summary>
    /// Reads out the value of <c>EUType</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static int GetEUTypePropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // The result is an int, which cannot be null, so this overload has argument checks but no
        // EnsuresNotNullResult call.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(int);
    }

    /// <summary>
    /// Reads out the value of <c>Item EU Type</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item Engineering Unit Type.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static int GetEUTypePropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Because int cannot be null, no result postcondition
        // follows them.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(int);
    }
    #endregion
    #region Read EUUnitsPropertyValue

    /// <summary>
    /// Reads out the value of <c>EngineeringUnits</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetEUUnitsPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks first, then the non-null promise on the units string, keeping the same
        // order as the other string overloads.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // Matches the [NotNull] on the return type. Removing one without the other leaves
        // analyzers and callers with conflicting information about null.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }

    /// <summary>
    /// Reads out the value of <c>Item EU Units</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item Engineering Units.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetEUUnitsPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. An empty itemId still gets through.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // Same non-null units promise as the descriptor overload.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }
    #endregion
    #region Read HighEUPropertyValue

    /// <summary>
    /// Reads out the value of <c>HighEU</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighEUPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks only. A double result needs no null postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>Item High EU</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item High Engineering UNits.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighEUPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Only null is rejected, so empty strings pass.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read HighHighLimitPropertyValue

    /// <summary>
    /// Reads out the value of <c>HighHighLimit</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighHighLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. A double result has no null postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>highHighLimit</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of HighHighLimit.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighHighLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. The first null argument is the one reported.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read HighIRPropertyValue

    /// <summary>
    /// Reads out the value of <c>HighIR</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighIRPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. The result is a double, so nothing is stated about null
        // on return.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>Item HighIR</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item HighIR.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighIRPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Empty strings are not rejected here.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read HighLimitPropertyValue

    /// <summary>
    /// Reads out the value of <c>HighLimit</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. No result postcondition follows because the type is
        // double.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>highLimit</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of HighLimit.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetHighLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Empty strings pass.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read LimitExceededPropertyValue

    /// <summary>
    /// Reads out the value of <c>LimitExceeded</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetLimitExceededPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks come before the result postcondition, as in every string-returning
        // overload.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // Paired with the [NotNull] on the return type. Callers may rely on a non-null string
        // here.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }

    /// <summary>
    /// Reads out the value of <c>limitExceeded</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of LimitExceeded.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetLimitExceededPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order, then the result promise.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // The same non-null string promise as the descriptor overload.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }
    #endregion
    #region Read LowEUPropertyValue

    /// <summary>
    /// Reads out the value of <c>Low EU</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowEUPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. A double result needs no null postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>Item LowEU</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item LowEU.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowEUPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. An empty machineName passes them.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read LowIRPropertyValue

    /// <summary>
    /// Reads out the value of <c>LowIR</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowIRPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. The result is a double, so no postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>Item LowIR</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item LowIR.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowIRPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Only null is rejected.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read LowLimitPropertyValue

    /// <summary>
    /// Reads out the value of <c>LowLimit</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. A double result has no null postcondition.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>lowLimit</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of LowLimit.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Empty strings pass.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read LowLowLimitPropertyValue

    /// <summary>
    /// Reads out the value of <c>LowLowLimit</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowLowLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Null checks in parameter order. No postcondition, since the result is a double.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

        return default(double);
    }

    /// <summary>
    /// Reads out the value of <c>lowLowLimit</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of LowLowLimit.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>DA 1.0, 2.0, 3.0.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    public static double GetLowLowLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. The first null argument, counting from
        // easyDAClient, is the one reported.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");

        return default(double);
    }
    #endregion
    #region Read OpenLabelPropertyValue

    /// <summary>
    /// Reads out the value of <c>OpenLabel</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetOpenLabelPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks first, then the non-null result promise, in the same order as the other
        // string overloads.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // Matches the [NotNull] on the return type. Keep the two in step.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }

    /// <summary>
    /// Reads out the value of <c>Item Open Label</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item Open Label.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>AE 1.0, 1.10.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetOpenLabelPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. Unlike the descriptor overload, this overload's
        // remarks list AE rather than DA APIs, but the argument rules are the same.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // Same non-null label promise as the descriptor overload.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }
    #endregion
    #region Read PrimaryAlarmAreaPropertyValue

    /// <summary>
    /// Reads out the value of <c>PrimaryAlarmArea</c> from the tuple specified by server descriptor and item descriptor.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="serverDescriptor">Server object to read the property from.</param>
    /// <param name="nodeDescriptor">Item object to read the property from.</param>
    /// <returns>The value of the artificial property.</returns>
    /// <remarks>
    ///   <para>Each call to this method is a separate OPC operation. In cases where multiple properties of the same object are being read, it might be more advisable to use <see cref="GetPropertyValues"/> in order to avoid unnecessary connect/disconnect operations.</para>
    /// </remarks>

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "BriviNex.EasyOpc.DataAccess.Construction.PropertyValueRequest.#ctor(BriviNex.EasyOpc.ServerDescriptor,BriviNex.EasyOpc.DataAccess.DANodeDescriptor,BriviNex.EasyOpc.DataAccess.EasyDAPropertyIds,BriviNex.EasyOpc.DataAccess.PropertyValueRequestType)")]
    [ContractAnnotation("easyDAClient:null, serverDescriptor:null, nodeDescriptor:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetPrimaryAlarmAreaPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DANodeDescriptor nodeDescriptor)
    {
        // Argument checks first, then the non-null result promise.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        // Paired with the [NotNull] on the return type. Callers may use the alarm area string
        // without a null test.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }

    /// <summary>
    /// Reads out the value of <c>Item Primary Alarm Area</c> from the tuple specified by server class and item id.
    /// </summary>
    /// <param name="easyDAClient">The <see cref="IEasyDAClient"/> instance.</param>
    /// <param name="machineName">The name of the machine on which the server resides. Can also be <c>Constants.LocalComputer</c>.</param>
    /// <param name="serverClass">The <c>OPC server class</c> of the server to read the property from.</param>
    /// <param name="itemId">The <c>item ID</c> of item to obtain the property from.</param>
    /// <returns>Value of Item Primary Alarm Area.</returns>
    /// <remarks>
    ///   <para>OPC APIs used: <b>AE 1.0, 1.10.</b></para>
    /// </remarks>

    [ContractAnnotation("easyDAClient:null, machineName:null, serverClass:null, itemId:null => halt")]
    [PublicAPI, Pure]
    [NotNull]
    public static string GetPrimaryAlarmAreaPropertyValue([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId)
    {
        // Four null checks in parameter order. An empty itemId or serverClass is not rejected
        // here.
        ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // Same non-null promise as the descriptor overload, kept after the argument checks.
        ContractUtils.EnsuresNotNullResult<string>();

        return default(string);
    }
    #endregion
}
}
