using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Abstract type mapping definition model.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public abstract class AbstractTypeMappingDefinition
    {
        /// <summary>
        /// The underlying member mapping definition collection.
        /// </summary>
        [NotNull]
        private readonly List<AbstractMemberMappingDefinition> _memberMappingDefinitionList = new List<AbstractMemberMappingDefinition>();

        /// <summary>
        /// Creates a new member mapping definition of a derived type.
        /// </summary>
        [NotNull]
        protected abstract AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] string name);

        /// <summary>
        /// Gets the member mapping definition collection.
        /// </summary>
        /// <value>
        /// The member mapping definition collection.
        /// </value>
        [NotNull]
        public IEnumerable<AbstractMemberMappingDefinition> MemberMappingDefinitionList
        {
            // The list is exposed only as IEnumerable, so callers outside this class cannot add
            // entries; only LoadFromType does.
            get { return _memberMappingDefinitionList; }
        }

        /// <summary>
        /// Loads the member mapping definition collection from type.
        /// </summary>
        /// <param name="type">A type.</param>
        /// <param name="mappingProvider">The mapping provider.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void LoadFromType([NotNull] Type type, [NotNull] AbstractMappingProvider mappingProvider)
        {
            // Both arguments are checked before the reflection call, because a null provider would
            // fail when its binding flags are read.
            this.CodeContractsVerifyAllArgumentsNotNull(type, mappingProvider);

            // The binding flags decide which members are returned; MemberTypes then filters them
            // further.
            var memberInfoArray = type.GetMembers(mappingProvider.MemberBindingFlags);
            foreach (var memberInfo in memberInfoArray)
            {
                // Skip members that do not fit the filter set by the mapping provider
                if ((memberInfo.MemberType & mappingProvider.MemberTypes) == 0)
                    continue;
                // A derived type may need a new member mapping definition instance
                var memberMappingDefinition = NewMemberMappingDefinition(memberInfo.Name);
                // A new definition is created for each member and then dropped when the member
                // does not qualify.
                if (!memberMappingDefinition.ShouldLoadFromMemberInfo(memberInfo))
                    continue;
                // The definition is loaded before it is added, so the list never holds one that
                // has not been loaded.
                memberMappingDefinition.LoadFromMemberInfo(memberInfo, mappingProvider);
                // Entries are appended, so calling LoadFromType again adds duplicates.
                _memberMappingDefinitionList.Add(memberMappingDefinition);
            }
        }

        /// <summary>
        /// Determines whether the type info should be loaded into the type mapping definition.
        /// </summary>
        /// <param name="type">A type.</param>
        /// <returns>
        ///   <c>true</c> if the type should be loaded; otherwise <c>false</c>.
        /// </returns>
        public virtual bool ShouldLoadFromType([NotNull] Type type)
        {
            // The argument is checked even though the result does not depend on it.
            this.CodeContractsVerifyAllArgumentsNotNull(type);
            return false;
        }
    }
}
