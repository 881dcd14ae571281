using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="Type"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class TypeExtension
    {
        /// <summary>
        /// Determines whether the type is, derives from or implements a type of the given full name. A name
        /// ending in ".*" matches any type in that namespace or below it.
        /// </summary>
        public static bool IsAssignableTo([NotNull] this Type type, [NotNull] string typeFullName)
        {
            bool Matches(Type candidate)
            {
                string fullName = candidate.FullName;
                if (fullName == null)
                    return false;
                if (typeFullName.EndsWith(".*", StringComparison.Ordinal))
                    return fullName.StartsWith(typeFullName.Substring(0, typeFullName.Length - 1), StringComparison.Ordinal);
                return fullName == typeFullName;
            }

            for (Type current = type; current != null; current = current.BaseType)
                if (Matches(current))
                    return true;
            return type.GetInterfaces().Any(Matches);
        }

        /// <summary>
        /// Returns the member of the given name and kind that is declared lowest in the type hierarchy (on the
        /// most derived type that declares one), or null when there is none.
        /// </summary>
        [CanBeNull]
        public static MemberInfo GetLowestSingleMember([NotNull] this Type type, [NotNull] string name,
            MemberTypes memberTypes, BindingFlags bindingFlags)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                MemberInfo[] members = current.GetMember(name, memberTypes, bindingFlags | BindingFlags.DeclaredOnly);
                if (members.Length != 0)
                    return members[0];
            }
            return null;
        }

        /// <summary>
        /// Gets the value of a public static property of the type.
        /// </summary>
        /// <returns>true if the property exists and could be read.</returns>
        public static bool TryGetStaticPropertyValue([NotNull] this Type type, [NotNull] string name, [CanBeNull] out object value)
        {
            value = null;
            PropertyInfo propertyInfo = type.GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (propertyInfo == null || !propertyInfo.CanRead || propertyInfo.GetIndexParameters().Length != 0)
                return false;
            value = propertyInfo.GetValue(null, null);
            return true;
        }

        /// <summary>
        /// Gets the value of a public static field (or constant, or enum member) of the type.
        /// </summary>
        /// <returns>true if the field exists.</returns>
        public static bool TryGetStaticFieldValue([NotNull] this Type type, [NotNull] string name, [CanBeNull] out object value)
        {
            value = null;
            FieldInfo fieldInfo = type.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (fieldInfo == null)
                return false;
            value = fieldInfo.GetValue(null);
            return true;
        }

        /// <summary>
        /// Determines whether the type is the given type or derives from it.
        /// </summary>
        public static bool IsSameOrSubclassOf([NotNull] this Type type, [NotNull] Type otherType)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (otherType == null)
                throw new ArgumentNullException(nameof(otherType));
            return (type == otherType) || type.IsSubclassOf(otherType);
        }
    } // TypeExtension
}
