using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Specifies OPC-UA TypeDefinition [MachineId]. Can be used in classes derived from nodes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [MeansImplicitUse]
    public sealed class UATypeDefinitionIdAttribute : Attribute
    {
        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="expandedText">
        /// Type Definition [MachineId] in <see cref="UANodeId.ExpandedText"/> format.
        /// </param>
        public UATypeDefinitionIdAttribute([NotNull] string expandedText)
        {
            // The string is stored as given and is not parsed here; see UAPropertyNode for an
            // example of the format.
            Contract.Requires<ArgumentNullException>(expandedText != null, "expandedText");

            // AllowMultiple is true, so a class may carry several of these attributes, one per
            // type definition id.
            ExpandedText = expandedText;
        }

        /// <summary>
        /// Type Definition [MachineId] in <see cref="UANodeId.ExpandedText"/> format.
        /// </summary>
        [NotNull]
        public string ExpandedText { get; private set; }
    }
}
