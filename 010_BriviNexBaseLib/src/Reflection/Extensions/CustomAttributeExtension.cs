using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Reflection.Extensions
{
    /// <summary>
    /// Custom attribute look-ups on members and types.
    /// </summary>
    public static class CustomAttributeExtension
    {
        /// <summary>
        /// Determines whether the member carries an attribute of the given type (or a type derived from it).
        /// </summary>
        public static bool HasCustomAttribute([NotNull] this MemberInfo memberInfo, [NotNull] Type attributeType, bool inherit)
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            return memberInfo.IsDefined(attributeType, inherit);
        }

        /// <summary>
        /// Returns the attributes of the given type that the member carries; an empty sequence when there are none.
        /// </summary>
        [NotNull]
        public static IEnumerable<TAttribute> GetCustomAttributesNotNull<TAttribute>([NotNull] this MemberInfo memberInfo, bool inherit)
            where TAttribute : Attribute
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            return memberInfo.GetCustomAttributes(typeof(TAttribute), inherit).Cast<TAttribute>();
        }
    } // CustomAttributeExtension
}
