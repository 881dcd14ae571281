using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;

namespace BriviNex.BaseLib.Presentation.Design.Utilities
{
    /// <summary>
    /// Reaches designer internals by reflection, so every lookup can miss; each member then returns
    /// null or an empty result instead of throwing.
    /// </summary>
    internal static class WpfVSxxxxDesignUtilities
    {
        /// <summary>
        /// Returns designer metadata attributes for the type, or for the member when memberName is
        /// set. With inherit, those of base types follow the type's own, ending at System.Object.
        /// Never returns null.
        /// </summary>
        [NotNull]
        internal static IEnumerable<Attribute> GetMetadataAttributes([NotNull] Type type, [CanBeNull] string memberName, bool inherit)
        {
            // Get the metadata store.
            const string vsx2010StoreTypeName = "Microsoft.VisualStudio.DesignTools.Designer.Metadata.GlobalMetadataStore, Microsoft.VisualStudio.DesignTools.Designer";
            // Type.GetType returns null for a type it cannot resolve, so each candidate store is
            // tried in turn and the first one found wins.
            const string vsx2012StoreTypeName = "Microsoft.VisualStudio.DesignTools.Platform.Metadata.GlobalMetadataStore, Microsoft.VisualStudio.DesignTools.Platform";
            const string expressionStoreTypeName = "Microsoft.Expression.DesignModel.Metadata.GlobalMetadataStore, Microsoft.Expression.Platform";
            // Determine the correct type to look for.
            Type storeType = Type.GetType(vsx2012StoreTypeName)
                ?? Type.GetType(vsx2010StoreTypeName)
                // If neither has loaded, check for Expression.
                ?? Type.GetType(expressionStoreTypeName);

            // Access the singleton GlobalMetadataStore.
            object metadataStore = storeType?.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null, null);

            // Attempt to call GetAttributes() using reflection, because it is inaccessible otherwise.
            Type metadataStoreType = metadataStore?.GetType();
            // The overload is chosen by parameter types. A missing method or a non-attribute
            // result both give null here.
            IEnumerable<Attribute> attributes =
                memberName is null
                ? metadataStoreType?.GetMethod("GetAttributes", new[] { typeof(Type) })?.Invoke(metadataStore, new object[] { type })
                     as IEnumerable<Attribute>
                : metadataStoreType?.GetMethod("GetAttributes", new[] { typeof(Type), typeof(string) })?.Invoke(metadataStore, new object[] { type, memberName })
                     as IEnumerable<Attribute>;

            // Recursively run GetMetadataAttributes() on the basetype of this Type, stopping at System.Object.
            if (inherit)
            {
                // Walks one level up per call, so the recursion depth equals the depth of the
                // inheritance chain.
                Type baseType = type.BaseType;
                if (baseType != null)
                {
                    IEnumerable<Attribute> ancestorAttributes = GetMetadataAttributes(baseType, memberName, true);
                    // Either side may be null; the ancestors' attributes are kept even when this
                    // level yields none.
                    attributes = (attributes?.Concat(ancestorAttributes) ?? ancestorAttributes);
                }
            }
            // The empty sequence lets callers chain Concat without null checks.
            return attributes ?? Enumerable.Empty<Attribute>();
        }

        /// <summary>
        ///     Finds the name of the project the item is in.
        /// </summary>
        /// <param name="sceneNodeModelItem">The model item with a scene node.</param>
        /// <returns>
        ///     The project name, or null if not found.
        /// </returns>
        [CanBeNull]
        public static string FindProjectName([NotNull] ModelItem sceneNodeModelItem)
        {
            // Only some model item implementations expose SceneNode; the others give null at this
            // step.
            object sceneNode = sceneNodeModelItem.GetType().GetProperty("SceneNode")?.GetValue(sceneNodeModelItem);
            object projectContext = sceneNode?.GetType().GetProperty("ProjectContext")?.GetValue(sceneNode);
            return projectContext?.GetType().GetProperty("ProjectName")?.GetValue(projectContext) as string;
        }

        /// <summary>
        ///     Gets the value of <c>Attributes</c> property from property entry.
        /// </summary>
        [CanBeNull]
        public static AttributeCollection GetAttributesPropertyValue([CanBeNull] PropertyEntry propertyEntry)
        {
            // Null when the entry is null, has no Attributes property, or that property holds
            // something other than an AttributeCollection.
            return propertyEntry?.GetType().GetProperty("Attributes")?.GetValue(propertyEntry) as AttributeCollection;
        }

        /// <summary>
        ///     Gets the value of <c>Attributes</c> property from a property entry, converted to an array.
        /// </summary>
        [CanBeNull]
        public static Attribute[] GetAttributesPropertyValueAsArray([CanBeNull] PropertyEntry propertyEntry)
        {
            // Implementation details:
            // There is no standard API to get the property attributes from a PropertyEntry object in VS SDK.
        
            AttributeCollection attributeCollection = GetAttributesPropertyValue(propertyEntry);
            // Null, rather than an empty array, tells callers that no attribute source was found
            // at all.
            if (attributeCollection is null)
                return null;

            // Copies the collection so the caller gets a standalone array.
            return attributeCollection.Cast<Attribute>().ToArray();
        }
    
        /// <summary>
        ///     Gets the value of <c>Converter</c> property.
        /// </summary>
        [CanBeNull]
        public static TypeConverter GetConverterPropertyValue([NotNull] PropertyEntry propertyEntry)
        {
            // Unlike the attribute getters, this one expects a non-null entry.
            return propertyEntry.GetType().GetProperty("Converter")?.GetValue(propertyEntry) as TypeConverter;
        }

        /// <summary>
        /// Looks up propertyName among the metadata properties of the entry's property type. It
        /// returns the Attributes of the first match, or GetAllAttributes(true) when that is
        /// absent. Null when there is no match or neither source is available.
        /// </summary>
        [CanBeNull]
        public static Attribute[] GetAttributesPropertyValueOfProperty([CanBeNull] PropertyEntry propertyEntry, [NotNull] string propertyName)
        {
            object propertyType = propertyEntry?.GetType().GetProperty("PropertyTypeId")?.GetValue(propertyEntry);
            object propertyMetadata = propertyType?.GetType().GetProperty("Metadata")?.GetValue(propertyType);
            // The "is" pattern also covers a null or unexpected Properties value, so the loop is
            // skipped.
            if (propertyMetadata?.GetType().GetProperty("Properties")?.GetValue(propertyMetadata) is IEnumerable<object> properties)
            {
                foreach (object property in properties)
                {
                    // Ordinal, case-sensitive match; a null name matches only a null propertyName.
                    if (string.Equals(property?.GetType().GetProperty("Name")?.GetValue(property) as string, propertyName))
                    {
                        // Returns on the first match, even when both sources give null; later
                        // entries with the same name are not examined.
                        return
                            ((property.GetType().GetProperty("Attributes")?.GetValue(property) as AttributeCollection)?.Cast<Attribute>().ToArray()) ??
                            (property.GetType().GetMethod("GetAllAttributes")?.Invoke(property, new object[] { true }) as AttributeCollection)?.Cast<Attribute>().ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///     Obtains the attributes from a model property of a collection.
        /// </summary>
        /// <param name="collectionModelProperty">The collection model property.</param>
        /// <param name="collectionPropertyName">Name of the collection property.</param>
        /// <returns>An array of Attribute instances.</returns>
        /// <remarks>
        ///     The implementation is similar to <see cref="GetAttributesPropertyValueOfProperty" />. It obtains first
        ///     the attributes of the collection model property, and then, if found, those of the property with the given name.
        /// </remarks>
        [CanBeNull]
        public static Attribute[] GetAttributesPropertyValueAsArray([CanBeNull] ModelProperty collectionModelProperty, [CanBeNull] string collectionPropertyName)
        {
            // The collection property's own attributes are the result unless a named metadata
            // property is found below.
            Attribute[] result = ((collectionModelProperty?.GetType().GetProperty("Attributes")?.GetValue(collectionModelProperty) as AttributeCollection)?.Cast<Attribute>().ToArray());

            ModelItemCollection modelItemCollection = collectionModelProperty?.Collection;
            object sceneNode = modelItemCollection?.GetType().GetProperty("SceneNode")?.GetValue(modelItemCollection);
            object propertyMetadata = sceneNode?.GetType().GetProperty("Metadata")?.GetValue(sceneNode);
            if (propertyMetadata?.GetType().GetProperty("Properties")?.GetValue(propertyMetadata) is IEnumerable<object> properties)
            {
                foreach (object property in properties)
                {
                    // A null collectionPropertyName matches only a metadata property whose Name is
                    // null or unreadable.
                    if (string.Equals(property?.GetType().GetProperty("Name")?.GetValue(property) as string, collectionPropertyName))
                    {
                        result =
                            ((property?.GetType().GetProperty("Attributes")?.GetValue(property) as AttributeCollection)?.Cast<Attribute>().ToArray()) ??
                            (property?.GetType().GetMethod("GetAllAttributes")?.Invoke(property, new object[] { true }) as AttributeCollection)?.Cast<Attribute>().ToArray();
                        // The first match replaces the earlier result, even with null when neither
                        // attribute source yields anything.
                        break;
                    }
                }
            }
            // May be null when no source produced attributes.
            return result;
        }
    }
}
