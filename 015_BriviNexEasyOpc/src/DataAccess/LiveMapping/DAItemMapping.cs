using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.OperationModel;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping of a target to (a part of) the data or result of an OPC-DA item.
    /// </summary>
    public abstract class DAItemMapping : AbstractMapping
    {
        /// <summary>The mapping kind used when none is specified.</summary>
        public const DAItemMappingKind DefaultItemMappingKind = DAItemMappingKind.Value;

        protected DAItemMapping([CanBeNull] AbstractMapping parent, [NotNull] Type itemType, DAItemMappingKind kind)
            : base(parent)
        {
            ContractUtils.RequiresNotNull(itemType, "itemType");
            ItemType = itemType;
            Kind = kind;
        }

        /// <summary>The source of this mapping.</summary>
        [CanBeNull]
        public new DAItemSource MappingSource
        {
            get { return (DAItemSource)base.MappingSource; }
            internal set { base.MappingSource = value; }
        }

        /// <summary>The type of the OPC item value.</summary>
        [NotNull]
        [Description("The type of the OPC item value.")]
        public Type ItemType { get; private set; }

        /// <summary>Specifies how the OPC item data will be mapped.</summary>
        [DefaultValue(DefaultItemMappingKind)]
        [Description("Specifies how the OPC Data Access item will be mapped.")]
        public DAItemMappingKind Kind { get; private set; }

        /// <summary>
        /// Sets the target from the result of a read or a change notification, according to the mapping kind.
        /// </summary>
        public void SetResult([NotNull] DAVtqResult vtqResult)
        {
            ContractUtils.RequiresNotNull(vtqResult, "vtqResult");
            ContractUtils.RequiresNotNullState(LinkingTarget, "The linking target of the OPC-DA item mapping is null.");

            DAVtq vtq = vtqResult.Exception == null ? vtqResult.Vtq : null;
            switch (Kind)
            {
                case DAItemMappingKind.Value:
                    if (vtq != null)
                        LinkingTarget.SetValue(ItemType, vtq.Value);
                    return;
                case DAItemMappingKind.Timestamp:
                    if (vtq != null)
                        LinkingTarget.SetValue(typeof(DateTime), vtq.Timestamp);
                    return;
                case DAItemMappingKind.TimestampLocal:
                    if (vtq != null)
                        LinkingTarget.SetValue(typeof(DateTime), vtq.TimestampLocal);
                    return;
                case DAItemMappingKind.Quality:
                    if (vtq != null)
                        LinkingTarget.SetValue(typeof(DAQuality), vtq.Quality);
                    return;
                case DAItemMappingKind.Vtq:
                    if (vtq != null)
                        LinkingTarget.SetValue(typeof(DAVtq), vtq);
                    return;
                case DAItemMappingKind.Result:
                    LinkingTarget.SetValue(typeof(DAVtqResult), vtqResult);
                    return;
                case DAItemMappingKind.StatusInfo:
                    LinkingTarget.SetValue(typeof(StatusInfo), vtqResult.StatusInfo);
                    return;
                default:
                    SetResult((OperationResult)vtqResult);
                    return;
            }
        }

        /// <summary>
        /// Sets the target from the outcome of an operation (a write), for the mapping kinds that receive results;
        /// the data kinds keep their values.
        /// </summary>
        public void SetResult([NotNull] OperationResult operationResult)
        {
            ContractUtils.RequiresNotNull(operationResult, "operationResult");
            ContractUtils.RequiresNotNullState(LinkingTarget, "The linking target of the OPC-DA item mapping is null.");

            Exception exception = operationResult.Exception;
            switch (Kind)
            {
                case DAItemMappingKind.Result:
                    LinkingTarget.SetValue(typeof(OperationResult), operationResult);
                    return;
                case DAItemMappingKind.ErrorCode:
                    LinkingTarget.SetValue(typeof(int), operationResult.ErrorCode);
                    return;
                case DAItemMappingKind.Exception:
                    LinkingTarget.SetValue(typeof(Exception), exception);
                    return;
                case DAItemMappingKind.ExceptionMessage:
                    LinkingTarget.SetValue(typeof(string), (exception == null) ? null : exception.Message);
                    return;
                case DAItemMappingKind.ErrorMessage:
                    LinkingTarget.SetValue(typeof(string), (exception == null) ? "" : exception.Message);
                    return;
                case DAItemMappingKind.StatusInfo:
                    LinkingTarget.SetValue(typeof(StatusInfo), (exception == null) ? StatusInfo.Normal : StatusInfo.Error);
                    return;
            }
        }
    } // DAItemMapping
}
