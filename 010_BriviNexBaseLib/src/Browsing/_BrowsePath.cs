using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// COM interface of <see cref="BrowsePath"/>: a sequence of browse names that denotes a path in a tree.
    /// </summary>
    [ComVisible(true)]
    [ContractClass(typeof(_BrowsePathContract))]
    [Description("A sequence of strings (browse names) that denotes a path in a tree.")]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _BrowsePath
    {
        [CanBeNull]
        [DispId(0)]
        string DisplayString { get; }

        [NotNull]
        StringCollection BrowseNames { get; }

        bool IsEmpty { get; }

        int Length { get; }

        [NotNull]
        string PathString { get; set; }

        void AppendBrowseName([NotNull] string browseName);

        void AppendRelative([NotNull] string more, int maximumParentDepth);

        [NotNull]
        BrowsePath Clone();

        void Combine([NotNull] string more);

        [NotNull]
        StringCollection CommonPrefix([NotNull] object path2);

        int CommonPrefixLength([NotNull] object path2);

        bool IsPrefix([NotNull] object prefix);

        [NotNull]
        string RelativeTo([NotNull] object toPath, int maximumParentDepth);

        [CanBeNull]
        StringParsingError TryAppendRelative([NotNull] string more, int maximumParentDepth);

        [CanBeNull]
        StringParsingError TryAssign([NotNull] string absolute);

        [CanBeNull]
        StringParsingError TryCombine([NotNull] string more);

        bool TryRelativeTo([NotNull] object toPath, int maximumParentDepth, [CanBeNull] out string relativeResult);

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _BrowsePath
} // BriviNex.BaseLib.Browsing
