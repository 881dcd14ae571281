/*
 * Wraps one EasyDAClient in a designable component that browses OPC servers, reads and writes item
 * values, and manages subscriptions. The short overloads fill in missing arguments from the
 * Default* properties or fixed choices, then pass everything on to a few core methods that take
 * arrays of tags. Every core read or write writes the client's read/write mode and timeout into
 * its shared InstanceParameters, so those settings stay in effect until the next call changes
 * them. The ReadAsync and WriteAsync variants do their work before returning and call the callback
 * on the caller's thread. Subscribe stores each subscription handle in a dictionary that
 * Unsubscribe looks up, and item-change events from the client are turned into TagVTQ arrays for
 * the callback set by SetSubscriptionCallback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Engine;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Data Collection engine based on OPC. Replacement for Software Toolbox Extender.
    /// </summary>
    [System.ComponentModel.ToolboxItem("BriviNex.EasyOpc.Toolbox.ExtensionsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.Description("OBSOLETE: Data Collection engine based on OPC. Replacement for Software Toolbox Extender.")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [BriviNex.BaseLib.Annotations.Designable, Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    public class OPCDataNETEngine : System.ComponentModel.Component, ISwtbOPCDABasic
    {
        #region Defaults
        /// <summary>
        /// Starting values that Construct copies into the public Default* properties. The designer
        /// DefaultValue attributes on those properties also point here, so both places change
        /// together.
        /// </summary>
        private const string DefaultDefaultComputer = "";
        private const float DefaultDefaultDeadband = 0f;
        /// <summary>
        /// Also used as the seconds-to-milliseconds factor for every read and write timeout. With a
        /// 60 second timeout the client gets 60 × 1000 = 60000 ms. The multiplication is checked,
        /// so any timeout above 2,147,483 seconds throws OverflowException. Changing this constant
        /// also changes how those timeouts scale.
        /// </summary>
        private const int DefaultDefaultScanRate = 1000;
        private const string DefaultDefaultServer = "";
        /// <summary>
        /// In seconds. The core read and write methods multiply it by DefaultDefaultScanRate to get
        /// the millisecond value the client expects.
        /// </summary>
        private const int DefaultDefaultTimeout = 60;
        #endregion

        /// <summary>
        /// Holds null until SetSubscriptionCallback is called, and while it is null the item-change
        /// handler drops every notification.
        /// </summary>
        [CanBeNullAttribute]
        private Common.NewDataEvent _subscriptionCallback;

        /// <summary>
        /// Container created in InitializeComponent that owns easyDAClient1. Disposing it in
        /// Dispose also disposes the client.
        /// </summary>
        [CanBeNull]
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The only client for all browse, read, write and subscribe calls. Its mode and timeout
        /// settings are overwritten at the start of each core read or write.
        /// </summary>
        [NotNull]
        private EasyDAClient easyDAClient1;

        /// <summary>
        /// Backing field for DefaultComputer. Its setter rejects null, so after Construct the field
        /// holds a string.
        /// </summary>
        private string _defaultComputer;

        /// <summary>
        /// Backing field for DefaultServer. It gets the same non-null rule through its setter.
        /// </summary>
        private string _defaultServer;

        /// <summary>
        /// Maps computer, server, item ID and tag to the handle from SubscribeItem. Subscribing
        /// again with an equal key overwrites the stored handle. Unsubscribe reads entries but does
        /// not remove them.
        /// </summary>
        [NotNull]
        private readonly Dictionary<SubscriptionData, int> _subscriptionHandleDictionary = new Dictionary<SubscriptionData, int>();

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OPCDataNETEngine()
        {
            // Creates the client and sets all defaults. Nothing else in the class can work before
            // this runs.
            Construct();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OPCDataNETEngine([NotNull] System.ComponentModel.IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null);

            // Replaces the dictionary from the field initializer with a new empty one. This
            // happens before Construct, so no entries are lost.
            _subscriptionHandleDictionary = new Dictionary<SubscriptionData, int>();
            Construct();
            // Registers the component only after Construct has run, so the container never holds a
            // half-initialised instance. The container then disposes this component along with its
            // other members.
            container.Add(this);
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseBranches(string pc, string opc, string location, out string[] itemIds, out string[] names)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(location != null);
            #endregion

            // Only branch nodes come back here. Leaves are fetched by BrowseItems through
            // BrowseLeaves.
            DANodeElementCollection nodes = easyDAClient1.BrowseBranches(pc, opc, location);
            // Both output arrays are sized from the node count and filled in step. itemIds[i] and
            // names[i] always describe the same node, and an empty collection gives two empty
            // arrays.
            itemIds = new string[nodes.Count];
            names = new string[nodes.Count];
            int index = 0;
            foreach (DANodeElement node in nodes)
            {
                itemIds[index] = node.ItemId;
                names[index] = node.Name;
                index += 1;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseBranches(string pc, string opc, out string[] itemIds, out string[] names)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            #endregion

            BrowseBranches(pc, opc, "", out itemIds, out names);
        }

        public string[] BrowseComputers(string networkToSearch)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(networkToSearch != null);
            #endregion

            return NetworkBrowser.GetNetworkComputers().ToArray();
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseItems(string pc, string opc, string location, out string[] itemIds, out string[] names)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(location != null);
            #endregion

            // Same layout as BrowseBranches but with leaf nodes, so itemIds[i] and names[i]
            // describe the same item.
            DANodeElementCollection nodes = easyDAClient1.BrowseLeaves(pc, opc, location);
            itemIds = new string[nodes.Count];
            names = new string[nodes.Count];
            int index = 0;
            foreach (DANodeElement node in nodes)
            {
                itemIds[index] = node.ItemId;
                names[index] = node.Name;
                index += 1;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void BrowseItems(string pc, string opc, out string[] itemIds, out string[] names)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            #endregion

            BrowseItems(pc, opc, "", out itemIds, out names);
        }

        public string[] BrowseServers()
        {
            return BrowseServers("");
        }

        public string[] BrowseServers(string computerName)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(computerName != null);
            #endregion

            // The client may report servers of more than one technology, and only Classic ones are
            // kept below.
            ServerElementCollection servers = easyDAClient1.BrowseServers(computerName);
            // One slot per returned server. Classic server classes are packed at the front, and
            // slots not filled stay null. For example, three servers of which one is not Classic
            // give an array of length 3 whose last element is null.
            string[] servers2 = new string[servers.Count];
            int index = 0;
            foreach (ServerElement server in servers)
            {
                if (server.Technology == OpcTechnologies.Classic)
                    servers2[index++] = server.ServerClass;
            }
            return servers2;
        }

        public ITagVTQ Read(string pc, string opc, string itemId)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Reads without an explicit location come from the cache.
            return Read(pc, opc, itemId, Common.DataLocation.Cache);
        }

        public ITagVTQ Read(string pc, string opc, string itemId, Common.DataLocation location)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Fills in the timeout from DefaultTimeout as it is when the call is made.
            return Read(pc, opc, itemId, location, DefaultTimeout);
        }

        public ITagVTQ Read(string pc, string opc, string itemId, Common.DataLocation location, int secondsTimeout)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Wraps the single item as a one-element batch and returns its only result. A failure
            // for that item comes back inside the TagVTQ, not as an exception.
            return Read(pc, opc, new string[] { itemId }, location, secondsTimeout)[0];
        }

        public ITagVTQ[] Read(string pc, string opc, string[] tags)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Multi-tag reads also default to the cache.
            return Read(pc, opc, tags, Common.DataLocation.Cache);
        }

        public ITagVTQ[] Read(string pc, string opc, string[] tags, Common.DataLocation location)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Takes DefaultTimeout when the call is made.
            return Read(pc, opc, tags, location, DefaultTimeout);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ITagVTQ[] Read(string pc, string opc, string[] tags, Common.DataLocation location, int secondsTimeout)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Enforce synchronous execution
            this.easyDAClient1.InstanceParameters.Mode.DesiredMethod = DAReadWriteMethod.Synchronous;

            // Determine data source
            DADataSource dataSource = DADataSource.Unspecified;
            // Maps the caller's location onto the client's data source. Any value other than Cache
            // or Device leaves DADataSource.Unspecified.
            switch (location)
            {
                case Common.DataLocation.Cache:
                    dataSource = DADataSource.Cache;
                    break;
                case Common.DataLocation.Device:
                    dataSource = DADataSource.Device;
                    break;
            }

            // Set timeout
            this.easyDAClient1.InstanceParameters.Timeouts.ReadItem = checked(secondsTimeout * DefaultDefaultScanRate);

            // Convert "tags" array to "server descriptor" and "item descriptors" array
            int length = tags.GetLength(0);
            // All tags are read from one computer and server pair, given by pc and opc.
            ServerDescriptor serverDescriptor = new ServerDescriptor(pc, opc);
            DAItemDescriptor[] itemDescriptors = new DAItemDescriptor[length];
            int index = 0;
            // Descriptors are built in the same order as tags, which is what lets the result loop
            // below match vtqResults[i] to tags[i].
            foreach (string tag in tags)
            {
                itemDescriptors[index++] = new DAItemDescriptor(tag);
            }

            // Call the actual EasyOPC method
            DAVtqResult[] vtqResults = easyDAClient1.ReadMultipleItems(serverDescriptor, itemDescriptors, dataSource);

            // ReSharper disable once UseMethodAny.1
            #region Contract
            Contract.Assume(Contract.ForAll(vtqResults, result => result != null));
            #endregion

            // Convert the results array
            TagVTQ[] results = new TagVTQ[length];
            // Builds exactly one TagVTQ per tag, in input order. An empty tags array gives an
            // empty result.
            index = 0;
            foreach (string tag in tags)
            {
                DAVtqResult vtqResult = vtqResults[index];
                TagVTQ result;
                // A failure for one item does not stop the others. That item gets a TagVTQ
                // carrying the exception, and the rest carry their value, quality and timestamp.
                if (vtqResult.Exception == null)
                {
                    // Quality is cast to int. The last argument is 0 here, while the item-change
                    // handler puts the group's percent deadband in that same position.
                    result = new TagVTQ(tag, (int)vtqResult.Vtq.Quality,
                        vtqResult.Vtq.Timestamp, vtqResult.Vtq.Value, 0);
                }
                else
                {
                    result = new TagVTQ(tag, vtqResult.Exception);
                }
                results[index++] = result;
            }
            return results;
        }

        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, int secondsTimeout, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Wraps the single item, so the callback gets a one-element TagVTQ array.
            ReadAsync(pc, opc, new string[] { itemId }, callbackMethod, location, secondsTimeout, tag);
        }

        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Fills in DefaultTimeout as it is when the call is made.
            ReadAsync(pc, opc, itemId, callbackMethod, location, DefaultTimeout, tag);
        }

        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod,
            object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Asynchronous reads without a location also come from the cache.
            ReadAsync(pc, opc, itemId, callbackMethod, Common.DataLocation.Cache, tag);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void ReadAsync(string pc, string opc, string[] tags, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, int timeoutSeconds, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Enforce asynchronous execution
            this.easyDAClient1.InstanceParameters.Mode.DesiredMethod = DAReadWriteMethod.Asynchronous;

            // Determine data source
            DADataSource dataSource = DADataSource.Unspecified;
            // Same mapping as in Read: Cache and Device are set explicitly, and anything else
            // stays Unspecified.
            switch (location)
            {
                case Common.DataLocation.Cache:
                    dataSource = DADataSource.Cache;
                    break;
                case Common.DataLocation.Device:
                    dataSource = DADataSource.Device;
                    break;
            }

            // Set timeout
            this.easyDAClient1.InstanceParameters.Timeouts.ReadItem = checked(timeoutSeconds * DefaultDefaultScanRate);

            // Convert "tags" array to "server descriptor" and "item descriptors" array
            int length = tags.GetLength(0);
            // As in Read, every tag goes to the one server given by pc and opc.
            ServerDescriptor serverDescriptor = new ServerDescriptor(pc, opc);
            DAItemDescriptor[] itemDescriptors = new DAItemDescriptor[length];
            int index = 0;
            // Descriptor order follows tags so that result i belongs to tag i.
            foreach (string itemId in tags)
            {
                itemDescriptors[index++] = new DAItemDescriptor(itemId);
            }

            // Call the actual EasyOPC method
            DAVtqResult[] vtqResults = easyDAClient1.ReadMultipleItems(serverDescriptor, itemDescriptors, dataSource);

            // ReSharper disable once UseMethodAny.1
            #region Contract
            Contract.Assume(Contract.ForAll(vtqResults, result => result != null));
            #endregion

            // Convert the results array
            TagVTQ[] results = new TagVTQ[length];
            // The conversion matches the synchronous Read. Once every tag has a result, the
            // callback gets the array, null as its second argument, and the caller's tag object.
            // All of this happens on the calling thread before ReadAsync returns.
            index = 0;
            foreach (string itemId in tags)
            {
                DAVtqResult vtqResult = vtqResults[index];
                TagVTQ result;
                // A failed item gets a TagVTQ with its exception instead of aborting the batch.
                if (vtqResult.Exception == null)
                {
                    result = new TagVTQ(itemId, (int)vtqResult.Vtq.Quality,
                        vtqResult.Vtq.Timestamp, vtqResult.Vtq.Value, 0);
                }
                else
                {
                    result = new TagVTQ(itemId, vtqResult.Exception);
                }
                results[index++] = result;
            }

            // Invoke the callback method
            callbackMethod(results, null, tag);
        }

        public void ReadAsync(string pc, string opc, string[] tags, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Fills in DefaultTimeout when called.
            ReadAsync(pc, opc, tags, callbackMethod, location, DefaultTimeout, tag);
        }

        public void ReadAsync(string pc, string opc, string[] tags,
            Common.AsyncComplete callbackMethod, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Defaults the location to the cache before falling through to the timeout overload.
            ReadAsync(pc, opc, tags, callbackMethod, Common.DataLocation.Cache, tag);
        }

        public void SetSubscriptionCallback(Common.NewDataEvent callback)
        {
            // Replaces any earlier callback. Passing null stops delivery of change notifications.
            // The handler reads this field once per event, so a change takes effect from the next
            // notification.
            _subscriptionCallback = callback;
        }

        public void Subscribe(string pc, string opc, string itemId, int scanRate, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Uses DefaultDeadband as it is when the call is made.
            Subscribe(pc, opc, itemId, scanRate, DefaultDeadband, tag);
        }

        public void Subscribe(string pc, string opc, string itemId, int scanRate, float deadband, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Ensure the items will be created with proper synchronization context
            easyDAClient1.SynchronizationContext = this.SynchronizationContext;

            // Call the actual EasyOPC method
            int itemGroupHandle = easyDAClient1.SubscribeItem(pc, opc, itemId, VarTypes.Empty, scanRate, deadband, tag);

            // Put it into the dictionary
            SubscriptionData subscriptionData = new SubscriptionData(pc, opc, itemId, tag);
            // The key is built from the same four values Unsubscribe must pass later. A second
            // subscription with equal values overwrites this entry, so Unsubscribe can then only
            // reach the newer handle.
            _subscriptionHandleDictionary[subscriptionData] = itemGroupHandle;
        }

        public void Unsubscribe(string pc, string opc, string itemId, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // The tag is part of the key, so Unsubscribe must get the same tag object or value
            // that Subscribe got.
            SubscriptionData subscriptionData = new SubscriptionData(pc, opc, itemId, tag);
            // The dictionary indexer throws KeyNotFoundException when no matching subscription was
            // stored. The entry stays in the dictionary after the item is unsubscribed.
            int itemGroupHandle = _subscriptionHandleDictionary[subscriptionData];
            easyDAClient1.UnsubscribeItem(itemGroupHandle);
        }

        public int Write(string pc, string opc, string itemId, object value)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Writes default to the device, while reads default to the cache.
            return Write(pc, opc, itemId, value, Common.DataLocation.Device);
        }

        public int Write(string pc, string opc, string itemId, object value,
            Common.DataLocation location)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Takes DefaultTimeout when the call is made.
            return Write(pc, opc, itemId, value, location, DefaultTimeout);
        }

        public int Write(string pc, string opc, string itemId, object value,
            Common.DataLocation location, int secondsTimeout)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            // Wraps one item and one value as a one-element batch and returns its single error
            // code (0 means success).
            return Write(pc, opc, new string[] { itemId }, new object[] { value }, location, secondsTimeout)[0];
        }

        public int[] Write(string pc, string opc, string[] tags, object[] values)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            Contract.Requires<ArgumentNullException>(values != null);
            #endregion

            // Multi-item writes also default to the device.
            return Write(pc, opc, tags, values, Common.DataLocation.Device);
        }

        public int[] Write(string pc, string opc, string[] tags, object[] values,
            Common.DataLocation location)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            Contract.Requires<ArgumentNullException>(values != null);
            #endregion

            // Fills in DefaultTimeout when called.
            return Write(pc, opc, tags, values, location, DefaultTimeout);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public int[] Write(string pc, string opc, string[] tags, object[] values,
           Common.DataLocation location, int secondsTimeout)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            Contract.Requires<ArgumentNullException>(values != null);
            #endregion

            // Enforce synchronous execution
            this.easyDAClient1.InstanceParameters.Mode.DesiredMethod = DAReadWriteMethod.Synchronous;

            // Set timeout
            this.easyDAClient1.InstanceParameters.Timeouts.WriteItem = checked(secondsTimeout * DefaultDefaultScanRate);

            // Convert parameters to the "single" version
            int length = tags.GetLength(0);
            // Each item carries its own computer and server, but all of them get the same pc and
            // opc here.
            DAItemValueArguments[] arguments = new DAItemValueArguments[length];
            int index = 0;
            // Values are paired with tags by position, starting from the values array's lower
            // bound. The values array needs at least as many elements as tags, or the indexing
            // below throws IndexOutOfRangeException.
            int valueIndex = values.GetLowerBound(0);
            foreach (string tag in tags)
            {
                arguments[index++] = new DAItemValueArguments(pc, opc, tag, values[valueIndex++]);
            }
            OperationResult[] results = easyDAClient1.WriteMultipleItemValues(arguments);

            // Convert the results array
            int[] results2 = new int[length];
            index = 0;
            // Turns each operation result into an int code: 0 when there is no exception, the
            // ErrorCode of an ExternalException (for example, a COM HRESULT), and -1 for any other
            // exception. The codes follow the order of the returned results.
            foreach (OperationResult result in results)
            {
                int errorCode = 0;
                if (result.Exception != null)
                {
                    errorCode = -1;
                    ExternalException exception = result.Exception as ExternalException;
                    if (exception != null)
                    {
                        errorCode = exception.ErrorCode;
                    }
                }
                results2[index++] = errorCode;
            }
            return results2;
        }

        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, int secondsTimeout, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Wraps one item and its value so the callback gets a one-element array.
            WriteAsync(pc, opc, new string[] { itemId }, new object[] { value }, callbackMethod, location, secondsTimeout, tag);
        }

        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Uses DefaultTimeout as it is when the call is made.
            WriteAsync(pc, opc, itemId, value, callbackMethod, location, DefaultTimeout, tag);
        }

        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod,
            object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            #endregion

            // Asynchronous writes also default to the device.
            WriteAsync(pc, opc, itemId, value, callbackMethod, Common.DataLocation.Device, tag);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void WriteAsync(string pc, string opc, string[] tags, object[] value, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, int secondsTimeout, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(value != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Enforce asynchronous execution
            this.easyDAClient1.InstanceParameters.Mode.DesiredMethod = DAReadWriteMethod.Asynchronous;

            // Set timeout
            this.easyDAClient1.InstanceParameters.Timeouts.WriteItem = checked(secondsTimeout * DefaultDefaultScanRate);

            // Convert parameters to the "single" version
            int length = tags.GetLength(0);
            DAItemValueArguments[] arguments = new DAItemValueArguments[length];
            int index = 0;
            // As in Write, values are matched to tags by position from the array's lower bound. A
            // shorter values array throws IndexOutOfRangeException.
            int valueIndex = value.GetLowerBound(0);
            foreach (string itemId in tags)
            {
                arguments[index++] = new DAItemValueArguments(pc, opc, itemId, value[valueIndex++]);
            }
            OperationResult[] results = easyDAClient1.WriteMultipleItemValues(arguments);

            // Convert the results array
            TagVTQ[] results2 = new TagVTQ[length];
            // Unlike Write, the results are TagVTQ objects built from the item ID and the
            // operation's exception, which is null on success. They go to the callback with null
            // and the caller's tag, on the calling thread before WriteAsync returns.
            index = 0;
            foreach (string itemId in tags)
            {
                OperationResult result = results[index];
                results2[index] = new TagVTQ(itemId, result.Exception);
                index += 1;
            }

            // Invoke the callback method
            callbackMethod(results2, null, tag);
        }

        public void WriteAsync(string pc, string opc, string[] tags, object[] value, Common.AsyncComplete callbackMethod,
            Common.DataLocation location, object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(value != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Fills in DefaultTimeout when called.
            WriteAsync(pc, opc, tags, value, callbackMethod, location, DefaultTimeout, tag);
        }

        public void WriteAsync(string pc, string opc, string[] tags, object[] values, Common.AsyncComplete callbackMethod,
            object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(callbackMethod != null);
            Contract.Requires<ArgumentNullException>(values != null);
            Contract.Requires<ArgumentNullException>(tags != null);
            Contract.Requires(tags == null || Contract.ForAll(tags, s => s != null));
            #endregion

            // Defaults the location to the device before falling through to the timeout overload.
            WriteAsync(pc, opc, tags, values, callbackMethod, Common.DataLocation.Device, tag);
        }

        /// <summary>
        /// Gets or sets the synchronization context that will be used in calling the subscription event handler.
        /// </summary>
        /// <value>
        /// The synchronization context. The default is <strong>null</strong>.
        /// </value>
        [System.ComponentModel.DefaultValue(null), Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public SynchronizationContext SynchronizationContext { get; set; }

        #region Defaults
        /// <summary>
        /// Gets or sets the default computer where the OPC Server resides.
        /// Use empty string for the local computer.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultDefaultComputer)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [System.ComponentModel.Description("The computer where the OPC Server resides.")]
        [NotNull]
        public string DefaultComputer
        {
            // Never null once Construct has run, because the setter's contract rejects null.
            get { return _defaultComputer; }
            set
            {
                // Construct also sets this property through this setter, so the contract covers
                // the initial value too.
                Contract.Requires(value != null);
                _defaultComputer = value;
            }
        }

        /// <summary>
        /// Gets or sets the default deadband (percentual) value. The deadband value is used for
        /// a item group to which any added items will be assigned (if this feature is supported
        /// by the server).
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultDefaultDeadband)]
        [System.ComponentModel.Description("The requested Deadband that the subscription should be applied with.")]
        public float DefaultDeadband { get; set; }

        /// <summary>
        /// Gets or sets the default scan-rate to use when none is specified.
        /// Valid ranges are from 100 to 60000 (times in milliseconds).
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultDefaultScanRate)]
        [System.ComponentModel.Description("The default scan-rate to use when none is specified. " +
            "Valid ranges are from 100 to 60000 (times in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, " +
            "BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int DefaultScanRate { get; set; }

        /// <summary>
        /// Gets or sets the name or classid of the default OPC Server to connect to.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultDefaultServer)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_classid")]
        [System.ComponentModel.Description("The name or classid of the OPC Server to connect to.")]
        [NotNull]
        public string DefaultServer
        {
            // Never null once Construct has run, because the setter's contract rejects null.
            get { return _defaultServer; }
            set
            {
                // Both defaults go through this check, including the one set in Construct.
                Contract.Requires(value != null);
                _defaultServer = value;
            }
        }

        /// <summary>
        /// Gets or sets the Default Timeout setting.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultDefaultTimeout)]
        [System.ComponentModel.Description("The Default Timeout setting.")]
        public int DefaultTimeout { get; set; }
        #endregion

        /// <summary>
        /// Subscribes to an item.
        /// </summary>
        /// <param name="pc">The computer where the OPC Server resides.</param>
        /// <param name="opc">The name or classid of the OPC Server to connect to.</param>
        /// <param name="itemId">ID of the OPC item.</param>
        /// <param name="tag">User-defined argument.</param>
        public void Subscribe([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId,
            [CanBeNull] object tag)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(pc != null);
            Contract.Requires<ArgumentNullException>(opc != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            #endregion

            ((ISwtbOPCDABasic)this).Subscribe(pc, opc, itemId, DefaultScanRate, tag);
        }

        /// <summary>
        /// Subscribes to multiple items.
        /// </summary>
        /// <param name="itemIds">List of OPC item IDs.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void Subscribe([NotNull] params string[] itemIds)
        {
            #region Requires
            Contract.Requires<ArgumentNullException>(itemIds != null);
            Contract.Requires<ArgumentException>(itemIds == null || Contract.ForAll(itemIds, s => s != null));
            #endregion

            // Each item is subscribed on DefaultComputer and DefaultServer at DefaultScanRate and
            // DefaultDeadband, with a null tag. Because of that, a repeated item ID overwrites the
            // earlier handle in the dictionary. An empty array subscribes nothing.
            foreach (string itemId in itemIds)
            {
                ((ISwtbOPCDABasic)this).Subscribe(DefaultComputer, DefaultServer, itemId, DefaultScanRate, null);
            }
        }

        /// <summary>
        /// Cleans the instance up when disposing it.
        /// </summary>
        /// <param name="disposing">If set to <b>true</b>, causes &quot;managed&quot; objects to be
        /// disposed as well.</param>
        protected override void Dispose(bool disposing)
        {
            // All subscriptions are dropped before the container is disposed, so no change
            // notification reaches this component during or after disposal. This runs only when
            // disposing is true.
            if (disposing)
                easyDAClient1.UnsubscribeAllItems();

            // components owns easyDAClient1, so disposing it also disposes the client. It runs
            // after UnsubscribeAllItems above, so that call still reaches a live client.
            if (disposing && ((this.components != null)))
            {
                this.components.Dispose();
            }
            // Lets Component finish disposal, which includes removing this instance from any
            // container it was added to.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Additional initialization that occurs in the constructors.
        /// </summary>
        private void Construct()
        {
            // Must come first, because it creates easyDAClient1, and the later calls and every
            // public method depend on it.
            InitializeComponent();
            // Captures the creating thread's context, which is null when that thread has none.
            // Subscribe hands this context to the client before each new item.
            this.SynchronizationContext = SynchronizationContext.Current;
            // Goes through the property setters so the non-null contracts also apply to the
            // initial values.
            DefaultComputer = DefaultDefaultComputer;
            DefaultDeadband = DefaultDefaultDeadband;
            DefaultScanRate = DefaultDefaultScanRate;
            DefaultServer = DefaultDefaultServer;
            // In seconds. The core methods turn it into milliseconds by multiplying by 1000.
            DefaultTimeout = DefaultDefaultTimeout;
        }

        /// <summary>
        /// Hooks ItemChanged right after the client is created, so no subscription can exist before
        /// the handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.easyDAClient1 = new EasyDAClient(this.components);
            this.easyDAClient1.ItemChanged += new EasyDAItemChangedEventHandler(this.easyDAClient1_ItemChanged);
        }

        /// <summary>
        /// Receives asynchronous notification of data change for an item in a subscription.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event information.</param>
        private void easyDAClient1_ItemChanged([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs e)
        {
            // Reads the field once into a local, so a callback cleared between the null check and
            // the call cannot cause a null invocation.
            Common.NewDataEvent callback = _subscriptionCallback;
            if (callback == null)
                return;

            // Each notification carries exactly one item, so the callback always gets a
            // one-element array.
            TagVTQ[] vtqs = new TagVTQ[1];
            // A null item ID becomes an empty string. On success the group's percent deadband goes
            // into the last TagVTQ argument, and on failure only the exception is kept.
            vtqs[0] = e.Exception == null
                ? new TagVTQ(e.Arguments.ItemDescriptor.ItemId ?? "",
                    (int)e.Vtq.Quality, e.Vtq.Timestamp,
                    e.Vtq.Value, e.Arguments.GroupParameters.PercentDeadband)
                : new TagVTQ(e.Arguments.ItemDescriptor.ItemId ?? "",
                    e.Exception);
            // The second argument is e.Arguments.State from the client's event.
            callback(vtqs, e.Arguments.State);
        }
    }
}
