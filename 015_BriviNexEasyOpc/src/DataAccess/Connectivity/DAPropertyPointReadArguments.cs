using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Holds the arguments and results of reading an OPC-DA property point (getting the property value).
    /// </summary>
    [CLSCompliant(true)]
    public class DAPropertyPointReadArguments : ResultArguments
    {
        /// <summary>The value of the property.</summary>
        [ArgumentDirections(ArgumentDirections.Output)]
        [Category("Output")]
        [DefaultValue(null)]
        [Description("The value of the property.")]
        [CanBeNull]
        public object Value { get; set; }

        /// <summary>Assigns the result of getting the property value.</summary>
        public void Assign([NotNull] ValueResult valueResult)
        {
            ContractUtils.RequiresNotNull(valueResult, "valueResult");

            Assign((OperationResult)valueResult);
            if (valueResult.Succeeded)
                Value = valueResult.Value;
        }
    } // DAPropertyPointReadArguments
}
