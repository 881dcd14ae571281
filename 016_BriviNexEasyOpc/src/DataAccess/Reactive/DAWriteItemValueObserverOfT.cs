using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
/// <summary>
/// Writes value of a tag when element of a sequence is received.
/// </summary>
/// <typeparam name="TValue">
/// Type of values in the tag.
/// </typeparam>
public class DAWriteItemValueObserver<TValue> : DAReactive, IObserver<TValue>
{
    /// <overloads>
    /// Initializes a new instance.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance
    /// with the specified <see cref="EasyDAClientSelector">EasyDAClientSelector</see>
    /// and specified <see cref="ItemArguments"/>.
    /// </summary>
    /// <include file='Shared.xmldoc' path='docs/member[@name="EasyDAClient.clientSelector"]/*' />
    /// <param name="itemArguments">
    /// The <see cref="ItemArguments">ItemArguments</see>
    /// to be used as initial value of the <see cref="ItemArguments">ItemArguments</see> property.
    /// </param>
    public DAWriteItemValueObserver([NotNull] EasyDAClientSelector clientSelector, [NotNull] DAItemArguments itemArguments)
        : base(clientSelector)
    {
        ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
        ContractUtils.RequiresNotNull(itemArguments, "itemArguments");

        ItemArguments = itemArguments;
    }

#pragma warning disable 1591
    /// <summary>
    /// Gives back a client that was never released through OnCompleted.
    /// </summary>
    ~DAWriteItemValueObserver()
    {
        if (_client != null)
            ReturnClient(_client);
    }
#pragma warning restore 1591

    [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
    [Description("Contains an OPC server and item descriptors.")]
    [NotNull]
    public DAItemArguments ItemArguments { get; private set; }

    /// <inheritdoc />
    public void OnNext([CanBeNull] TValue value)
    {
        // The lock makes sure concurrent first OnNext calls obtain only one client, and that a
        // concurrent OnCompleted does not return the client during the write.
        lock (_serialize)
        {
            if (_client == null)
                _client = ObtainClient();

            _client.WriteItemValue(ItemArguments.ServerDescriptor, ItemArguments.ItemDescriptor, value);
        }
    }

    /// <inheritdoc />
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void OnError(Exception error)
    {
        // Nothing
    }

    /// <inheritdoc />
    public void OnCompleted()
    {
        // Returns the client and clears it, so a later OnNext obtains a fresh one.
        lock (_serialize)
        {
            if (_client != null)
            {
                ReturnClient(_client);
                _client = null;
            }
        }
    }

    [UsedImplicitly]
    [ContractInvariantMethod]
    private void ObjectInvariant()
    {
        Contract.Invariant(_serialize != null);
        Contract.Invariant(ItemArguments != null);
    }

    [CanBeNull]
    private EasyDAClient _client;

    [NotNull]
    private readonly object _serialize = new object();
}
}
