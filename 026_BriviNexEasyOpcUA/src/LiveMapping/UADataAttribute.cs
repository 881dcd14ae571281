using System;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying live mapping of a member to the data (value, status code, timestamps, result ...)
    /// of the UA node of its mapping context.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    [MeansImplicitUse]
    public sealed class UADataAttribute : Attribute
    {
        public UADataAttribute()
        {
            Kind = UAClientDataMapping.DefaultKind;
            Operations = UAClientDataMapping.DefaultOperations;
        }

        /// <summary>
        /// Specifies which part of the OPC-UA data is mapped to the member.
        /// </summary>
        public UADataMappingKind Kind { get; set; }

        /// <summary>
        /// The mapping operations in which the member participates.
        /// </summary>
        public UADataMappingOperations Operations { get; set; }

        /// <summary>
        /// The name of a member of the same object that provides the .NET type of the node value (a <see cref="Type"/>);
        /// when <c>null</c>, the type of the member is used.
        /// </summary>
        [CanBeNull]
        public string ValueTypeProvidedBy { get; set; }
    } // UADataAttribute
}
