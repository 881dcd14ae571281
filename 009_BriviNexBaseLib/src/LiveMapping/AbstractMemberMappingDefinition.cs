using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Abstract member mapping definition model for a type.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public abstract class AbstractMemberMappingDefinition
    {
        /// <summary>
        /// This field is set only through the property setter, which rejects null.
        /// </summary>
        private List<string> _mappingTags;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractMemberMappingDefinition"/> class.
        /// </summary>
        /// <param name="name">The name of the member mapping.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected AbstractMemberMappingDefinition([NotNull] string name)
        {
            // The name is checked before any state is set, and it cannot be changed afterwards.
            this.CodeContractsVerifyAllArgumentsNotNull(name);

            // The list is set through the overridable property; the setter runs here, before the
            // derived constructor runs.
            MappingTags = new List<string>();
            // Name has a private setter, so it is set only here.
            Name = name;
        }

        /// <summary>
        /// Gets or sets the mapping tags.
        /// </summary>
        /// <value>
        /// The mapping tags.
        /// </value>
        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public List<string> MappingTags
        {
            get { return _mappingTags; }
            set
            {
                // Null is rejected so that LoadFromMemberInfo can always call AddRange without
                // checking.
                CodeContracts.VerifyNotNull(value);
                _mappingTags = value;
            }
        }

        /// <summary>
        /// Gets or sets the meta member attribute.
        /// </summary>
        [CanBeNull]
        public MetaMemberAttribute MetaMemberAttribute
        {
            get; set;
        }

        /// <summary>
        /// Gets the name of the member mapping.
        /// </summary>
        [NotNull]
        public string Name
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the type mapping definition.
        /// </summary>
        [CanBeNull]
        public AbstractTypeMappingDefinition TypeMappingDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// Reads all information of the member mapping from specified member info.
        /// </summary>
        /// <param name="memberInfo">The member info.</param>
        /// <param name="mappingProvider">The mapping provider.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void LoadFromMemberInfo([NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingProvider mappingProvider)
        {
            this.CodeContractsVerifyAllArgumentsNotNull(memberInfo, mappingProvider);

            // GetDataType may return null, and then no type mapping definition is looked up.
            Type memberDataType = memberInfo.GetDataType();
            if (memberDataType != null)
                TypeMappingDefinition = mappingProvider.GetTypeMappingDefinition(memberDataType);

            // Inherited attributes count as well; if there are none, an empty list is returned.
            var mappingTagAttributeList = memberInfo.GetCustomAttributesNotNull<MappingTagAttribute>(true);
            // The tags are appended, not replaced, so calling this twice duplicates them; tags
            // that were already present are kept.
            MappingTags.AddRange(mappingTagAttributeList.Select(attribute => attribute.Tag));

            // If the attribute is missing this is set to null, which overwrites any value set
            // before.
            MetaMemberAttribute = memberInfo.GetCustomAttribute<MetaMemberAttribute>(true);
        }

        /// <summary>
        /// Determines whether the member info should be loaded into the member mapping definition.
        /// </summary>
        /// <param name="memberInfo">The member info.</param>
        /// <returns>
        ///   <c>true</c> if the member info should be loaded; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool ShouldLoadFromMemberInfo([NotNull] MemberInfo memberInfo)
        {
            // Null members are rejected before the attribute lookups.
            this.CodeContractsVerifyAllArgumentsNotNull(memberInfo);

            // A member is loaded when it has either attribute, inherited ones included.
            return memberInfo.HasCustomAttribute(typeof(MappingTagAttribute), true) ||
                    memberInfo.HasCustomAttribute(typeof(MetaMemberAttribute), true);
        }
    }
}
