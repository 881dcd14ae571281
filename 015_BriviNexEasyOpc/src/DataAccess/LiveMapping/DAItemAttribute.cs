using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Maps the member to an OPC-DA item (the node of the mapping context).
    /// </summary>
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property,
        AllowMultiple = false, Inherited = true)]
    public sealed class DAItemAttribute : Attribute
    {
        public DAItemAttribute()
        {
            Kind = DAItemMapping.DefaultItemMappingKind;
            Operations = DAClientItemMapping.DefaultOperations;
            RequestedDataType = VarTypes.Empty;
            AccessPath = "";
        }

        /// <summary>The type of the OPC item value (null for the type of the member).</summary>
        [CanBeNull]
        public Type ItemType { get; set; }

        /// <summary>Specifies how the OPC item will be mapped.</summary>
        public DAItemMappingKind Kind { get; set; }

        /// <summary>The mapping operations in which the mapping will participate.</summary>
        public DAItemMappingOperations Operations { get; set; }

        /// <summary>The data type in which the value should be delivered.</summary>
        public VarTypes RequestedDataType { get; set; }

        /// <summary>The access path of the item ("" for none).</summary>
        [NotNull]
        public string AccessPath { get; set; }
    } // DAItemAttribute
}
