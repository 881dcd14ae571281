using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;

#pragma warning disable 1591

using Opc.Ua;
using BriviNex.BaseLib.ShimLib;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    /// <summary>
    /// Provides utilities for <see cref="NodeClass"/>.
    /// </summary>
    [SecurityCritical]
    internal static class NodeClassUtilities
    {
        /// <summary>
        /// Specified whether the <see cref="NodeClass"/> is valid.
        /// </summary>
        /// <param name="nodeClass">The <see cref="NodeClass"/> to check.</param>
        /// <returns>true if the <paramref name="nodeClass"/> is valid; false otherwise.</returns>
        public static bool IsValid(NodeClass nodeClass)
        {
            // NOTE: NodeClass does not have a Default value
            switch (nodeClass)
            {
                // The eight concrete node classes are the only ones accepted; Unspecified and any
                // value outside the enum give false, since there is no default member.
                case Opc.Ua.NodeClass.Object:
                case Opc.Ua.NodeClass.Variable:
                case Opc.Ua.NodeClass.Method:
                case Opc.Ua.NodeClass.ObjectType:
                case Opc.Ua.NodeClass.VariableType:
                case Opc.Ua.NodeClass.ReferenceType:
                case Opc.Ua.NodeClass.DataType:
                case Opc.Ua.NodeClass.View:
                    return true;
                default:
                    return false;
            }
        }
    }
}
