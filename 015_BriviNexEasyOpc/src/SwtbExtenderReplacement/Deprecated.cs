namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Simple client for OPC Data Access servers
    /// </summary>
    /// <remarks>
    /// <para>
    /// The pc, opc, itemId and location parameters identify the computer, the OPC server, the OPC item and the
    ///   browse location. An empty pc denotes the local machine.
    /// </para>
    /// </remarks>
    [System.Obsolete("This class is only made available to assist in migrating older code.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public interface ISwtbOPCDABasic
    {
        /// <summary>
        /// The lowest-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="secondsTimeout">The number of seconds until the operation is aborted with an error (if the time is exceeded).</param>
        /// <param name="tag">User-defined variable to pass an extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Low-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Higher-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Lower-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="timeoutSeconds">The number of seconds until the operation is aborted with an error (if the time is exceeded).</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int timeoutSeconds, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Lower-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Higher-level form of asynchronous input (read) method.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="tag">User-defined variable to pass an extra context to the callback method.</param>
        void ReadAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Synchronous Read on a single tag.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="secondsTimeout">The maximum number of seconds to wait for the read operation.</param>
        /// <returns>
        /// The <see cref="ITagVTQ"/> containing the value of the specified tag.
        /// </returns>
        [JetBrains.Annotations.NotNull]
        ITagVTQ Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Read from a single tag.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        [JetBrains.Annotations.NotNull]
        ITagVTQ Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, Common.DataLocation location);

        /// <summary>
        /// Read from a single tag.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        [JetBrains.Annotations.NotNull]
        ITagVTQ Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId);

        /// <summary>
        /// Read from multiple tags.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <param name="secondsTimeout">The maximum number of seconds to wait for the read operation.</param>
        /// <returns>
        /// <see cref="ITagVTQ"/> containing the value of requested tag or tags.
        /// </returns>
        [JetBrains.Annotations.NotNull]
        ITagVTQ[] Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Read from multiple tags.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <param name="location">Specifies where the input data should be taken from.</param>
        /// <returns>
        /// <see cref="ITagVTQ"/> containing the value of requested tag or tags.
        /// </returns>
        [JetBrains.Annotations.NotNull]
        ITagVTQ[] Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, Common.DataLocation location);

        /// <summary>
        /// Read from multiple tags.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to read from.</param>
        /// <returns>
        /// <see cref="ITagVTQ"/> containing the value of requested tag or tags.
        /// </returns>
        [JetBrains.Annotations.NotNull]
        ITagVTQ[] Read([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags);

        /// <summary>
        /// Subscribe to a single tag.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="scanRate">Request for the server to update with a new value if data has changed in milliseconds.
        ///This is not a guarantee, but will instruct the server to use this value when attempting to satisfy the request.</param>
        /// <param name="deadband">Percentage change in data required before subsequent update.</param>
        /// <param name="tag">User-defined variable to pass an extra context to the callback method.</param>
        void Subscribe([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, int scanRate, float deadband, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Subscribe to a single tag with no deadband.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="scanRate">Request for the server to update with a new value if data has changed in milliseconds.</param>
        /// <param name="tag">User-defined variable to pass an extra context to the callback method.</param>
        void Subscribe([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, int scanRate, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Cancel subscription to a tag.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to read from.</param>
        /// <param name="tag">Must match value used for Tag in Subscribe call.</param>
        void Unsubscribe([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Sets the callback for subscription notifications.
        /// </summary>
        /// <param name="callback">The callback to set for subscriptions.</param>
        void SetSubscriptionCallback([JetBrains.Annotations.CanBeNull] Common.NewDataEvent callback);

        /// <summary>
        /// Synchronous write to an OPC item
        /// </summary>
        /// <returns>HRESULT indicating success or failure</returns>
        int Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Synchronous write to an OPC item
        /// </summary>
        /// <returns>HRESULT indicating success or failure</returns>
        int Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value, Common.DataLocation location);

        /// <summary>
        /// Synchronous write to an OPC item
        /// </summary>
        /// <returns>HRESULT indicating success or failure</returns>
        int Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value);

        /// <summary>
        /// Synchronous write to an OPC items
        /// </summary>
        /// <returns>HRESULT indicating success or failure of each item</returns>
        [JetBrains.Annotations.NotNull]
        int[] Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] values, Common.DataLocation location, int secondsTimeout);

        /// <summary>
        /// Synchronous write to an OPC items
        /// </summary>
        /// <returns>HRESULT indicating success or failure of each item</returns>
        [JetBrains.Annotations.NotNull]
        int[] Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] values, Common.DataLocation location);

        /// <summary>
        /// Synchronous write to an OPC items
        /// </summary>
        /// <returns>HRESULT indicating success or failure of each item</returns>
        [JetBrains.Annotations.NotNull]
        int[] Write([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] values);

        /// <summary>
        /// Asynchronous pure write to an OPC item.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to write to.</param>
        /// <param name="value">The value to be written to the addressed OPC item.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the data should be written to.</param>
        /// <param name="secondsTimeout">The number of seconds until the operation is aborted with an error (if the time is exceeded).</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Asynchronous pure write to an OPC item.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to write to.</param>
        /// <param name="value">The value to be written to the addressed OPC item.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the data should be written to.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Asynchronous pure write to an OPC item.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="itemId">The item identifier to write to.</param>
        /// <param name="value">The value to be written to the addressed OPC item.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string itemId, [JetBrains.Annotations.CanBeNull] object value, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Asynchronous pure write to OPC items.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to write to.</param>
        /// <param name="value">The value(s) to be written to the addressed OPC items.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the data should be written to.</param>
        /// <param name="secondsTimeout">The number of seconds until the operation is aborted with an error (if the time is exceeded).</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] value, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Asynchronous pure write to OPC items.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to write to.</param>
        /// <param name="value">The value(s) to be written to the addressed OPC items.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="location">Specifies where the data should be written to.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] value, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, Common.DataLocation location, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Asynchronous pure write to OPC items.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="tags">The item identifier(s) to write to.</param>
        /// <param name="values">The value(s) to be written to the addressed OPC items.</param>
        /// <param name="callbackMethod">Delegate to a callback method containing the result of the asynchronous operation.</param>
        /// <param name="tag">User-defined variable to pass extra context to the callback method.</param>
        void WriteAsync([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string[] tags, [JetBrains.Annotations.NotNull] object[] values, [JetBrains.Annotations.NotNull] Common.AsyncComplete callbackMethod, [JetBrains.Annotations.CanBeNull] object tag);

        /// <summary>
        /// Scan the network for OPC computers.
        /// </summary>
        /// <param name="networkToSearch">The network to search.</param>
        /// <returns>OPC computers available on the network.</returns>
        [JetBrains.Annotations.NotNull]
        string[] BrowseComputers([JetBrains.Annotations.NotNull] string networkToSearch);

        /// <summary>
        /// Browse for a list of available OPC servers on the local PC.
        /// </summary>
        /// <returns>List of available OPC servers.</returns>
        /// <remarks>
        /// For an OPC DA server to be available for connection by the client it is normally required that the
        ///   server executable is "registered". This is typically done by running the server once (which auto-registers
        ///   itself) or explicitly invoking it with "/regserver" command line parameter.
        /// </remarks>
        [JetBrains.Annotations.NotNull]
        string[] BrowseServers();

        /// <summary>
        /// Browse for a list of available OPC servers on the specified PC.
        /// </summary>
        /// <param name="computerName">The computer on which to browse for servers.</param>
        /// <returns>List of available OPC servers as strings.</returns>
        [JetBrains.Annotations.NotNull]
        string[] BrowseServers([JetBrains.Annotations.NotNull] string computerName);

        /// <summary>
        /// Browse OPC server for available OPC items.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="names">List of item names.</param>
        /// <param name="itemIds">List of item identifiers.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseItems([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] out string[] itemIds, [JetBrains.Annotations.NotNull] out string[] names);

        /// <summary>
        /// Browse OPC server for available OPC items at the specified location.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="location">Where to browse.</param>
        /// <param name="names">List of item names.</param>
        /// <param name="itemIds">List of item identifiers.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseItems([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string location, [JetBrains.Annotations.NotNull] out string[] itemIds, [JetBrains.Annotations.NotNull] out string[] names);

        /// <summary>
        /// Browse OPC server for available branches at the root (top-level) location.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="names">List of branches.</param>
        /// <param name="itemIds">List of fully qualified handles of branches for use in consecutive OPC browse calls.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseBranches([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] out string[] itemIds, [JetBrains.Annotations.NotNull] out string[] names);

        /// <summary>
        /// Browse OPC server for available branches at a specific location.
        /// </summary>
        /// <param name="pc">Specifies the name of the computer - see "Remarks" for details.</param>
        /// <param name="opc">Specifies the name of the requested OPC Server.</param>
        /// <param name="location">The location within the OPC tag hierarchy to browse branches at.</param>
        /// <param name="names">List of branches.</param>
        /// <param name="itemIds">List of fully qualified handles of branches for use in consecutive OPC browse calls.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        void BrowseBranches([JetBrains.Annotations.NotNull] string pc, [JetBrains.Annotations.NotNull] string opc, [JetBrains.Annotations.NotNull] string location, [JetBrains.Annotations.NotNull] out string[] itemIds, [JetBrains.Annotations.NotNull] out string[] names);
    }

    /// <summary>
    /// Rich time-stamped value of an OPC item.
    /// </summary>
    [System.Obsolete("This class is only made available to assist in migrating older code.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    public interface ITagVTQ
    {
        /// <summary>
        /// Deadband value of item.
        /// </summary>
        float Deadband { get; set; }

        /// <summary>
        /// OPC error value of item (mostly for output).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords")]
        [JetBrains.Annotations.CanBeNull]
        System.Exception Error { get; set; }

        /// <summary>
        /// OPC itemID value.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [JetBrains.Annotations.NotNull]
        string ItemID { get; set; }

        /// <summary>
        /// OPC Quality value of item (mostly for output).
        /// </summary>
        int Quality { get; set; }

        /// <summary>
        /// OPC response group update period for item in ms (mostly for output).
        /// </summary>
        int ScanRate { get; set; }

        /// <summary>
        /// Timestamp for item - when the value was captured from the system or device.
        /// </summary>
        System.DateTime Timestamp { get; set; }

        /// <summary>
        /// Value of OPC item - most often the value read or written.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        object Value { get; set; }
    }
}
