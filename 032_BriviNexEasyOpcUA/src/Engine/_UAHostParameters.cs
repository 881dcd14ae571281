/*
 * Declares the COM-visible dual interface for host-level parameters: a type query, a display
 * string, a standard name and the set of discovery endpoint URL templates. Only member shapes and
 * null annotations are fixed here; the behavior comes from implementing classes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// The Guid and dual interface type fix the COM identity and vtable layout, so changing the
    /// Guid or reordering members breaks early-bound COM clients.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [ComVisible(true), Guid("A2020BCE-F738-4956-8021-2D603850BBB1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Description("Contains parameters that influence the behavior of the component on the host level.")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [MembersFrom(typeof(_Parameters))]
    public interface _UAHostParameters
    {
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new System.Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for late-bound IDispatch callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// The getter is annotated never null while the setter accepts null, so an implementation
        /// must turn a null assignment into a non-null value.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// The CA2227 suppression keeps a setter so the whole set can be replaced, while NotNull
        /// and InvalidValue mark null as a disallowed value paired with ArgumentNullException.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        StringSet DiscoveryUriTemplateStrings { [Description("The URLs of discovery endpoints that will be used for discovery tasks.")] get; set; }
    }
}
