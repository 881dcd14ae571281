using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Reflection.Extensions;

namespace BriviNex.BaseLib.ComponentModel
{
    // The path elements, the types and the member of the value target.
    public partial class ValueTarget
    {
        /// <summary>
        /// Gets the elements of the target path.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [NotNull]
        public string[] TargetPathElements
        {
            get
            {
                if (_targetPathElements == null)
                    _targetPathElements = ElementPath.Split(TargetPath);
                return _targetPathElements;
            }
        }

        /// <summary>
        /// Gets the type of the target object, or <c>null</c> while there is no target component.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [CanBeNull]
        public Type ObjectType
        {
            get { return (TargetComponent == null) ? null : TargetComponent.GetType(); }
        }

        /// <summary>
        /// Gets the type of the target component, or <c>null</c> while there is no target component.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [CanBeNull]
        public Type ComponentType
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// Gets the object that owns the last member of the target path: the target component, reached through the
        /// values of the members before the last one (e.g. the <c>Items</c> of a list box for <c>Items.Add</c>).
        /// </summary>
        /// <exception cref="InvalidOperationException">There is no target component, no such member, or no value.</exception>
        [NotNull]
        public object ObjectMemberOwner()
        {
            if (TargetComponent == null)
                throw new InvalidOperationException("The value target has no target component.");
            object owner = TargetComponent;
            string[] elements = TargetPathElements;
            for (int i = 0; i < elements.Length - 1; i++)
            {
                owner = FindMember(owner.GetType(), elements[i], MemberTypes.Field | MemberTypes.Property).GetValue(owner, null);
                if (owner == null)
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "The member '{0}' in the path '{1}' has no value.", elements[i], TargetPath));
            }
            return owner;
        }

        /// <summary>
        /// Gets the public instance field, property or method that the last element of the target path names on
        /// <see cref="ObjectMemberOwner"/>; a method takes the value as its parameter, and the element's type
        /// specifier (e.g. <c>Add(System.String)</c>) selects it by its parameter types.
        /// </summary>
        /// <exception cref="InvalidOperationException">There is no target component, or no such member.</exception>
        [NotNull]
        public MemberInfo ObjectMemberInfo()
        {
            return FindMember(ObjectMemberOwner().GetType(), TargetElement, MemberTypes.Field | MemberTypes.Property | MemberTypes.Method);
        }

        [NotNull]
        private static MemberInfo FindMember([NotNull] Type type, [NotNull] string element, MemberTypes memberTypes)
        {
            var segment = new ElementPathSegment(element);
            foreach (MemberInfo memberInfo in type.GetMember(segment.Name, memberTypes, BindingFlags.Public | BindingFlags.Instance))
            {
                var methodInfo = memberInfo as MethodInfo;
                if (methodInfo == null)
                    return memberInfo;
                ParameterInfo[] parameters = methodInfo.GetParameters();
                if ((segment.TypeName.Length == 0) ? (parameters.Length == 1) : (segment.TypeName.Replace(" ", "") ==
                    string.Join(",", System.Linq.Enumerable.Select(parameters, parameter => parameter.ParameterType.FullName))))
                    return memberInfo;
            }
            throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "The member '{0}' cannot be found in the type '{1}'.", element, type));
        }
    } // ValueTarget
}
