using System;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Reflection.Extensions
{
    /// <summary>
    /// Reads and writes the value of a field or property (or passes it to a method) through its <see cref="MemberInfo"/>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class MemberInfoExtension
    {
        /// <summary>
        /// Gets the value of the field or property of the target object.
        /// </summary>
        /// <param name="memberInfo">The field or property.</param>
        /// <param name="target">The object whose member is read (null for a static member).</param>
        /// <param name="index">The index values of an indexed property, or <c>null</c>.</param>
        [CanBeNull]
        public static object GetValue([NotNull] this MemberInfo memberInfo, [CanBeNull] object target, [CanBeNull] object[] index)
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            var fieldInfo = memberInfo as FieldInfo;
            if (fieldInfo != null)
                return fieldInfo.GetValue(target);
            var propertyInfo = memberInfo as PropertyInfo;
            if (propertyInfo != null)
                return propertyInfo.GetValue(target, index);
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "The member '{0}' is neither a field nor a property.", memberInfo.Name), "memberInfo");
        }

        /// <summary>
        /// Sets the value of the field or property of the target object, or invokes its method with the value.
        /// </summary>
        /// <param name="memberInfo">The field, property or method.</param>
        /// <param name="target">The object whose member is written (null for a static member).</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index values of an indexed property, or <c>null</c>.</param>
        public static void SetValue([NotNull] this MemberInfo memberInfo, [CanBeNull] object target, [CanBeNull] object value,
            [CanBeNull] object[] index)
        {
            if (memberInfo == null)
                throw new ArgumentNullException("memberInfo");
            var fieldInfo = memberInfo as FieldInfo;
            if (fieldInfo != null)
            {
                fieldInfo.SetValue(target, value);
                return;
            }
            var propertyInfo = memberInfo as PropertyInfo;
            if (propertyInfo != null)
            {
                propertyInfo.SetValue(target, value, index);
                return;
            }
            var methodInfo = memberInfo as MethodInfo;
            if (methodInfo != null)
            {
                methodInfo.Invoke(target, new[] { value });
                return;
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "The member '{0}' is neither a field, a property nor a method.", memberInfo.Name), "memberInfo");
        }

        /// <summary>
        /// Gets the type of data the method gets (its return type) or, for a method returning nothing, sets (its last
        /// parameter's type); <c>void</c> for a method with neither.
        /// </summary>
        [NotNull]
        public static Type GetDataType([NotNull] this MethodInfo methodInfo)
        {
            if (methodInfo == null)
                throw new ArgumentNullException("methodInfo");
            if (methodInfo.ReturnType != typeof(void))
                return methodInfo.ReturnType;
            ParameterInfo[] parameters = methodInfo.GetParameters();
            return (parameters.Length == 0) ? typeof(void) : parameters[parameters.Length - 1].ParameterType;
        }
    } // MemberInfoExtension
}
