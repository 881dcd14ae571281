using System;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Helpers for linking values into objects.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class LinkingUtilities
    {
        /// <summary>
        /// Copies the source value into the member of the target object that the dot-separated
        /// <paramref name="targetPath"/> names (into the target itself, when it is a linking target and the path is
        /// empty).
        /// </summary>
        public static void CopyTo([CanBeNull] object source, [CanBeNull] string targetPath, [NotNull] object target,
            ObjectLinkingAspectIdentifiers aspects)
        {
            if (target == null)
                throw new ArgumentNullException("target");
            if ((aspects & ObjectLinkingAspectIdentifiers.Value) == 0)
                return;

            if (string.IsNullOrEmpty(targetPath))
            {
                var linkingTarget = target as AbstractLinkingTarget;
                if (linkingTarget == null)
                    throw new ArgumentException("An empty target path requires a linking target.", "targetPath");
                linkingTarget.SetValue((source == null) ? typeof(object) : source.GetType(), source);
                return;
            }

            string[] elements = targetPath.Split('.');
            object container = target;
            for (int i = 0; i < elements.Length - 1; i++)
                container = GetMemberValue(container, elements[i]);
            SetMemberValue(container, elements[elements.Length - 1], source);
        }

        /// <summary>
        /// Gets the value of the member that the dot-separated path names, starting at the source object.
        /// </summary>
        [CanBeNull]
        public static object GetPathValue([CanBeNull] object source, [CanBeNull] string path)
        {
            if (string.IsNullOrEmpty(path))
                return source;
            foreach (string element in path.Split('.'))
                source = GetMemberValue(source, element);
            return source;
        }

        [CanBeNull]
        private static object GetMemberValue([CanBeNull] object container, [NotNull] string name)
        {
            if (container == null)
                throw new ArgumentNullException("container", string.Format("Cannot get member '{0}' of a null object.", name));
            Type type = container.GetType();
            PropertyInfo propertyInfo = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (propertyInfo != null)
                return propertyInfo.GetValue(container, null);
            FieldInfo fieldInfo = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (fieldInfo != null)
                return fieldInfo.GetValue(container);
            throw new MissingMemberException(type.FullName, name);
        }

        private static void SetMemberValue([CanBeNull] object container, [NotNull] string name, [CanBeNull] object value)
        {
            if (container == null)
                throw new ArgumentNullException("container", string.Format("Cannot set member '{0}' of a null object.", name));
            Type type = container.GetType();
            PropertyInfo propertyInfo = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (propertyInfo != null)
            {
                propertyInfo.SetValue(container, ConvertValue(value, propertyInfo.PropertyType), null);
                return;
            }
            FieldInfo fieldInfo = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (fieldInfo != null)
            {
                fieldInfo.SetValue(container, ConvertValue(value, fieldInfo.FieldType));
                return;
            }
            throw new MissingMemberException(type.FullName, name);
        }

        [CanBeNull]
        private static object ConvertValue([CanBeNull] object value, [NotNull] Type type)
        {
            if ((value == null) || type.IsInstanceOfType(value))
                return value;
            var convertible = value as IConvertible;
            if ((convertible != null) && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
            return value;
        }
    } // LinkingUtilities

    /// <summary>
    /// Helpers for linking targets that take results and outputs of operations.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class ObjectLinkingUtilities
    {
        /// <summary>
        /// Determines whether the linking target can take the result or the output of an operation.
        /// </summary>
        public static bool IsValidResultOrOutput([CanBeNull] LinkingTarget linkingTarget)
        {
            return linkingTarget != null;
        }
    } // ObjectLinkingUtilities

    /// <summary>
    /// Notifies the parties interested in linked values that they have been updated.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public class LinkingExtender
    {
        /// <summary>
        /// Gets the default (shared) linking extender.
        /// </summary>
        [NotNull]
        public static LinkingExtender Default { get; } = new LinkingExtender();

        /// <summary>
        /// Announces that the linked values of <paramref name="source"/> have been updated.
        /// </summary>
        public void Update([NotNull] object source, ObjectLinkingAspectIdentifiers aspects,
            [CanBeNull] object target, [CanBeNull] object state)
        {
            // No part of the tree listens for these announcements, so only the argument is checked.
            if (source == null)
                throw new ArgumentNullException("source");
        }
    } // LinkingExtender
}
