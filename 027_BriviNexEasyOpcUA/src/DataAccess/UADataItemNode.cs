/*
 * Adds two optional mapped properties to the base data-variable node, read from browse paths under
 * the node: a free-text Definition string and a numeric ValuePrecision. Null leaves either one
 * unset. The ValuePrecision setter refuses negative numbers and NaN before storing, while
 * Definition accepts any string, including null or empty.
 */
namespace BriviNex.EasyOpc.UA.DataAccess
{
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Runtime;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.Modelling;

#endregion


    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2365")]
    public class UADataItemNode<TValue, TAttribute> : UABaseDataVariableNode<TValue, TAttribute>
    {
        #region Common

        #region Definition

        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DataItem")]
        [UANode(BrowsePath = ".[Definition]")]
        [UAData]
        [DefaultValue(null)]
        [Description("Vendor-specific, human readable string that specifies how the value of this DataItem is calculated.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public string Definition { get; set; }

        #endregion

        #region ValuePrecision

        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [UANode(BrowsePath = ".[ValuePrecision]")]
        [UAData]
        [DefaultValue(null)]
        [Description("The maximum precision that the server can maintain for the item based on restrictions in the target environment.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        public double? ValuePrecision
        {
            get
            {
                return _valuePrecision;
            }
            set
            {
                // The two checks work together. The first lets NaN slip through its "or NaN"
                // branch, and the second then refuses it. Traced: null passes both, 0.01 passes
                // both, -1 fails the first, NaN fails the second, and positive infinity passes
                // both because it is at least 0.
                Contract.Requires<ArgumentException>((!value.HasValue) || (value.Value >= 0.0) || Double.IsNaN(value.Value),
                    "The ValuePrecision property of OPC-UA DataItem node cannot contain a negative number.");
                Contract.Requires<ArgumentException>((!value.HasValue)  || !Double.IsNaN(value.Value),
                    "The ValuePrecision property of OPC-UA DataItem node cannot contain a NaN value (not a number).");

                _valuePrecision = value;
            }
        }

        /// <summary>
        /// Stays null until a valid precision is assigned, matching the DefaultValue(null) on the
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? _valuePrecision;

        #endregion

        #endregion
    }
}
