using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// A mapping of a target to (a part of) the result of getting an OPC-DA property value.
    /// </summary>
    public abstract class DAPropertyMapping : AbstractMapping
    {
        /// <summary>The mapping kind used when none is specified.</summary>
        public const DAPropertyMappingKind DefaultPropertyMappingKind = DAPropertyMappingKind.Value;

        protected DAPropertyMapping([CanBeNull] AbstractMapping parent, [NotNull] Type propertyType, DAPropertyMappingKind kind)
            : base(parent)
        {
            ContractUtils.RequiresNotNull(propertyType, "propertyType");
            PropertyType = propertyType;
            Kind = kind;
        }

        /// <summary>The source of this mapping.</summary>
        [CanBeNull]
        public new DAPropertySource MappingSource
        {
            get { return (DAPropertySource)base.MappingSource; }
            internal set { base.MappingSource = value; }
        }

        /// <summary>The type of the OPC property value.</summary>
        [NotNull]
        [Description("The type of the OPC property value.")]
        public Type PropertyType { get; private set; }

        /// <summary>Specifies how the OPC property will be mapped.</summary>
        [DefaultValue(DefaultPropertyMappingKind)]
        [Description("Specifies how the OPC Data Access property will be mapped.")]
        public DAPropertyMappingKind Kind { get; private set; }

        /// <summary>
        /// Sets the target from the result of getting the property value, according to the mapping kind.
        /// </summary>
        public void SetResult([NotNull] ValueResult valueResult)
        {
            ContractUtils.RequiresNotNull(valueResult, "valueResult");
            ContractUtils.RequiresNotNullState(LinkingTarget, "The linking target of the OPC-DA property mapping is null.");

            Exception exception = valueResult.Exception;
            switch (Kind)
            {
                case DAPropertyMappingKind.Value:
                    if (exception == null)
                        LinkingTarget.SetValue(PropertyType, valueResult.Value);
                    return;
                case DAPropertyMappingKind.Result:
                    LinkingTarget.SetValue(typeof(ValueResult), valueResult);
                    return;
                case DAPropertyMappingKind.ErrorCode:
                    LinkingTarget.SetValue(typeof(int), valueResult.ErrorCode);
                    return;
                case DAPropertyMappingKind.Exception:
                    LinkingTarget.SetValue(typeof(Exception), exception);
                    return;
                case DAPropertyMappingKind.ExceptionMessage:
                    LinkingTarget.SetValue(typeof(string), (exception == null) ? null : exception.Message);
                    return;
                case DAPropertyMappingKind.ErrorMessage:
                    LinkingTarget.SetValue(typeof(string), (exception == null) ? "" : exception.Message);
                    return;
                case DAPropertyMappingKind.StatusInfo:
                    LinkingTarget.SetValue(typeof(StatusInfo), (exception == null) ? StatusInfo.Normal : StatusInfo.Error);
                    return;
            }
        }
    } // DAPropertyMapping
}
