using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Maps members with OPC-DA mapping attributes to OPC Data Access items, properties and folders.
    /// </summary>
    public class DAMappingProvider : AbstractMappingProvider
    {
        [NotNull]
        public static DAMappingProvider SharedInstance
        {
            get { return _sharedInstance; }
        }

        public override AbstractMappingContext CreateMappingContext(AbstractMappingContext mappingContextTemplate)
        {
            var template = mappingContextTemplate as DAMappingContext;
            return (template == null) ? new DAMappingContext() : new DAMappingContext(template);
        }

        public override AbstractTypeMappingDefinition NewTypeMappingDefinition()
        {
            return new DATypeMappingDefinition();
        }

        protected override void CollectMemberMappings(AbstractMemberMappingDefinition memberMappingDefinition,
            Type targetType, object targetObject, MemberInfo memberInfo, AbstractMappingContext mappingContext,
            AbstractMapper mapper)
        {
            var daMemberMappingDefinition = memberMappingDefinition as DAMemberMappingDefinition;
            var daMapper = mapper as DAMapper;
            var daMappingContext = mappingContext as DAMappingContext;
            if ((daMemberMappingDefinition == null) || (daMapper == null) || (daMappingContext == null))
            {
                base.CollectMemberMappings(memberMappingDefinition, targetType, targetObject, memberInfo, mappingContext, mapper);
                return;
            }

            Type memberDataType = DAMemberMappingDefinition.GetMemberDataType(memberInfo);

            if (daMemberMappingDefinition.ItemAttribute != null)
            {
                DAItemMapping itemMapping = daMapper.InvokeCreateItemMapping(mappingContext.ParentMapping, daMemberMappingDefinition.ItemAttribute);
                itemMapping.LinkingTarget = new ObjectMemberMappingTarget(memberDataType, targetObject, memberInfo);
                itemMapping.MappingTags = memberMappingDefinition.MappingTags;
                // The mappings of one item (value, timestamp, quality ...) share one source, so that they are read,
                // written and subscribed together.
                DAItemSource itemSource = daMapper.InvokeCreateItemSource(daMappingContext, daMemberMappingDefinition);
                itemMapping.MappingSource = mapper.Mappings.OfType<DAItemMapping>()
                    .Select(mapping => mapping.MappingSource)
                    .FirstOrDefault(source => Equals(source, itemSource)) ?? itemSource;
                mapper.AddMapping(itemMapping);
            }

            if (daMemberMappingDefinition.PropertyAttribute != null)
            {
                DAPropertyMapping propertyMapping = daMapper.InvokeCreatePropertyMapping(mappingContext.ParentMapping, daMemberMappingDefinition.PropertyAttribute);
                propertyMapping.LinkingTarget = new ObjectMemberMappingTarget(memberDataType, targetObject, memberInfo);
                propertyMapping.MappingTags = memberMappingDefinition.MappingTags;
                DAPropertySource propertySource = daMapper.InvokeCreatePropertySource(daMappingContext, daMemberMappingDefinition);
                propertyMapping.MappingSource = mapper.Mappings.OfType<DAPropertyMapping>()
                    .Select(mapping => mapping.MappingSource)
                    .FirstOrDefault(source => Equals(source, propertySource)) ?? propertySource;
                mapper.AddMapping(propertyMapping);
            }

            if (daMemberMappingDefinition.FolderAttribute != null)
            {
                // The folder is mapped, and the object in the member is mapped as a sub-object.
                DAFolderMapping folderMapping = daMapper.InvokeCreateFolderMapping(mappingContext.ParentMapping, daMemberMappingDefinition.FolderAttribute);
                folderMapping.LinkingTarget = new ObjectMemberMappingTarget(memberDataType, targetObject, memberInfo);
                folderMapping.MappingTags = memberMappingDefinition.MappingTags;
                folderMapping.MappingSource = daMapper.InvokeCreateFolderSource(daMappingContext, daMemberMappingDefinition);
                mapper.AddMapping(folderMapping);
                if (memberMappingDefinition.TypeMappingDefinition != null)
                    MapThroughMember(memberMappingDefinition, targetType, targetObject, memberInfo, mappingContext, mapper);
            }
        }

        [NotNull] private static readonly DAMappingProvider _sharedInstance = new DAMappingProvider();
    } // DAMappingProvider
}
