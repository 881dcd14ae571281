using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// A path of members: each member belongs to the type the member before it leads to. The root path has no member.
    /// </summary>
    public sealed class MemberInfoPath
    {
        public MemberInfoPath([CanBeNull] MemberInfoPath parent, [CanBeNull] MemberInfo memberInfo)
        {
            Parent = parent;
            MemberInfo = memberInfo;
        } // MemberInfoPath

        /// <summary>The path this one extends, or <c>null</c> for the root.</summary>
        [CanBeNull]
        public MemberInfoPath Parent { get; }

        /// <summary>The last member of the path, or <c>null</c> for the root.</summary>
        [CanBeNull]
        public MemberInfo MemberInfo { get; }

        /// <summary>The member names from the root on, joined as an <see cref="ElementPath"/> (e.g. <c>Location.X</c>).</summary>
        [NotNull]
        public override string ToString()
        {
            var names = new List<string>();
            for (MemberInfoPath path = this; path != null; path = path.Parent)
                if (path.MemberInfo != null)
                    names.Insert(0, path.MemberInfo.Name);
            return ElementPath.Join(names.ToArray());
        } // ToString
    } // MemberInfoPath
} // BriviNex.BaseLib.ComponentModel
