using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A type mapping definition.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The VSI (live mapping) classes are used primarily indirectly by the VSI-enabled applications that
    /// use live mapping. They are normally not called directly, unless you are developing your own VSI-enabled application,
    /// or fine-tuning some specific behavior of such application. In that case, please refer to the .xml file of the
    /// application and its documentation to find out which live mapping classes are instantiated.
    /// </para>
    /// </remarks>
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UATypeMappingDefinition_members.html">UATypeMappingDefinition members</seealso>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class UATypeMappingDefinition : AbstractTypeMappingDefinition
    {
        /// <summary>
        /// Called to load this mapping definition from a type.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <param name="mappingProvider">
        /// The mapping provider.
        /// </param>
        public override void LoadFromType([NotNull] Type type, [NotNull] AbstractMappingProvider mappingProvider)
        {
            Contract.Requires<ArgumentNullException>(type != null, "type");
            Contract.Requires<ArgumentNullException>(mappingProvider != null, "mappingProvider");

            // The base load runs first so that its state is in place before the UA-specific
            // attributes are read.
            base.LoadFromType(type, mappingProvider);
            // Each lookup passes true to include inherited attributes, so a derived class picks up
            // settings declared on its base class; a missing attribute leaves the property null.
            this.DataChangeFilterAttribute = type.GetCustomAttribute<UADataChangeFilterAttribute>(true);
            this.NamespaceAttribute = type.GetCustomAttribute<UANamespaceAttribute>(true);
            this.NodeIdTemplateAttribute = type.GetCustomAttribute<UANodeIdTemplateAttribute>(true);
            this.MonitoringAttribute = type.GetCustomAttribute<UAMonitoringAttribute>(true);
            this.ReadAttribute = type.GetCustomAttribute<UAReadAttribute>(true);
            this.SubscriptionAttribute = type.GetCustomAttribute<UASubscriptionAttribute>(true);
        }

        /// <summary>
        /// Determines whether to load from the specified type.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// <c>true</c> if should load from the specified type; otherwise, <c>false</c>.
        /// </returns>
        public override Boolean ShouldLoadFromType([NotNull] Type type)
        {
            Contract.Requires<ArgumentNullException>(type != null, "type");

            // The base result is tried first; UATypeAttribute, including one inherited, only adds
            // types that the base would otherwise skip.
            return base.ShouldLoadFromType(type) || type.HasCustomAttribute(typeof(UATypeAttribute), true);
        }

        /// <summary>
        /// New instance of a member mapping definition.
        /// </summary>
        /// <param name="name">
        /// The name (usually taken from the corresponding member).
        /// </param>
        /// <returns>
        /// The new instance.
        /// </returns>
        [NotNull]
        protected override AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] String name)
        {
            Contract.Requires<ArgumentNullException>(name != null, "name");
            Contract.Ensures(Contract.Result<AbstractMemberMappingDefinition>() != null);

            // Overriding this factory makes every member definition created for a UA type a
            // UAMemberMappingDefinition, which LoadFromMemberInfo then fills with the UA
            // attributes.
            return new UAMemberMappingDefinition(name);
        }

        /// <summary>
        /// The data change filter attribute.
        /// </summary>
        /// <value>
        /// The data change filter attribute.
        /// </value>
        [CanBeNull]
        public UADataChangeFilterAttribute DataChangeFilterAttribute { get; set; }

        /// <summary>
        /// The namespace attribute.
        /// </summary>
        /// <value>
        /// The namespace attribute.
        /// </value>
        [CanBeNull]
        public UANamespaceAttribute NamespaceAttribute { get; set; }

        /// <summary>
        /// The node id template attribute.
        /// </summary>
        /// <value>
        /// The node id template attribute.
        /// </value>
        [CanBeNull]
        public UANodeIdTemplateAttribute NodeIdTemplateAttribute { get; set; }

        /// <summary>
        /// The monitoring attribute.
        /// </summary>
        /// <value>
        /// The monitoring attribute.
        /// </value>
        [CanBeNull]
        public UAMonitoringAttribute MonitoringAttribute { get; set; }

        /// <summary>
        /// The read attribute.
        /// </summary>
        /// <value>
        /// The read attribute.
        /// </value>
        [CanBeNull]
        public UAReadAttribute ReadAttribute { get; set; }

        /// <summary>
        /// The subscription attribute.
        /// </summary>
        /// <value>
        /// The subscription attribute.
        /// </value>
        [CanBeNull]
        public UASubscriptionAttribute SubscriptionAttribute { get; set; }
    }
}
