using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
// === Class DAWriteItemValueObserver =================================================================

/// <summary>
/// A class providing observer which performs write of an OPC-DA item value.
/// </summary>
/// <remarks>
/// <para>
/// Upon <see cref="OnNext"/>, the observer will perform a write.
/// Note that each such write requires accessing OPC-DA server. If used too
/// frequently, this may overload the server or exceed the access rights for
/// the currently logged-on user.
/// Therefore, use observables with small to moderate frequency content in
/// conjuction with this observer.
/// </para>
/// </remarks>
///
/// <threadsafety static="true" instance="true" />
public class DAWriteItemValueObserver<TValue> : DAReactive, IObserver<TValue>
{
    // === "Structors" ================================================================

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="clientSelector">Client selector for obtaining OPC-DA client(s).</param>
    /// <param name="itemArguments">OPC-DA item arguments.</param>
    public DAWriteItemValueObserver([NotNull] EasyDAClientSelector clientSelector, [NotNull] DAItemArguments itemArguments)
            : base(clientSelector)
    {
        Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
        Contract.Requires<ArgumentNullException>(itemArguments != null, "itemArguments");
        // This is a per-instance lock object that guards the lazy obtaining and the returning of
        // _client.
        _serialize = new object();
        ItemArguments = itemArguments;
    }

    /// <summary>
    /// Destructor.
    /// </summary>
    ~DAWriteItemValueObserver()
    {
        // When OnCompleted never ran, the finalizer is the only place the held client is returned.
        if (_client != null)
        {
            ReturnClient(_client);
        }
    }

    // === Property ItemArguments ================================================================

    /// <summary>
    /// OPC-DA item arguments.
    /// </summary>
    [NotNull]
    public DAItemArguments ItemArguments { get; private set; }

    // === Method OnNext ================================================================

    /// <summary>
    /// Consumes an OPC-DA item value by performing an OPC-DA write operation.
    /// </summary>
    /// <param name="value">OPC-DA value.</param>
    public void OnNext([CanBeNull] TValue value)
    {
        // The lock ensures that concurrent first calls to OnNext obtain only one client between
        // them.
        lock (_serialize)
        {
            if (_client == null)
            {
                // The client is obtained lazily, so constructing the observer does no licence
                // check and no server access; a licence failure surfaces as an exception from the
                // first OnNext.
                _client = ObtainClient();
            }
        }

        // Each value causes one server write, and the value is passed through unchanged, including
        // null.
        _client.WriteItemValue(ItemArguments.ServerDescriptor, ItemArguments.ItemDescriptor, value);
    }

    // === Method OnError ================================================================

    /// <summary>
    /// Notes that the observer encountered an error condition.
    /// </summary>
    /// <param name="error">The exception encountered.</param>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void OnError(Exception error)
    {
        // Apart from the contract, the error is ignored, and the client stays held until
        // OnCompleted or finalization.
        Contract.Requires(error != null);
    }

    // === Method OnCompleted ================================================================

    /// <summary>
    /// Releases an OPC-DA client.
    /// </summary>
    public void OnCompleted()
    {
        lock (_serialize)
        {
            if (_client != null)
            {
                ReturnClient(_client);
                // The field is cleared so that a later OnNext obtains a fresh client rather than
                // using the one just returned.
                _client = null;
            }
        }
    }

    // === Private Fields ================================================================

    /// <summary>
    /// OPC-DA client object.
    /// </summary>
    [CanBeNull]
    private EasyDAClient _client;

    /// <summary>
    /// Serialization object lock.
    /// </summary>
    [NotNull]
    private readonly object _serialize;
} 

}
