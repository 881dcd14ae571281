using System;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Helpers for reflecting over member paths.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class ReflectionUtilities
    {
        /// <summary>
        /// Gets the type of the member at the end of the element path, starting at the target object of the
        /// specified type: the type of a field or property, the handler type of an event, or the return type of a
        /// method.
        /// </summary>
        /// <returns>The type, or <c>null</c> if a member of the path cannot be found.</returns>
        [CanBeNull]
        public static Type GetMemberType([CanBeNull] object target, [NotNull] Type objectType, [NotNull] string path)
        {
            if (objectType == null)
                throw new ArgumentNullException("objectType");
            if (path == null)
                throw new ArgumentNullException("path");
            Type type = (target == null) ? objectType : target.GetType();
            foreach (string element in ElementPath.Split(path))
            {
                string name = new ElementPathSegment(element).Name;
                MemberInfo[] memberInfos = type.GetMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (memberInfos.Length == 0)
                    return null;
                MemberInfo memberInfo = memberInfos[0];
                if (memberInfo is FieldInfo)
                    type = ((FieldInfo)memberInfo).FieldType;
                else if (memberInfo is PropertyInfo)
                    type = ((PropertyInfo)memberInfo).PropertyType;
                else if (memberInfo is EventInfo)
                    type = ((EventInfo)memberInfo).EventHandlerType;
                else if (memberInfo is MethodInfo)
                    type = ((MethodInfo)memberInfo).ReturnType;
                else
                    return null;
            }
            return type;
        }
    } // ReflectionUtilities
}
