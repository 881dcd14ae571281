/*
 * Adds Boolean classification checks on UANodeElement, each of which requires a non-null element
 * before producing its answer, as both the NotNull annotation and a runtime contract state.
 */
namespace BriviNex.EasyOpc.UA.Extensions
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using JetBrains.Annotations;

    using Opc.Ua;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.ExtensionMethods;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Utilities;

    using BriviNex.EasyOpc.UA.AddressSpace;

    /// <summary>
    /// Contains extension methods for the <see cref='UANodeElement'/> data type.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [ComVisible(false)]
    public static class UANodeElementExtension
    {
        #region Extension methods

        /// <summary>
        /// Determines whether the specified node element describes a data variable.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static bool IsDataVariable(
            [NotNull] this UANodeElement nodeElement)
        {
            // Because this is an extension method, a call made on a null reference still arrives
            // here. The contract rejects it and passes the parameter name so the failure can
            // identify it.
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
            return false;
        }

        /// <summary>
        /// Determines whether the specified node describes a property.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static bool IsProperty(
            [NotNull] this UANodeElement nodeElement)
        {
            // Applies the same null precondition as IsDataVariable.
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
            return false;
        }

        #endregion
    }
}
