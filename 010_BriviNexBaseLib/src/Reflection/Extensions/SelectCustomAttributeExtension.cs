using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Reflection.Extensions
{
    /// <summary>
    /// Picks the one custom attribute of a given type on a member.
    /// </summary>
    public static class SelectCustomAttributeExtension
    {
        /// <summary>The custom attribute of the type (inherited ones included), or null if there is none.</summary>
        [CanBeNull]
        public static TAttribute SelectSingleCustomAttribute<TAttribute>([NotNull] this MemberInfo memberInfo)
            where TAttribute : Attribute
        {
            return SelectSingleCustomAttribute<TAttribute>(memberInfo, true);
        } // SelectSingleCustomAttribute

        /// <summary>The custom attribute of the type, or null if there is none; throws if there are several.</summary>
        [CanBeNull]
        public static TAttribute SelectSingleCustomAttribute<TAttribute>([NotNull] this MemberInfo memberInfo, bool inherit)
            where TAttribute : Attribute
        {
            if (memberInfo == null)
                throw new ArgumentNullException(nameof(memberInfo));
            return memberInfo.GetCustomAttributes(typeof(TAttribute), inherit).Cast<TAttribute>().SingleOrDefault();
        } // SelectSingleCustomAttribute
    } // SelectCustomAttributeExtension
}
