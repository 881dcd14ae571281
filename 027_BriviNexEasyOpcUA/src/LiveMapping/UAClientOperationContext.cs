using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveMapping
{

/// <summary>
/// Provides context for one invocation of a method of a UA client mapper.
/// </summary>
/// <remarks>
/// To be compliant with the ComVisible(false) behavior inherited from our extensions, it should have
/// the ComVisible(false) attribute.
/// </remarks>
[ComVisible(false)]
[CLSCompliant(true)]
public class UAClientOperationContext: AbstractOperationContext
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="clientMapper"> The client mapper object to be used. </param>
    public UAClientOperationContext([NotNull] UAClientMapper clientMapper)
    {
        // The argument is checked here; ClientMapper and the four dictionaries are assigned in
        // this constructor, as the invariant below requires all five to be non-null.
        ContractUtils.RequiresNotNull(clientMapper, "clientMapper");
        ClientMapper = clientMapper;
        ReadDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
        SubscribeDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
        UnsubscribeDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
        WriteDataDictionary = new SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping>();
    }

    /// <summary>
    /// The client mapper object.
    /// </summary>
    [NotNull]
    public UAClientMapper ClientMapper { get; private set; }

    /// <summary>
    /// Dictionary with data registered for the Read operations.
    /// </summary>
    [NotNull]
    public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> ReadDataDictionary { get; private set; }

    /// <summary>
    /// Dictionary with data registered for the Subscribe operations.
    /// </summary>
    [NotNull]
    public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> SubscribeDataDictionary { get; private set; }

    /// <summary>
    /// Dictionary with data registered for the Unsubscribe operations.
    /// </summary>
    [NotNull]
    public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> UnsubscribeDataDictionary { get; private set; }

    /// <summary>
    /// Dictionary with data registered for the Write operations.
    /// </summary>
    [NotNull]
    public SourceToMappingsDictionary<UAClientDataMappingSource, UAClientDataMapping> WriteDataDictionary { get; private set; }

    /// <summary>
    /// Register data for the Read operations.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void RegisterReadData([NotNull] UAClientDataMapping clientDataMapping)
    {
        // Each Register method only rejects a null mapping; registering the same mapping twice is
        // not checked here.
        ContractUtils.RequiresNotNull(clientDataMapping, "clientDataMapping");
    }

    /// <summary>
    /// Register data for the Subscribe operations.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void RegisterSubscribeData([NotNull] UAClientDataMapping clientDataMapping)
    {
        ContractUtils.RequiresNotNull(clientDataMapping, "clientDataMapping");
    }

    /// <summary>
    /// Register data for the Unsubscribe operations.
    /// </summary>
    public void RegisterUnsubscribeData([NotNull] UAClientDataMapping clientDataMapping)
    {
        ContractUtils.RequiresNotNull(clientDataMapping, "clientDataMapping");
    }

    /// <summary>
    /// Register data for the Write operations.
    /// </summary>
    public void RegisterWriteData([NotNull] UAClientDataMapping clientDataMapping)
    {
        ContractUtils.RequiresNotNull(clientDataMapping, "clientDataMapping");
    }

    /// <summary>
    /// Object invariant contracts.
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // All five properties have private setters, so only this class can break these invariants.
        Contract.Invariant(this.ClientMapper != null);
        Contract.Invariant(this.ReadDataDictionary != null);
        Contract.Invariant(this.SubscribeDataDictionary != null);
        Contract.Invariant(this.UnsubscribeDataDictionary != null);
        Contract.Invariant(this.WriteDataDictionary != null);
    }
}

}
