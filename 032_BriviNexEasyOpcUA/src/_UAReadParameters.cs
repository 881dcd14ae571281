/*
 * Declares the COM-visible dual interface for the parameters of an OPC-UA read, mainly the maximum
 * age of the value. Clone lets callers change a copy without altering the original. MembersFrom
 * links the member set to _Parameters, and ContractClass names the class that holds the checked
 * conditions. GetType and DisplayString are declared again with `new` for COM visibility, and
 * DisplayString has DispId 0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains parameters for OPC-UA read operations, such as the maximum age of the value.
    /// </summary>
    [ComVisible(true), Guid("F50E67FF-583F-4666-956F-79A6E8992B9D"), InterfaceKind(ComInterfaceKind.Pure)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAReadParametersContract))]
    [MembersFrom(typeof(_Parameters))]
    [Description("Contains parameters for OPC-UA read operations, such as the maximum age of the value.")]
    public interface _UAReadParameters
    {
        #region _UA_ReadParametersBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        /// <summary>
        /// The getter is annotated never to return null, and the description says it returns an
        /// empty string when the parameters have no standard name. The setter accepts null.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// Maximum age of the value to be read (in milliseconds).
        /// </summary>
        double MaximumAge { [Description("Maximum age of the value to be read (in milliseconds).")] get; set; }

        /// <summary>
        /// This returns the concrete UAReadParameters type rather than this interface, and the
        /// result is annotated never to be null.
        /// </summary>
        [Description("Creates a new object that is a copy of the current instance.")]
        [NotNull]
        UAReadParameters Clone();
    }
}
