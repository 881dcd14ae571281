using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.LiveMapping;
using JetBrains.Annotations;
using BriviNex.BaseLib.Reflection.Extensions;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// An object that defines mapping of a .NET type through type definition and/or member
    /// definitions.
    /// </summary>
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class UATypeMappingDefinition : AbstractTypeMappingDefinition
    {
        /// <summary>
        /// Gets or sets the <see cref="UADataChangeFilterAttribute" /> to be applied to the type that is mapped.
        /// </summary>
        /// <value>
        /// A <see cref="UADataChangeFilterAttribute" />.
        /// </value>
        [CanBeNull]
        public UADataChangeFilterAttribute DataChangeFilterAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UANamespaceAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UANamespaceAttribute" />.
        /// </value>
        [CanBeNull]
        public UANamespaceAttribute NamespaceAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UANodeIdTemplateAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UANodeIdTemplateAttribute" />.
        /// </value>
        [CanBeNull]
        public UANodeIdTemplateAttribute NodeIdTemplateAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UAMonitoringAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UAMonitoringAttribute" />.
        /// </value>
        [CanBeNull]
        public UAMonitoringAttribute MonitoringAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UAReadAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UAReadAttribute" />.
        /// </value>
        [CanBeNull]
        public UAReadAttribute ReadAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UASubscriptionAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UASubscriptionAttribute" />.
        /// </value>
        [CanBeNull]
        public UASubscriptionAttribute SubscriptionAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes the type mapping definition from a .NET type.
        /// </summary>
        /// <param name="type">
        /// .NET type to load from.
        /// </param>
        /// <param name="mappingProvider">
        /// Mapping provider used to create new instances of <see cref="AbstractMemberMappingDefinition" />.
        /// </param>
        /// <remarks>
        /// <para>
        /// This method loads type definitions and member definitions in that type from a .NET type.
        /// </para>
        /// </remarks>
        public override void LoadFromType([NotNull] Type type, [NotNull] AbstractMappingProvider mappingProvider)
        {
            // Chain the base class
            base.LoadFromType(type, mappingProvider);

            // Load attributes from the type
            DataChangeFilterAttribute = type.GetCustomAttribute<UADataChangeFilterAttribute>(true);
            // Each lookup passes inherit=true, so an attribute on a base class applies to derived
            // types unless the derived type declares its own.
            NamespaceAttribute = type.GetCustomAttribute<UANamespaceAttribute>(true);
            NodeIdTemplateAttribute = type.GetCustomAttribute<UANodeIdTemplateAttribute>(true);
            MonitoringAttribute = type.GetCustomAttribute<UAMonitoringAttribute>(true);
            ReadAttribute = type.GetCustomAttribute<UAReadAttribute>(true);
            // Attributes that are absent leave the property null, overwriting any value set before
            // this call; callers must treat null as "not specified".
            SubscriptionAttribute = type.GetCustomAttribute<UASubscriptionAttribute>(true);
        }

        /// <summary>
        /// Determines whether the specified .NET type needs to be loaded into a new
        /// <see cref="UATypeMappingDefinition" />.
        /// </summary>
        /// <param name="type">
        /// .NET type to load from.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified .NET type need to be loaded into a new
        /// <see cref="UATypeMappingDefinition" />;
        /// <c>false</c> if the previously created instance can be used.
        /// </returns>
        public override bool ShouldLoadFromType([NotNull] Type type)
        {
            // A type is loaded into a new definition when the base requires it or when it, or a
            // base class, carries UATypeAttribute; otherwise the previously created definition is
            // reused.
            return base.ShouldLoadFromType(type)
                || type.HasCustomAttribute(typeof(UATypeAttribute), true);
        }

        /// <summary>
        /// Creates a new instance of a member mapping definition.
        /// </summary>
        /// <param name="name">
        /// The logical name of the member.
        /// </param>
        /// <returns>
        /// A new instance of <see cref="AbstractMemberMappingDefinition" />.
        /// </returns>
        [NotNull]
        protected override AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] string name)
        {
            // Member definitions created for this type are always UA-specific, so the type's
            // members get the UA attributes read by UAMemberMappingDefinition.
            return new UAMemberMappingDefinition(name);
        }
    }
}
