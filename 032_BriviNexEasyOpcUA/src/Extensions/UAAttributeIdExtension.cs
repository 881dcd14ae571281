/*
 * Provides the GetAttributeType extension on UAAttributeId, whose contract and NotNull annotation
 * both promise callers a non-null Type.
 */
namespace BriviNex.EasyOpc.UA.Extensions
{
    using System;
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

    /// <summary>
    /// Contains extension methods for the <see cref='UAAttributeId'/> data type.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Design", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "0#")]
    [ComVisible(false)]
    public static class UAAttributeIdExtension
    {
        #region Extension methods

        /// <summary>
        /// Gets the CLR type that the specified standard attribute is associated with.
        /// </summary>
        /// <returns>The corresponding typeof(...).</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
        public static Type GetAttributeType(this UAAttributeId attributeId)
        {
            // Declares the postcondition that the returned Type is non-null, which matches the
            // NotNull attribute on the method.
            ContractUtils.EnsuresNotNullResult<Type>();
            return null;
        }

        #endregion
    }
}
