using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// The mapping provider of the UA live mapping: it reads the UA mapping attributes of the mapped types and members,
    /// and makes a <see cref="UAClientDataMapping"/> for each member marked with <see cref="UADataAttribute"/>.
    /// </summary>
    public class UAMappingProvider : AbstractMappingProvider
    {
        /// <summary>
        /// A shared instance, with default settings.
        /// </summary>
        [NotNull]
        public static UAMappingProvider SharedInstance
        {
            get { return _sharedInstance; }
        }

        public override AbstractMappingContext CreateMappingContext(AbstractMappingContext mappingContextTemplate)
        {
            var template = mappingContextTemplate as UAMappingContext;
            return (template == null) ? new UAMappingContext() : new UAMappingContext(template);
        }

        public override AbstractTypeMappingDefinition NewTypeMappingDefinition()
        {
            return new UATypeMappingDefinition();
        }

        /// <summary>
        /// A member with <see cref="UADataAttribute"/> gets a data mapping to the node of its mapping context; other
        /// members are mapped through (their value is mapped as a sub-object).
        /// </summary>
        protected override void CollectMemberMappings(AbstractMemberMappingDefinition memberMappingDefinition,
            Type targetType, object targetObject, MemberInfo memberInfo, AbstractMappingContext mappingContext,
            AbstractMapper mapper)
        {
            var uaMemberMappingDefinition = memberMappingDefinition as UAMemberMappingDefinition;
            UADataAttribute dataAttribute = (uaMemberMappingDefinition == null) ? null : uaMemberMappingDefinition.DataAttribute;
            if (dataAttribute == null)
            {
                base.CollectMemberMappings(memberMappingDefinition, targetType, targetObject, memberInfo, mappingContext, mapper);
                return;
            }

            var uaMappingContext = (UAMappingContext)mappingContext;
            if (uaMappingContext.EndpointDescriptor == null)
                throw new MappingException(String.Format("The endpoint of the data of member \"{0}\" of {1} is not specified.",
                    memberInfo.Name, targetType));
            if (uaMappingContext.NodeDescriptor == null)
                throw new MappingException(String.Format("The node of the data of member \"{0}\" of {1} is not specified.",
                    memberInfo.Name, targetType));

            Type memberDataType = GetDataType(memberInfo);
            var dataMapping = new UAClientDataMapping(mappingContext.ParentMapping,
                GetAttributeType(dataAttribute, memberDataType, targetType, targetObject), dataAttribute.Kind, dataAttribute.Operations)
            {
                LinkingTarget = new ObjectMemberMappingTarget(memberDataType, targetObject, memberInfo),
                MappingTags = memberMappingDefinition.MappingTags,
            };

            // The mappings of one node (value, status code, timestamps ...) share one source, so that they are read,
            // written and subscribed together.
            var mappingSource = new UAClientDataMappingSource(uaMappingContext.EndpointDescriptor,
                uaMappingContext.NodeDescriptor, UAAttributeId.Value, new UAIndexRangeList(),
                uaMappingContext.MonitoringParameters, uaMappingContext.SubscriptionParameters, uaMappingContext.ReadParameters);
            UAClientDataMappingSource sharedMappingSource = mapper.Mappings
                .OfType<UAClientDataMapping>()
                .Select(mapping => mapping.MappingSource)
                .FirstOrDefault(source => (source != null) && source.Equals(mappingSource) &&
                    Equals(source.EndpointDescriptor, mappingSource.EndpointDescriptor));
            dataMapping.MappingSource = sharedMappingSource ?? mappingSource;
            mapper.AddMapping(dataMapping);
        }

        /// <summary>
        /// The meta-members of <see cref="UAMappedNode"/> receive the OPC-UA settings of the mapping context; other
        /// names are left to the base.
        /// </summary>
        protected override object GetMetaValue(string metaName, object targetObject, AbstractMappingContext mappingContext,
            AbstractMapper mapper)
        {
            var uaMappingContext = (UAMappingContext)mappingContext;
            switch (metaName)
            {
                case "EndpointDescriptor":
                    return uaMappingContext.EndpointDescriptor;
                case "MonitoringParameters":
                    return uaMappingContext.MonitoringParameters;
                case "NodeDescriptor":
                    return uaMappingContext.NodeDescriptor;
                case "ReadParameters":
                    return uaMappingContext.ReadParameters;
                case "SubscriptionParameters":
                    return uaMappingContext.SubscriptionParameters;
                default:
                    return base.GetMetaValue(metaName, targetObject, mappingContext, mapper);
            }
        }

        /// <summary>
        /// The type of the node value: given by the member that <see cref="UADataAttribute.ValueTypeProvidedBy"/>
        /// names, else the type of a value mapping's member, or the type argument of typed attribute data.
        /// </summary>
        [NotNull]
        private static Type GetAttributeType([NotNull] UADataAttribute dataAttribute, [NotNull] Type memberDataType,
            [NotNull] Type targetType, [NotNull] object targetObject)
        {
            if (dataAttribute.ValueTypeProvidedBy != null)
            {
                MemberInfo providerInfo = targetType.GetMember(dataAttribute.ValueTypeProvidedBy,
                    BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault();
                if (providerInfo == null)
                    throw new MappingException(String.Format("The member \"{0}\" of {1} that provides the value type is not found.",
                        dataAttribute.ValueTypeProvidedBy, targetType));
                var propertyInfo = providerInfo as PropertyInfo;
                var fieldInfo = providerInfo as FieldInfo;
                var methodInfo = providerInfo as MethodInfo;
                object valueType = (propertyInfo != null) ? propertyInfo.GetValue(targetObject, null)
                    : (fieldInfo != null) ? fieldInfo.GetValue(targetObject)
                    : (methodInfo != null) ? methodInfo.Invoke(targetObject, null) : null;
                return (valueType as Type) ?? typeof(object);
            }

            switch (dataAttribute.Kind)
            {
                case UADataMappingKind.Value:
                    return memberDataType;
                case UADataMappingKind.AttributeData:
                    return (memberDataType.IsGenericType && (memberDataType.GetGenericTypeDefinition() == typeof(Generic.UAAttributeData<>)))
                        ? memberDataType.GetGenericArguments()[0]
                        : typeof(object);
                default:
                    return typeof(object);
            }
        }

        [NotNull]
        private static Type GetDataType([NotNull] MemberInfo memberInfo)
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

        [NotNull] private static readonly UAMappingProvider _sharedInstance = new UAMappingProvider();
    } // UAMappingProvider
}
