/*
 * Defines the Code Contracts conditions for the members of ISwtbOPCDABasic; ContractClassFor ties
 * this abstract class to that interface. Each method body lists only conditions: non-null
 * arguments and, where a result is returned, a non-null result. Arguments that no call checks
 * carry no condition here, so a null tag, a zero timeout or any location value meets this
 * contract. The default return statements give no behaviour.
 */
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.ComInterop;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    /// <summary>
    /// Contracts for <see cref="ISwtbOPCDABasic"/>
    /// </summary>
    [ContractClassFor(typeof(ISwtbOPCDABasic))]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    internal abstract partial class ISwtbOPCDABasicContract : ISwtbOPCDABasic
    {
        /// <summary>
        /// networkToSearch must be non-null even though OPCDataNETEngine ignores it. The result
        /// must be non-null; the engine meets this by turning its empty computer list into an empty
        /// array.
        /// </summary>
        public string[] BrowseComputers(string networkToSearch)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(networkToSearch, "networkToSearch");
            ContractUtils.EnsuresNotNullResult<string[]>();
            return default(string[]);
        }

        /// <summary>
        /// With no arguments, only the non-null result is required.
        /// </summary>
        public string[] BrowseServers()
        {
            ContractUtils.EnsuresNotNullResult<string[]>();
            return default(string[]);
        }

        /// <summary>
        /// computerName must be non-null but may be empty. The parameterless engine overload passes
        /// "", which meets this condition.
        /// </summary>
        public string[] BrowseServers(string computerName)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(computerName, "computerName");
            ContractUtils.EnsuresNotNullResult<string[]>();
            return default(string[]);
        }

        /// <summary>
        /// Every Read overload has the same conditions: pc, opc and itemId must be non-null, and
        /// the returned ITagVTQ must be non-null.
        /// </summary>
        public ITagVTQ Read(string pc, string opc, string itemId)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<ITagVTQ>();
            return default(ITagVTQ);
        }

        /// <summary>
        /// No call checks location, so every DataLocation value meets this contract.
        /// </summary>
        public ITagVTQ Read(string pc, string opc, string itemId, Common.DataLocation location)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<ITagVTQ>();
            return default(ITagVTQ);
        }

        /// <summary>
        /// secondsTimeout has no range condition, so zero or negative timeouts meet this contract.
        /// </summary>
        public ITagVTQ Read(string pc, string opc, string itemId, Common.DataLocation location, int secondsTimeout)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.EnsuresNotNullResult<ITagVTQ>();
            return default(ITagVTQ);
        }

        /// <summary>
        /// ReadAsync requires the same three strings as Read, plus a non-null callbackMethod. tag
        /// is not checked, so a null tag is allowed.
        /// </summary>
        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }

        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }

        public void ReadAsync(string pc, string opc, string itemId, Common.AsyncComplete callbackMethod, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }

        /// <summary>
        /// Abstract with no conditions, so this contract allows a null callback.
        /// </summary>
        public abstract void SetSubscriptionCallback(Common.NewDataEvent callback);

        /// <summary>
        /// scanRate is not range-checked here. For example, 50 passes this contract, although the
        /// engine's DefaultScanRate description gives 100 to 60000.
        /// </summary>
        public void Subscribe(string pc, string opc, string itemId, int scanRate, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
        }

        /// <summary>
        /// The float deadband has no condition, so a negative value or NaN meets this contract.
        /// </summary>
        public void Subscribe(string pc, string opc, string itemId, int scanRate, float deadband, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
        }

        /// <summary>
        /// Only the three strings must be non-null. No call checks that a matching subscription
        /// exists.
        /// </summary>
        public void Unsubscribe(string pc, string opc, string itemId, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
        }

        /// <summary>
        /// The int result and the value argument have no conditions, so writing a null value meets
        /// this contract.
        /// </summary>
        public int Write(string pc, string opc, string itemId, object value)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            return default(int);
        }

        public int Write(string pc, string opc, string itemId, object value, Common.DataLocation location)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            return default(int);
        }

        /// <summary>
        /// The engine implements this by wrapping itemId and value in one-element arrays and
        /// returning element 0 of the array overload's result.
        /// </summary>
        public int Write(string pc, string opc, string itemId, object value, Common.DataLocation location, int secondsTimeout)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            return default(int);
        }

        /// <summary>
        /// Every WriteAsync overload requires a non-null callbackMethod in addition to the three
        /// identifying strings.
        /// </summary>
        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, Common.DataLocation location, int secondsTimeout, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }

        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, Common.DataLocation location, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }

        public void WriteAsync(string pc, string opc, string itemId, object value, Common.AsyncComplete callbackMethod, object tag)
        {
            // Non-null parameters
            ContractUtils.RequiresNotNull(pc, "pc");
            ContractUtils.RequiresNotNull(opc, "opc");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(callbackMethod, "callbackMethod");
        }
    }
}
