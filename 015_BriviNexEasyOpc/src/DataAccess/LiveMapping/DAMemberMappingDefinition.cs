using System;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// The mapping definition of a member of a type mapped to OPC Data Access.
    /// </summary>
    public class DAMemberMappingDefinition : AbstractMemberMappingDefinition
    {
        public DAMemberMappingDefinition([NotNull] string name)
            : base(name)
        {
        }

        /// <summary>The item attribute of the member, if any.</summary>
        [CanBeNull]
        public DAItemAttribute ItemAttribute { get; set; }

        /// <summary>The property attribute of the member, if any.</summary>
        [CanBeNull]
        public DAPropertyAttribute PropertyAttribute { get; set; }

        /// <summary>The folder attribute of the member, if any.</summary>
        [CanBeNull]
        public DAFolderAttribute FolderAttribute { get; set; }

        public override void LoadFromMemberInfo(MemberInfo memberInfo, AbstractMappingProvider mappingProvider)
        {
            ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
            ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");

            base.LoadFromMemberInfo(memberInfo, mappingProvider);
            Type memberDataType = GetMemberDataType(memberInfo);

            ItemAttribute = (DAItemAttribute)Attribute.GetCustomAttribute(memberInfo, typeof(DAItemAttribute), true);
            // Without an explicit type, a value mapping has the type of the member; other kinds carry any type.
            if ((ItemAttribute != null) && (ItemAttribute.ItemType == null))
                ItemAttribute.ItemType = (ItemAttribute.Kind == DAItemMappingKind.Value) ? memberDataType : typeof(object);

            PropertyAttribute = (DAPropertyAttribute)Attribute.GetCustomAttribute(memberInfo, typeof(DAPropertyAttribute), true);
            if ((PropertyAttribute != null) && (PropertyAttribute.PropertyType == null))
                PropertyAttribute.PropertyType = (PropertyAttribute.Kind == DAPropertyMappingKind.Value) ? memberDataType : typeof(object);

            FolderAttribute = (DAFolderAttribute)Attribute.GetCustomAttribute(memberInfo, typeof(DAFolderAttribute), true);
        }

        public override bool ShouldLoadFromMemberInfo(MemberInfo memberInfo)
        {
            ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

            return base.ShouldLoadFromMemberInfo(memberInfo)
                || Attribute.IsDefined(memberInfo, typeof(DAItemAttribute), true)
                || Attribute.IsDefined(memberInfo, typeof(DAPropertyAttribute), true)
                || Attribute.IsDefined(memberInfo, typeof(DAFolderAttribute), true);
        }

        [NotNull]
        internal static Type GetMemberDataType([NotNull] MemberInfo memberInfo)
        {
            var fieldInfo = memberInfo as FieldInfo;
            if (fieldInfo != null)
                return fieldInfo.FieldType;
            var propertyInfo = memberInfo as PropertyInfo;
            if (propertyInfo != null)
                return propertyInfo.PropertyType;
            var methodInfo = memberInfo as MethodInfo;
            if (methodInfo != null)
            {
                if (methodInfo.ReturnType != typeof(void))
                    return methodInfo.ReturnType;
                ParameterInfo[] parameterInfos = methodInfo.GetParameters();
                if (parameterInfos.Length == 1)
                    return parameterInfos[0].ParameterType;
            }
            return typeof(object);
        }
    } // DAMemberMappingDefinition
}
