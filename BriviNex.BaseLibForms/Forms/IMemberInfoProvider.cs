using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Tells a <see cref="MemberPathInput"/> which members a member path leads to, and which paths can be chosen.
    /// </summary>
    public interface IMemberInfoProvider
    {
        /// <summary>The members of what the path leads to.</summary>
        [NotNull]
        IEnumerable<MemberInfo> GetMembers([NotNull] MemberInfoPath memberInfoPath);

        /// <summary>Whether the path leads to something that has members of its own.</summary>
        bool IsIntermediate([NotNull] MemberInfoPath memberInfoPath);

        /// <summary>Whether the path can end here.</summary>
        bool IsFinal([NotNull] MemberInfoPath memberInfoPath);
    } // IMemberInfoProvider
} // BriviNex.BaseLib.Forms
