using System.Linq;

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
	/// <summary>
	/// A COM OPC DA client which implements the <strong>BriviNex.EasyOpc</strong> layer, using <strong>OPC .NET API</strong>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Objects of this class should be always disposed using the <strong>Dispose</strong> method
	/// so that they can release the OPC server cleanly.
	/// </para>
	/// </remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
	[System.ComponentModel.ToolboxItem(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
		MessageId = "Api")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class NetApiEasyDAClient : System.ComponentModel.Component,
		BriviNex.EasyOpc.DataAccess.IEasyDAClient, BriviNex.EasyOpc.DataAccess.IEasyDAClientSettings
	{
		#region Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public NetApiEasyDAClient()
		{
			// Instances start from the default instance parameters and a new set of adaptable
			// parameters of their own.
			InstanceParameters = BriviNex.EasyOpc.DataAccess.Engine.EasyDAInstanceParameters.Default;
			IsolatedParameters = new BriviNex.EasyOpc.DataAccess.Engine.EasyDAAdaptableParameters();

			// Field initializers run before the constructor body, so _subscriptionHandleManager
			// already exists when it is handed to the inner client. The inner client and this
			// class therefore share one handle manager.
			_netApiEasyToOpc = new NetApiEasyToOpcNetApi(this, _subscriptionHandleManager);
			// Matching unsubscription happens in Dispose. Keep the two in step if the handler
			// changes.
			_netApiEasyToOpc.ItemChanged += OnItemChanged;
		}

		/// <summary>
		/// The static constructor assigns both shared parameter objects before any instance exists,
		/// which satisfies the static invariant below.
		/// </summary>
		static NetApiEasyDAClient()
		{
			AdaptableParameters = BriviNex.EasyOpc.DataAccess.Engine.EasyDAAdaptableParameters.Default;
			SharedParameters = BriviNex.EasyOpc.DataAccess.Engine.EasyDASharedParameters.Default;
		}

		#endregion

		#region Shared parameters

		/// <summary>
		/// Adaptable parameters for non-isolated client objects.
		/// </summary>
		/// <value>
		/// Adaptable parameters for non-isolated client objects.
		/// </value>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.ComponentModel.Description("Adaptable parameters for non-isolated client objects.")]
		[JetBrains.Annotations.NotNull]
		public static BriviNex.EasyOpc.DataAccess.Engine.EasyDAAdaptableParameters AdaptableParameters { get; set; }

		/// <summary>
		/// Parameters that are always shared by all instances of the component.
		/// </summary>
		/// <value>
		/// Parameters that are always shared by all instances of the component.
		/// </value>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.ComponentModel.Description("Parameters that are always shared by all instances of the component.")]
		[JetBrains.Annotations.NotNull]
		public static BriviNex.EasyOpc.DataAccess.Engine.EasyDASharedParameters SharedParameters { get; set; }

		[System.Diagnostics.Contracts.ContractInvariantMethod]
		[JetBrains.Annotations.UsedImplicitly]
		private static void ClassInvariant()
		{
			// Both shared properties have public setters, so assigning null breaks this invariant.
			System.Diagnostics.Contracts.Contract.Invariant(AdaptableParameters != null, nameof(AdaptableParameters) + " != null");
			System.Diagnostics.Contracts.Contract.Invariant(SharedParameters != null, nameof(SharedParameters) + " != null");
		}

		#endregion

	    #region Public and internal properties

		/// <summary>
		///  GUID for identifying this instance in the Handle Manager.
		/// Only meaningful for isolated instances.
		/// </summary>
		public System.Guid IsolatedGuid => Isolated ? _instanceGuid : System.Guid.Empty;

		/// <summary>
		/// Offset for the client-allocated handle range.
		/// </summary>
		private const int HandleOffset = unchecked((int) 0x80C00C00);

		/// <summary>
		///  Handle ranges used by this component.
		/// </summary>
		public System.Collections.Generic.IEnumerable<BriviNex.BaseLib.Range<int>> HandleRanges
		{
			get
			{
				// The range runs from 0x80C00C00 to 0x90C00BFF inclusive, which is 0x10000000
				// handles. Both ends have the high bit set, so as int both are negative; unchecked
				// allows the cast. The lower end must stay equal to HandleOffset, which also seeds
				// the handle manager.
				return new[]
				{
					BriviNex.BaseLib.Range.Create(
						HandleOffset,
						unchecked((int) 0x90C00BFF)), // OPCnETapi
				};
			}
		}

		/// <summary>
		/// The OPC technologies supported by this component.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public OpcTechnologies SupportedTechnologies => OpcTechnologies.OpcCom | OpcTechnologies.OpcXmlDa;

		#endregion

		#region Browsing

		/// <summary>
		/// Returns a collection of OPC servers available at the specified location.
		/// </summary>
		/// <param name="location">
		/// The machine name, or an empty string to specify the local machine.
		/// </param>
		/// <param name="technologies">
		/// The OPC technologies to use.
		/// </param>
		/// <returns>
		/// The collection of OPC server descriptors.
		/// </returns>
		public ServerElementCollection BrowseServers(
			string location, OpcTechnologies technologies)
		{
			// Collect errors
			System.Collections.Generic.List<System.Exception> exceptionList = new System.Collections.Generic.List<System.Exception>();
			// COM discovery reports NotImplementedException while XML DA reports
			// NotSupportedException. IsCodingError treats neither as a coding error, so both end
			// up wrapped.
			if (technologies.HasFlag(OpcTechnologies.OpcCom))
				exceptionList.Add(new System.NotImplementedException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
					Resource1.NetApiEasyDAClient_BrowseServers_OPCCOMNotImplemented_TextFormat, location)));
			if (technologies.HasFlag(OpcTechnologies.OpcXmlDa))
				exceptionList.Add(new System.NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
					Resource1.NetApiEasyDAClient_BrowseServers_OPCXMLDANotSupported_TextFormat, location)));

			// With both technology flags set, both errors are combined. Because isOtherMethod is
			// true, any error that is not a coding error is thrown wrapped in an OpcException, so
			// this method never returns normally when a flag is set.
			CheckException(BriviNex.BaseLib.Utilities.ExceptionUtilities.SingleOrAggregate(exceptionList), true);

			// Reached only when CheckException returns, that is when no error was collected.
			return ServerElementCollection.Empty;
		}

		/// <summary>
		/// Returns a collection of OPC nodes for the specified parent node.
		/// </summary>
		/// <param name="serverDescriptor">
		/// The OPC DA server.
		/// </param>
		/// <param name="parentNodeDescriptor">
		/// The parent node. Specify <c>null</c> to browse the root address space.
		/// </param>
		/// <param name="browseParameters">
		/// Additional parameters that control the browsing.
		/// </param>
		/// <returns>
		/// The collection of OPC DA nodes.
		/// </returns>
		public BriviNex.EasyOpc.DataAccess.AddressSpace.DANodeElementCollection BrowseNodes(ServerDescriptor serverDescriptor,
			BriviNex.EasyOpc.DataAccess.DANodeDescriptor parentNodeDescriptor,
			BriviNex.EasyOpc.DataAccess.DABrowseParameters browseParameters)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			return _netApiEasyToOpc.BrowseNodes(serverDescriptor, parentNodeDescriptor, browseParameters);
		}

		/// <summary>
		/// Returns an array of strings containing the access paths that can be used to access the item specified
		/// by a node descriptor.
		/// </summary>
		/// <param name="serverDescriptor">
		/// The descriptor of the OPC DA server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The descriptor of the node to browse access paths for.
		/// </param>
		/// <returns>
		/// Array of access paths that can be used to access the item.
		/// </returns>
		public string[] BrowseAccessPaths(
			ServerDescriptor serverDescriptor, BriviNex.EasyOpc.DataAccess.DANodeDescriptor nodeDescriptor)
		{
			// Check server descriptor
			CheckException(CheckServerDescriptor(serverDescriptor), true);

			// After the server descriptor passes the check, the result is always an empty array,
			// whatever the node descriptor.
			return new string[0];
		}

		/// <summary>
		/// Returns a collection of OPC properties for the specified node.
		/// </summary>
		/// <param name="serverDescriptor">
		/// The OPC DA server.
		/// </param>
		/// <param name="nodeDescriptor">
		/// The OPC node to get properties for.
		/// Specify <c>null</c> to retrieve standard properties without a specific node.
		/// </param>
		/// <returns>
		/// The collection of OPC DA node properties.
		/// </returns>
		public BriviNex.EasyOpc.DataAccess.AddressSpace.DAPropertyElementCollection BrowseProperties(
			ServerDescriptor serverDescriptor, BriviNex.EasyOpc.DataAccess.DANodeDescriptor nodeDescriptor)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			return _netApiEasyToOpc.BrowseProperties(serverDescriptor, nodeDescriptor);
		}


		#endregion

		#region Unsubscribing

		/// <summary>
		/// Unsubscribes from an multiple existing OPC DA Items.
		/// </summary>
		/// <param name="handlesToUnsubscribe">
		/// The <see cref="P:BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs.ClientHandle"/>
		/// of the items to unsubscribe from.
		/// </param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Client object is disposed.
		/// </exception>
		public void UnsubscribeMultipleItems(System.Collections.Generic.IEnumerable<int> handlesToUnsubscribe)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Check arguments
			// Get known handles array
			System.Collections.Generic.Dictionary<int, NetApiSubscription> handles =
				_subscriptionHandleManager.GetAssignedHandlesSnapshot();
			// Check known handles array
			int index = 0;
			// The input is copied to an array once, so a lazy sequence is enumerated only a single
			// time for both the validation pass and the grouping pass.
			int[] handlesToUnsubscribeArray = handlesToUnsubscribe.ToArray();
			// Every handle is validated before any unsubscribe is issued. One unknown handle
			// throws ArgumentException and leaves all the other subscriptions in place. The
			// message carries the handle and its zero-based position in the input.
			foreach (int handleToUnsubscribe in handlesToUnsubscribeArray)
			{
				// The same snapshot is used for the check and for the grouping below, so a handle
				// that passed the check is always found by the grouping lambda.
				if (!handles.ContainsKey(handleToUnsubscribe))
				{
					throw new System.ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						Resource1.NetApiEasyDAClient_UnsubscribeMultipleItems_UnknownHandle_TextFormat,
						handleToUnsubscribe, index));
				}
				index++;
			}

			// Pair each handle with a subscription
			// Query subscription for every handle
			BriviNex.BaseLib.FullyParallel.GroupForEach(
				handlesToUnsubscribeArray,
				handleToUnsubscribe => handles[handleToUnsubscribe],
				(subscription, subscriptionHandles) =>
					_netApiEasyToOpc.UnsubscribeMultipleItems(subscriptionHandles.ToArray(), subscription));
		}

		/// <summary>
		/// Unsubscribes from all subscribed OPC DA Items.
		/// </summary>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Client object is disposed.
		/// </exception>
		public void UnsubscribeAllItems()
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Querying subscriptionIDs
			System.Guid[] subscriptionIDs = _netApiEasyToOpc.BeforeUnsubscribeAll();
			// Issue Cancel requests
			BriviNex.BaseLib.FullyParallel.ForEach(subscriptionIDs, subscriptionId => _netApiEasyToOpc.UnsubscribeAllItems(subscriptionId));
		}

		#endregion

		#region Event handling

		/// <summary>
		///  An item changed from subscription or reading.
		/// </summary>
		[field: System.NonSerialized]  // Must be
		public event BriviNex.EasyOpc.DataAccess.EasyDAItemChangedEventHandler ItemChanged;

		/// <summary>
		/// Returns <c>true</c> if a handle returned by <strong>SubscribeItem</strong> or <strong>SubscribeMultipleItems</strong>
		/// was known (at the time of the invocation of this method, and considering this client instance only).
		/// </summary>
		/// <param name="handle"> The handle returned by <strong>SubscribeItem</strong>
		/// or <strong>SubscribeMultipleItems</strong>.</param>
		/// <returns> <c>true</c> if the handle was known.</returns>
		public bool IsKnownItemSubscriptionHandle(int handle)
		{
			// The answer reflects only handles held by this instance's manager at the moment of
			// the call.
			return _subscriptionHandleManager.IsKnownItemSubscriptionHandle(handle);
		}

		#region Reading

		/// <summary>
		/// Multiple read of the OPC item specified by the <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.DAReadItemArguments.ItemDescriptor"/> property.
		/// </summary>
		/// <param name="argumentsArray">
		/// The array of activity parameters.
		/// </param>
		/// <returns>
		/// Value and quality and timestamp retrieved from the OPC item.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public BriviNex.EasyOpc.DataAccess.OperationModel.DAVtqResult[] ReadMultipleItems(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAReadItemArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Group arguments by server descriptor, and for each group issue a single read call
			return BriviNex.BaseLib.FullyParallel.GroupSelect(
				argumentsArray,
				arguments => arguments.ServerDescriptor,
				(serverDescriptor, groupArgumentsArray) => _netApiEasyToOpc.ReadMultipleItemsFromOneServer(
					groupArgumentsArray.ToArray(), serverDescriptor)
				);
		}

		/// <summary>
		/// Multiple read of the value from the OPC item specified by the <see cref="BriviNex.EasyOpc.DataAccess.OperationModel.DAReadItemArguments.ItemDescriptor"/> property.
		/// </summary>
		/// <param name="argumentsArray">
		/// The array of activity parameters.
		/// </param>
		/// <returns>
		/// Value retrieved from the OPC item.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public BriviNex.BaseLib.OperationModel.ValueResult[] ReadMultipleItemValues(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAReadItemArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Group arguments by server descriptor, and for each group issue a single read call
			return BriviNex.BaseLib.FullyParallel.GroupSelect(
				argumentsArray,
				arguments => arguments.ServerDescriptor,
				(serverDescriptor, groupArgumentsArray) => _netApiEasyToOpc.ReadMultipleItemValuesFromOneServer(
					groupArgumentsArray.ToArray(), serverDescriptor)
				);
		}

		/// <summary>
		/// Read of a property value from the OPC server.
		/// </summary>
		/// <param name="argumentsArray">
		/// The array of activity parameters.
		/// </param>
		/// <returns>
		/// Value retrieved from the OPC item.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public BriviNex.BaseLib.OperationModel.ValueResult[] GetMultiplePropertyValues(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAPropertyArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);


			// Make sure each group has the exact same properties by NetApiMultiplePropertiesKey
			System.Collections.Generic.List<NetApiMultiplePropertiesKey> keys =
				NetApiMultiplePropertiesKey.MakeMultipleKeyList(argumentsArray);
			// Group arguments by multiple properties key, and for each group issue a single read call
			return BriviNex.BaseLib.FullyParallel.GroupSelect(
				argumentsArray,
				arguments => NetApiMultiplePropertiesKey.GetMultipleKey(arguments, keys),
				(multiplePropertiesKey, groupArgumentsArray) =>
					_netApiEasyToOpc.GetMultiplePropertyValuesFromOneServerForMultipleProperties(
						groupArgumentsArray.ToArray(), multiplePropertiesKey)
				);
		}

		#endregion

		#region Writing

		/// <summary>
		/// Multiple write of the OPC item.
		/// </summary>
		/// <param name="argumentsArray">
		/// The array of activity parameters.
		/// </param>
		/// <returns>
		/// Outcomes of the operation.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public BriviNex.BaseLib.OperationModel.OperationResult[] WriteMultipleItems(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAItemVtqArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Group arguments by server descriptor, and for each group issue a single write call
			return BriviNex.BaseLib.FullyParallel.GroupSelect(
				argumentsArray,
				arguments => arguments.ServerDescriptor,
				(serverDescriptor, groupArgumentsArray) => _netApiEasyToOpc.WriteMultipleItemsFromOneServer(
					groupArgumentsArray.ToArray(), serverDescriptor)
				);
		}

		/// <summary>
		/// Multiple write of the OPC item.
		/// </summary>
		/// <param name="argumentsArray">
		/// The array of activity parameters.
		/// </param>
		/// <returns>
		/// Outcomes of the operation.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public BriviNex.BaseLib.OperationModel.OperationResult[] WriteMultipleItemValues(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAItemValueArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Group arguments by server descriptor, and for each group issue a single write call
			return BriviNex.BaseLib.FullyParallel.GroupSelect(
				argumentsArray,
				arguments => arguments.ServerDescriptor,
				(serverDescriptor, groupArgumentsArray) => _netApiEasyToOpc.WriteMultipleItemValuesFromOneServer(
					groupArgumentsArray.ToArray(), serverDescriptor)
				);
		}

		#endregion

		/// <summary>
		/// Subscribes item values for an OPC item.
		/// 
		/// For each item to be subscribed, convert <see cref="T:BriviNex.EasyOpc.DataAccess.OperationModel.DAItemSubscriptionArguments"/> to
		/// <see cref="T:BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemSubscriptionArguments"/> and combine them with client-generated unique handles.
		/// </summary>
		/// <param name="argumentsArray">
		/// Activity parameters.
		/// </param>
		/// <returns>
		/// Outcomes of the operations. Each operation result contains client handle as well.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public BriviNex.BaseLib.OperationModel.KeyedResult<int>[] SubscribeMultipleItems(
			[JetBrains.Annotations.NotNull]
			[JetBrains.Annotations.ItemNotNull]
			BriviNex.EasyOpc.DataAccess.OperationModel.DAItemSubscriptionArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// Assign handles
			System.Collections.Generic.Dictionary<int, BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemSubscriptionArguments>
				effectiveArgumentsDictionary =
					_subscriptionHandleManager.AssignHandlesToDADataChanges(argumentsArray, this);

			// Group EasyItemSubscriptionArguments by server descriptor, and for each group issue a single subscribe call
			NetApiSubscriptionSet subscriptionSet = new NetApiSubscriptionSet();
			// One subscription set id is shared by every per-server subscribe call in this
			// request, so all items subscribed together belong to the same set.
			System.Guid activeSubscriptionsetId = subscriptionSet.ActiveSubscriptionSetId;
			// Handles were already assigned above, so each server group is sent the handles it
			// will be known by.
			BriviNex.BaseLib.FullyParallel.GroupForEach(
				effectiveArgumentsDictionary,
				arguments => arguments.Value.ServerDescriptor,
				(serverDescriptor, groupArgumentsArray) => _netApiEasyToOpc.SubscribeMultipleItemsFromOneServer(
					groupArgumentsArray.ToArray(), serverDescriptor, activeSubscriptionsetId)
			);
			// ActiveSubscriptionSet
			foreach (int handle in effectiveArgumentsDictionary.Keys)
			{
				// Handles are linked to the set only after every server group's subscribe call has
				// returned.
				_subscriptionHandleManager.SetHandleSubscriptionSet(handle, subscriptionSet);
			}

			// The keys of the handle dictionary are returned as the results, one keyed result per
			// assigned handle, in dictionary key order.
			return
				effectiveArgumentsDictionary.Keys.Select(handle => BriviNex.BaseLib.OperationModel.KeyedResult.Create(handle))
					.ToArray();
		}


		/// <summary>
		/// Change the item subscription of an already active item subscription.
		/// </summary>
		/// <param name="argumentsArray"> Activity parameters.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void ChangeMultipleItemSubscriptions(
			BriviNex.EasyOpc.DataAccess.OperationModel.DAHandleGroupArguments[] argumentsArray)
		{
			// Run-time contract checks
			if (_disposing || _disposed)
				throw new System.ObjectDisposedException(GetType().FullName);

			// A snapshot of assigned handles is taken once. An argument whose handle is not in it
			// makes the dictionary indexer throw KeyNotFoundException inside the grouping, with no
			// prior validation as in UnsubscribeMultipleItems.
			System.Collections.Generic.Dictionary<int, NetApiSubscription> handles =
				_subscriptionHandleManager.GetAssignedHandlesSnapshot();

			// Arguments are grouped by their owning subscription so that each subscription
			// receives one change call with all of its handles.
			BriviNex.BaseLib.FullyParallel.GroupForEach(
				argumentsArray,
				arguments => handles[arguments.Handle],
				(subscription, subscriptionHandles) =>
					_netApiEasyToOpc.ChangeMultipleItemSubscriptions(subscriptionHandles.ToArray(), subscription));
		}

		#endregion

		#region DAClientMode

		/// <summary>
		/// Parameters that define the OPCDA instance behavior which can be changed at run time.
		/// </summary>
		/// <value>
		/// Parameters that define the OPCDA instance behavior which can be changed at run time.
		/// </value>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		public BriviNex.EasyOpc.DataAccess.Engine.EasyDAInstanceParameters
			InstanceParameters { get; set; }

		/// <summary>
		/// Adaptable instance parameters for the client.
		/// </summary>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		public BriviNex.EasyOpc.DataAccess.Engine.EasyDAAdaptableParameters IsolatedParameters { get; set; }

		/// <summary>
		/// Whether the component resides in <em>isolated</em> state.
		/// </summary>
		/// <value>
		///  boolean indicating isolation state.
		/// </value>
		public bool Isolated { get; set; } = false;

		#endregion

		#region Disposing

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Interlocked.Exchange lets only the first caller run the release steps. Later or
			// concurrent calls skip straight to base.Dispose, so the inner client is never
			// disposed twice.
			if (System.Threading.Interlocked.Exchange(ref _disposeEntered, 1) == 0)
			{
				// _disposing is raised before anything is released. Public methods test it
				// together with _disposed, so calls that start during teardown throw
				// ObjectDisposedException and do not reach a client that is being disposed.
				_disposing = true;
				if (disposing)
				{
					// The handler is detached before the inner client is disposed, so no change
					// notification can come back into this object while the inner client shuts
					// down.
					_netApiEasyToOpc.ItemChanged -= OnItemChanged;
					_netApiEasyToOpc.Dispose();
				}
				// _disposed is set even when disposing is false. In that case the inner client is
				// left alone, but the object still counts as disposed for the run-time checks.
				_disposed = true;
			}
			// The base component is disposed on every call, including repeated ones, because it
			// sits outside the once-only guard.
			base.Dispose(disposing);
		}

		#endregion

		#region Exception checks

		/// <summary>
		/// Checks the specified exception and converts it to another exception, if necessary.
		/// </summary>
		/// <param name="exception">
		/// The exception to check.
		/// </param>
		/// <param name="isOtherMethod">
		/// When <c>true</c>, an exception that is not a coding error is thrown wrapped
		/// in an OPC exception instead of being returned.
		/// </param>
		/// <returns>
		/// <c>null</c> if there is no exception; otherwise, if <c>isOtherMethod</c> is false,
		/// returns the original exception.
		/// </returns>
		[JetBrains.Annotations.CanBeNull]
		internal static System.Exception CheckException(
			[JetBrains.Annotations.CanBeNull] System.Exception exception, bool isOtherMethod)
		{
			// A null exception means success and is passed through as null.
			if (exception == null)
				return null;
			// Coding errors are rethrown unchanged, never wrapped or returned.
			if (IsCodingError(exception))
				throw exception;
			if (isOtherMethod)
			{
				// The wrapping OpcException uses -1 as its code and keeps the original exception
				// as the inner exception.
				throw new BriviNex.EasyOpc.OperationModel.OpcException(
					string.Format(System.Globalization.CultureInfo.CurrentCulture,
						Resource1.NetApiEasyDAClient_CheckException_OPCEceptionMessage_TextFormat, exception.Message), -1,
					exception);
			}
			// Reached only when isOtherMethod is false, so the caller decides what to do with the
			// error.
			return exception;
		}

		/// <summary>
		/// Determines whether the specified exception is a coding error, thus it should not be swallowed.
		/// </summary>
		/// <param name="exception">
		/// The exception to check.
		/// </param>
		/// <returns>
		///  a flag indicating whether the exception is a coding error.
		/// </returns>
		internal static bool IsCodingError([JetBrains.Annotations.CanBeNull] System.Exception exception)
		{
			if (exception == null)
				return false;
			// A NullReferenceException always counts as a coding error.
			if (exception is System.NullReferenceException)
				return true;
			System.ArgumentException argumentException = exception as System.ArgumentException;
			if (argumentException != null)
			{
				// These three ArgumentExceptions are recognised only by comparing their message
				// text with resource strings. Changing those resource texts, or the culture they
				// resolve in, changes whether the exception is treated as an operational error.
				if (string.Equals(argumentException.Message, Resource1.NetApiEasyDAClient_CheckServerDescriptor_IsNull_Text))
					return false;
				if (string.Equals(argumentException.Message, Resource1.NetApiEasyDAClient_CheckNodeDescriptor_IsNull_Text))
					return false;
				if (string.Equals(argumentException.Message, Resource1.NetApiEasyDAClient_CheckPropertyDescriptor_IsNull_Text))
					return false;

				// Any other ArgumentException, including subclasses such as ArgumentNullException
				// with a different message, is a coding error.
				return true;
			}
			// All other exception types count as operational errors and may be wrapped or
			// returned.
			return false;
		}

		/// <summary>
		/// Checks the specified node descriptor argument against null.
		/// </summary>
		/// <param name="nodeDescriptor">
		/// The object to be checked.
		/// </param>
		/// <remarks>
		/// The purpose of this method is to allow overriding the behavior if this checking; if the argument is null,
		/// it is not necessarily a coding error.
		/// </remarks>
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		internal static System.Exception CheckNodeDescriptor(
			[JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.DANodeDescriptor nodeDescriptor)
		{
			// A null descriptor makes the contract helper throw. Otherwise the method returns
			// null, meaning no error.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

			return null;
		}

		/// <summary>
		/// Checks the specified property descriptor argument against null.
		/// </summary>
		/// <param name="propertyDescriptor">
		/// The object to be checked.
		/// </param>
		/// <remarks>
		/// The purpose of this method is to allow overriding the behavior if this checking; if the argument is null,
		/// it is not necessarily a coding error.
		/// </remarks>
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		internal static System.Exception CheckPropertyDescriptor(
			[JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.DAPropertyDescriptor propertyDescriptor)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));

			return null;
		}

		/// <summary>
		/// Determines if a method for synchronous operation is accepted.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		internal System.Exception CheckAllowedMode()
		{
			// Returns the error instead of throwing, so the caller chooses whether to pass it
			// through CheckException.
			if (!InstanceParameters.Mode.AllowSynchronousMethod)
				return new System.NotSupportedException(Resource1.NetApiEasyDAClient_CheckAllowedMode_NotSupportedAsynchronousMethod_Text);

			return null;
		}

		/// <summary>
		/// Checks the specified OPC DA server descriptor argument against null.
		/// </summary>
		/// <param name="serverDescriptor">
		/// The object to be checked.
		/// </param>
		/// <remarks>
		/// The purpose of this method is to allow overriding the behavior if this checking; if the argument is null,
		/// it is not necessarily a coding error.
		/// </remarks>
		[JetBrains.Annotations.CanBeNull]
		internal System.Exception CheckServerDescriptor([JetBrains.Annotations.NotNull] ServerDescriptor serverDescriptor)
		{
			// Only a null descriptor fails. Any non-null descriptor yields null.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));

			return null;
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Handles the item changed notifications of the underlying OPC .NET API object.
		/// </summary>
		private void OnItemChanged([JetBrains.Annotations.NotNull] object sender,
			[JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.EasyDAItemChangedEventArgs easyDAItemChangedEventArgs)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(sender, nameof(sender));
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAItemChangedEventArgs, nameof(easyDAItemChangedEventArgs));
		}

		#endregion

		#region Private fields

		/// <summary>
		/// The OPC.NET API Data Client.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		private readonly NetApiEasyToOpcNetApi _netApiEasyToOpc;

		/// <summary>
		/// The object for performing subscription handle management.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		private readonly NetApiSubscriptionHandleManager _subscriptionHandleManager =
			new NetApiSubscriptionHandleManager(HandleOffset);

		/// <summary>
		/// The volatile flag indicating whether a dispose is in progress.
		/// </summary>
		// Using volatile to avoid the need for locking
		// http://www.codeproject.com/csharp/dispose_pattern_in_csharp.asp
		private volatile bool _disposing;

		/// <summary>
		/// The volatile flag indicating whether this object has been disposed.
		/// </summary>
		private volatile bool _disposed;

		/// <summary>
		/// The variable used to enter dispose only once.
		/// </summary>
		private int _disposeEntered;

		/// <summary>
		/// The unique identifier for this client object (used inside Handle Manager as unique key).
		/// </summary>
		private readonly System.Guid _instanceGuid = System.Guid.NewGuid();

		#endregion

		#region Contracts

		[System.Diagnostics.Contracts.ContractInvariantMethod]
		[JetBrains.Annotations.UsedImplicitly]
		private void ObjectInvariant()
		{
			// Both fields are readonly and assigned during construction, so these invariants hold
			// for the whole lifetime of the object.
			System.Diagnostics.Contracts.Contract.Invariant(_netApiEasyToOpc != null,
				$"{nameof(_netApiEasyToOpc)} != null");
			System.Diagnostics.Contracts.Contract.Invariant(_subscriptionHandleManager != null,
				$"{nameof(_subscriptionHandleManager)} != null");
		}

		#endregion

	}
}
