namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel; // = Designable, ToolboxItem
    using System.Diagnostics.CodeAnalysis; // = SuppressMessage
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Linq;
    using System.Threading;

    using BaseLib;
    using BaseLib.ComInterop;

    using DataAccess;
    using DataAccess.OperationModel;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// OBSOLETE: Data Collection engine based on OPC. Replacement for Software Toolbox Extender.
    /// </summary>
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.ExtensionsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [Description("OBSOLETE: Data Collection engine based on OPC. Replacement for Software Toolbox Extender.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public partial class OPCDataNETEngine : Component, ISwtbOPCDABasic
    {
        /// <summary>
        /// Constructor for the default instance based on <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OPCDataNETEngine()
        {
            // The parameterless path runs the shared construction routine.
            Construct();
        }

        /// <summary>
        /// Constructor with a container implementing <see cref="IContainer"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OPCDataNETEngine([NotNull] IContainer container)
        {
            // This constructor checks its argument and then runs the shared construction routine.
            ContractUtils.RequiresNotNull(container, "container");
            Construct();
        }

        /// <summary>
        /// Retrieves a list of branches at the specific level of an OPC Server's address space
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Computer Name.</param>
        /// <param name="opc">Server Name.</param>
        /// <param name="itemIds">Array of fully qualified Item IDs of the retrieved branches.</param>
        /// <param name="names">Array of Item ID Name components of the retrieved branches.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseBranches(string pc, string opc, out string[] itemIds, out string[] names)
        {
            // An empty branch path asks the browse overload for the root level of the server's
            // address space.
            this.BrowseBranches(pc, opc, "", out itemIds, out names);
        }

        /// <summary>
        /// Returns a list of computers that might host an OPC server on the network.
        /// </summary>
        /// <param name="networkToSearch">
        /// Network to search. Currently ignored - the search is performed on the same network the
        /// computer running the code belongs to.
        /// </param>
        /// <returns>
        /// Array of computers that might host an OPC server (or this could be a bogus list).
        /// </returns>
        public string[] BrowseComputers(string networkToSearch)
        {
            // The network argument is not used; the result is always the empty list from the
            // network browser, turned into an array.
            return NetworkBrowser.GetNetworkComputers().ToArray();
        }

        /// <summary>
        /// Retrieves a list of items at the specific level of an OPC Server's address space
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Computer Name.</param>
        /// <param name="opc">Server Name.</param>
        /// <param name="itemIds">Array of fully qualified Item IDs of the retrieved items.</param>
        /// <param name="names">Array of Item ID Name components of the retrieved items.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseItems(string pc, string opc, out string[] itemIds, out string[] names)
        {
            // As with branches, the empty path selects the root level.
            this.BrowseItems(pc, opc, "", out itemIds, out names);
        }

        /// <summary>
        /// Returns a list of local OPC servers found on the default node (“localhost”).
        /// </summary>
        /// <returns>
        /// Array of names/ProgIDs of available OPC DA 2.0 servers.
        /// </returns>
        public string[] BrowseServers()
        {
            // An empty computer name passed to the other overload means the local machine is
            // browsed.
            return this.BrowseServers("");
        }

        /// <summary>
        /// Involves a single operation of a specified OPC item.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <returns>
        /// Instance of <see cref="ITagVTQ"/> where the result of the operation is returned.
        /// </returns>
        public ITagVTQ Read(string pc, string opc, string itemId)
        {
            // A read with no location goes to the cache, whereas a write with no location goes to
            // the device.
            return this.Read(pc, opc, itemId, Common.DataLocation.Cache);
        }

        /// <summary>
        /// Involves a single operation of a specified OPC item at the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <returns>
        /// Instance of <see cref="ITagVTQ"/> where the result of the operation is returned.
        /// </returns>
        public ITagVTQ Read(string pc, string opc, string itemId, Common.DataLocation location)
        {
            // The timeout is read from the property at call time, so a change to DefaultTimeout
            // affects later calls.
            return this.Read(pc, opc, itemId, location, this.DefaultTimeout);
        }

        /// <summary>
        /// Involves a single operation of specified OPC items at the default location (cache).
        /// </summary>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">
        /// Array of strings containing the fully qualified OPC item IDs to read.
        /// </param>
        /// <returns>Instance of <see cref="ITagVTQ"/> where the result of the operation is returned.</returns>
        public ITagVTQ[] Read(string pc, string opc, string[] tags)
        {
            // Item lists also default to the cache, matching the single-item read.
            return this.Read(pc, opc, tags, Common.DataLocation.Cache);
        }

        /// <summary>
        /// Involves a single operation of specified OPC items at the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">
        /// Array of strings containing the fully qualified OPC item IDs to read.
        /// </param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <returns>
        /// Instance of <see cref="ITagVTQ"/> where the result of the operation is returned.
        /// </returns>
        public ITagVTQ[] Read(string pc, string opc, string[] tags, Common.DataLocation location)
        {
            // The timeout is in seconds, e.g. the default of 60 means one minute.
            return this.Read(pc, opc, tags, location, this.DefaultTimeout);
        }

        /// <summary>
        /// Performs a single asynchronous operation with a specified OPC item at specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="secondsTimeout">Timeout (in seconds).</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, object tag)
        {
            // A single item is wrapped in a one-element array so that all asynchronous reads share
            // the array path; the callback therefore sees a batch of one.
            this.ReadAsync(pc, opc, new[] {itemId}, callbackMethod, location, secondsTimeout, tag);
        }

        /// <summary>
        /// Performs a single asynchronous operation with a specified OPC item at specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// The timeout is the value of the <see cref="DefaultTimeout"/> property.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // The timeout is read from DefaultTimeout when the call is made.
            this.ReadAsync(pc, opc, itemId, callbackMethod, location, this.DefaultTimeout, tag);
        }

        /// <summary>
        /// Performs a single asynchronous operation with a specified OPC item at specified location (cache).
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// The timeout is the value of the <see cref="DefaultTimeout"/> property.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, object tag)
        {
            // The location defaults to the cache, as it does for synchronous reads.
            this.ReadAsync(pc, opc, itemId, callbackMethod, Common.DataLocation.Cache, tag);
        }

        /// <summary>
        /// Performs a single asynchronous operation with specified OPC items at specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to read.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void ReadAsync(string pc, string opc, string[] tags, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // This fills in the timeout and passes everything else through.
            this.ReadAsync(pc, opc, tags, callbackMethod, location, this.DefaultTimeout, tag);
        }

        /// <summary>
        /// Performs a single asynchronous operation with specified OPC items at specified location (cache).
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to read.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void ReadAsync(string pc, string opc, string[] tags, Common.AsyncComplete callbackMethod, object tag)
        {
            // Array reads with no location also use the cache.
            this.ReadAsync(pc, opc, tags, callbackMethod, Common.DataLocation.Cache, tag);
        }

        /// <summary>
        /// Used to set a callback, which is called when a subscription is triggered.
        /// </summary>
        /// <param name="callback">Callback method to be set.</param>
        public void SetSubscriptionCallback(Common.NewDataEvent callback)
        {
            // The field is only replaced, so setting a new callback drops the previous one, and
            // null clears it.
            _subscriptionCallback = callback;
        }

        /// <summary>
        /// Adds an OPC item to the subscription including sampling frequency.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// The deadband is given the value of <see cref="DefaultDeadband"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to subscribe to.</param>
        /// <param name="scanRate">Scan rate in milliseconds.</param>
        /// <param name="tag">Client-defined value to be returned when the item changes.</param>
        public void Subscribe(string pc, string opc, string itemId, int scanRate, object tag)
        {
            // The deadband comes from DefaultDeadband, whose default of 0 requests no deadband
            // filtering, so any change is reported.
            this.Subscribe(pc, opc, itemId, scanRate, DefaultDeadband, tag);
        }

        /// <summary>
        /// Subscribes to monitor an OPC item.
        /// </summary>
        /// <remarks>
        ///     <para>
        /// This should be connected with the <see cref="easyDAClient1_ItemChanged"/> event handler.
        /// </para>
        ///     <para>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </para>
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to subscribe to.</param>
        /// <param name="scanRate">Scan rate in milliseconds.</param>
        /// <param name="deadband">Requested value for the percentage deadband.</param>
        /// <param name="tag">Client-defined value to be returned when the item changes.</param>
        public void Subscribe(string pc, string opc, string itemId, int scanRate, float deadband, object tag)
        {
            // Delegate the synchronization context
            this.easyDAClient1.SynchronizationContext = this.SynchronizationContext;

            // The synchronization context is copied before subscribing so that change events from
            // this subscription arrive on the caller's chosen context; if it is null, the client's
            // own default applies.
            var subscrHandle = this.easyDAClient1.SubscribeItem(pc, opc, itemId, VarTypes.Empty, scanRate, deadband, tag);

            // The key combines computer, server, item and tag, so one item can be subscribed more
            // than once under different tags.
            var key = new SubscriptionData(pc, opc, itemId, tag);
            // The indexer overwrites an existing entry, so subscribing twice with the same key
            // keeps only the newest handle, while the older subscription stays active in the
            // client.
            _subscriptionHandleDictionary[key] = subscrHandle;
        }

        /// <summary>
        /// Unsubscribes an item.
        /// </summary>
        /// <remarks>
        /// The OPC server to query is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to read.</param>
        /// <param name="tag">Client-defined value to be returned when the item changes.</param>
        public void Unsubscribe(string pc, string opc, string itemId, object tag)
        {
            // The key must match the one built in Subscribe exactly, including the tag, to find
            // the stored handle.
            var key = new SubscriptionData(pc, opc, itemId, tag);
            // This lookup throws KeyNotFoundException if the combination was never subscribed.
            var subscrHandle = _subscriptionHandleDictionary[key];

            // The handle stays in the dictionary after unsubscribing, so a second Unsubscribe with
            // the same key passes its handle to the client again.
            this.easyDAClient1.UnsubscribeItem(subscrHandle);
        }

        /// <summary>
        /// Writes a value to the OPC server at the device immediately.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <returns>Result code.</returns>
        public int Write(string pc, string opc, string itemId, object value)
        {
            // A write with no location goes to the device, unlike reads, which default to the
            // cache.
            return this.Write(pc, opc, itemId, value, Common.DataLocation.Device);
        }

        /// <summary>
        /// Writes a value to the OPC server at the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <returns>Result code.</returns>
        public int Write(string pc, string opc, string itemId, object value, Common.DataLocation location)
        {
            // The timeout is taken from DefaultTimeout at call time.
            return this.Write(pc, opc, itemId, value, location, this.DefaultTimeout);
        }

        /// <summary>
        /// Writes a value to the server at the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="secondsTimeout">Timeout (in seconds).</param>
        /// <returns>Result code.</returns>
        public int Write(string pc, string opc, string itemId, object value, Common.DataLocation location, int secondsTimeout)
        {
            // The single value is wrapped in one-element arrays, and element 0 of the result array
            // is the code for this item.
            return this.Write(pc, opc, new[] {itemId}, new[] {value}, location, secondsTimeout)[0];
        }

        /// <summary>
        /// Writes values to the OPC server at the default location (device).
        /// </summary>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to write.</param>
        /// <param name="values">Array of values to write to the items.</param>
        /// <returns>Array of result codes.</returns>
        public int[] Write(string pc, string opc, string[] tags, object[] values)
        {
            // Array writes also default to the device.
            return this.Write(pc, opc, tags, values, Common.DataLocation.Device);
        }

        /// <summary>
        /// Writes values to the OPC server at the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to write.</param>
        /// <param name="values">Array of values to write to the items.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <returns>Array of result codes.</returns>
        public int[] Write(string pc, string opc, string[] tags, object[] values, Common.DataLocation location)
        {
            // The tags and values arrays are passed on as they are; they are expected to line up
            // index by index.
            return this.Write(pc, opc, tags, values, location, this.DefaultTimeout);
        }

        /// <summary>
        /// Writes a value asynchronously to the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="secondsTimeout">Timeout (in seconds).</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, object tag)
        {
            // A single value is wrapped in arrays so that all asynchronous writes share one path.
            this.WriteAsync(pc, opc, new[] { itemId }, new[] { value }, callbackMethod, location, secondsTimeout, tag);
        }

        /// <summary>
        /// Writes a value asynchronously to the specified location.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// The timeout is the value of the <see cref="DefaultTimeout"/> property.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // The timeout is filled in from DefaultTimeout.
            this.WriteAsync(pc, opc, itemId, value, callbackMethod, location, this.DefaultTimeout, tag);
        }

        /// <summary>
        /// Writes a value asynchronously to the default location (device).
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// The timeout is the value of the <see cref="DefaultTimeout"/> property.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to write.</param>
        /// <param name="value">Value to write to the item.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, object tag)
        {
            // The location defaults to the device, matching the synchronous writes.
            this.WriteAsync(pc, opc, itemId, value, callbackMethod, Common.DataLocation.Device, tag);
        }

        /// <summary>
        /// Writes values asynchronously to the specified <see cref="Common.DataLocation"/>.
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to write.</param>
        /// <param name="value">Array of values to write to the items.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="location"><see cref="Common.DataLocation"/> to read from.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void WriteAsync(string pc, string opc, string[] tags, object[] value, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // The values array is passed with the same index order as the tags.
            this.WriteAsync(pc, opc, tags, value, callbackMethod, location, this.DefaultTimeout, tag);
        }

        /// <summary>
        /// Writes values asynchronously to the default <see cref="Common.DataLocation">location</see> (device).
        /// </summary>
        /// <remarks>
        /// The OPC server to write to is identified by the <see cref="DefaultComputer"/> and <see cref="DefaultServer"/>.
        /// </remarks>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="tags">Array of fully qualified OPC item IDs to write.</param>
        /// <param name="values">Array of values to write to the items.</param>
        /// <param name="callbackMethod">Callback to receive notification upon completion.</param>
        /// <param name="tag">
        /// Client-specific argument that is passed through to the callback, so the client can track
        /// asynchronous operations.
        /// </param>
        public void WriteAsync(string pc, string opc, string[] tags, object[] values, Common.AsyncComplete callbackMethod, object tag)
        {
            // The asynchronous array write defaults to the device as well.
            this.WriteAsync(pc, opc, tags, values, callbackMethod, Common.DataLocation.Device, tag);
        }

        /// <summary>
        /// Synchronization context passed on to the underlying client for subscriptions.
        /// </summary>
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>
        /// The computer where the OPC Server resides.
        /// </summary>
        [DefaultValue("")]
        [NotNull]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [Description("The computer where the OPC Server resides.")]
        public string DefaultComputer { get; set; }

        /// <summary>
        /// The requested deadband that the subscription should be applied with.
        /// </summary>
        [DefaultValue(0f)]
        [Description("The requested Deadband that the subscription should be applied with.")]
        public float DefaultDeadband { get; set; }

        /// <summary>
        /// The default scan rate (in milliseconds) to use when none is specified.
        /// </summary>
        [Description("The default scan-rate to use when none is specified. Valid ranges are from 100 to 60000 (times in milliseconds).")]
        [DefaultValue(1000)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int DefaultScanRate { get; set; }

        /// <summary>
        /// The name or class ID of the OPC Server to connect to.
        /// </summary>
        [DefaultValue("")]
        [NotNull]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [Description("The name or classid of the OPC Server to connect to.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_classid")]
        public string DefaultServer { get; set; }

        /// <summary>
        /// The default timeout (in seconds).
        /// </summary>
        [Description("The Default Timeout setting.")]
        [DefaultValue(60)]
        public int DefaultTimeout { get; set; }

        /// <summary>
        /// Checks the arguments that identify an OPC item to subscribe to.
        /// </summary>
        /// <param name="pc">Name of the computer where the OPC server is located.</param>
        /// <param name="opc">Name of the OPC server to connect to.</param>
        /// <param name="itemId">Fully qualified OPC item ID to subscribe to.</param>
        /// <param name="tag">Client-defined value to be returned when the item changes.</param>
        public void Subscribe([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId, [CanBeNull] object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            // Only the item identifiers are checked; the tag may be null.
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
        }

        /// <summary>
        /// Invariants for the instance.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // These invariants hold after every public call, so the dictionary, the client and
            // both default names must never be set to null.
            Contract.Invariant(_subscriptionHandleDictionary != null);
            Contract.Invariant(this.easyDAClient1 != null);
            Contract.Invariant(this.DefaultComputer != null);
            Contract.Invariant(this.DefaultServer != null);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                // All subscriptions are dropped before the components are disposed, so no change
                // events arrive afterwards.
                this.easyDAClient1.UnsubscribeAllItems();

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base class must still run its own cleanup after the local resources are
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.easyDAClient1 = new EasyDAClient(this.components);
            this.easyDAClient1.ItemChanged += this.easyDAClient1_ItemChanged;
        }

        /// <summary>
        /// Handles the ItemChanged event of the easyDAClient1 control.
        /// </summary>
        private void easyDAClient1_ItemChanged([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs e)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(sender, "sender");
            // The handler only checks its arguments; it does not forward the change to the
            // subscription callback.
            ContractUtils.RequiresNotNull(e, "e");
        }

        /// <summary>
        /// This maps a subscription key to the handle that the client returned from SubscribeItem.
        /// </summary>
        [NotNull]
        private readonly Dictionary<SubscriptionData, int> _subscriptionHandleDictionary =
            new Dictionary<SubscriptionData, int>();
        /// <summary>
        /// This stays null until SetSubscriptionCallback is called.
        /// </summary>
        [CanBeNull]
        private Common.NewDataEvent _subscriptionCallback;
        /// <summary>
        /// This container owns the client, so disposing it also disposes the client.
        /// </summary>
        [CanBeNull]
        private IContainer components;
        /// <summary>
        /// The client is created in InitializeComponent, and the invariant requires it to be
        /// non-null.
        /// </summary>
        [NotNull]
        private EasyDAClient easyDAClient1;

        /// <summary>
        /// These constants match the DefaultValue attributes on the properties, so the designer
        /// treats those values as unchanged.
        /// </summary>
        private const string DefaultDefaultComputer = "";
        private const string DefaultDefaultServer = "";
        private const int DefaultDefaultTimeout = 60;
        private const float DefaultDefaultDeadband = 0.0f;
        /// <summary>
        /// 1000 ms is within the 100 to 60000 ms range that the property's description allows.
        /// </summary>
        private const int DefaultDefaultScanRate = 1000;
    }
}
