/*
 * Exposes UANodeElement to COM through explicit _UANodeElement members that forward to the class's
 * own ToString, DisplayName and GetType, so COM callers get the same values as .NET callers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    #region Interface and class declaration

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeElement))]
    [Guid("EF28FB7A-CF19-4288-ACC3-5A87085D7ECC")]
    [ComVisible(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information gathered about a node in OPC server's address space.")]
    [Designable]
    public partial class UANodeElement : _UANodeElement
    {
        /// <summary>
        /// The text shown to COM clients is the node id string that ToString produces.
        /// </summary>
        string _UANodeElement.DisplayString
        {
            get { return ToString(); }
        }

        string _UANodeElement.DisplayName
        {
            get { return DisplayName; }
            // A null from COM is stored as an empty string, because the public setter rejects
            // null.
            set { DisplayName = value ?? ""; }
        }

        Type _UANodeElement.GetType()
        {
            return GetType();
        }
    }

    #endregion
}
