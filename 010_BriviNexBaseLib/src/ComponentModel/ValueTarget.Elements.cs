using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using JetBrains.Annotations;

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
        /// Gets the public instance field or property of the target component that <see cref="TargetMember"/>
        /// names.
        /// </summary>
        /// <exception cref="InvalidOperationException">There is no target component, or no such member.</exception>
        [NotNull]
        public MemberInfo ObjectMemberInfo()
        {
            if (ComponentType == null)
                throw new InvalidOperationException("The value target has no target component.");
            MemberInfo[] memberInfos = ComponentType.GetMember(TargetMember,
                MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance);
            if (memberInfos.Length == 0)
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    "The member '{0}' cannot be found in the type '{1}'.", TargetMember, ComponentType));
            return memberInfos[0];
        }
    } // ValueTarget
}
