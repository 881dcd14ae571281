using System;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.Modelling;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    /// <summary>
    /// UADataItemNode
    /// OPC-UA DataItemType node class (generated).
    /// </summary>
    /// <typeparam name="TValue">The type parameter describing the .NET Type of the value of the node.</typeparam>
    /// <typeparam name="TAttribute">The type parameter describing the type of the Value attribute of the node.</typeparam>
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2365")]
    public class UADataItemNode<TValue, TAttribute> : UABaseDataVariableNode<TValue, TAttribute>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? _valuePrecision;

        /// <summary>
        /// Vendor-specific, human readable string that specifies how the value of this DataItem is calculated.
        /// </summary>
        [Description("Vendor-specific, human readable string that specifies how the value of this DataItem is calculated.")]
        [UAData]
        [UANode(BrowsePath = ".[Definition]")]
        [DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DataItem")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public string Definition { get; set; }

        /// <summary>
        /// The maximum precision that the server can maintain for the item based on restrictions in the target environment.
        /// </summary>
        [Description("The maximum precision that the server can maintain for the item based on restrictions in the target environment.")]
        [UAData]
        [UANode(BrowsePath = ".[ValuePrecision]")]
        [DefaultValue(null)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public double? ValuePrecision
        {
            get { return (_valuePrecision); }
            set
            {
                // Null means the property is absent. Zero is accepted, while negative values and
                // NaN are rejected.
                Contract.Requires<ArgumentException>(!value.HasValue || value.Value >= 0.0 || double.IsNaN(value.Value), "The ValuePrecision property of OPC-UA DataItem node cannot contain a negative number.");
                Contract.Requires<ArgumentException>(!value.HasValue || !double.IsNaN(value.Value), "The ValuePrecision property of OPC-UA DataItem node cannot contain a NaN value (not a number).");
                _valuePrecision = value;
            }
        }
    }
}
