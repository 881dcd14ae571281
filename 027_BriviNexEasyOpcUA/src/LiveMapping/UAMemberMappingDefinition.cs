using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.LiveMapping;
using JetBrains.Annotations;
using BriviNex.BaseLib.Reflection.Extensions;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// An object that defines mapping of a .NET member to UA nodes, through attributes applied to the member.
    /// </summary>
    public sealed class UAMemberMappingDefinition : AbstractMemberMappingDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAMemberMappingDefinition" /> class.
        /// </summary>
        /// <param name="name">
        /// Logical name of the member.
        /// </param>
        public UAMemberMappingDefinition([NotNull] string name)
            : base(name)
        {
            // Runs after the base constructor has already received the name, so a null name may
            // fail there first.
            ContractUtils.RequiresNotNull(name, "name");
        }

        /// <summary>
        /// Gets or sets the <see cref="UADataAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UADataAttribute" />.
        /// </value>
        [CanBeNull]
        public UADataAttribute DataAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UADataChangeFilterAttribute" /> to be applied.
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
        /// Gets or sets the <see cref="UAEndpointAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UAEndpointAttribute" />.
        /// </value>
        [CanBeNull]
        public UAEndpointAttribute EndpointAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="UAMemberAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UAMemberAttribute" />.
        /// </value>
        [CanBeNull]
        public UAMemberAttribute MemberAttribute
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
        /// Gets or sets the <see cref="UANodeAttribute" /> to be applied.
        /// </summary>
        /// <value>
        /// A <see cref="UANodeAttribute" />.
        /// </value>
        [CanBeNull]
        public UANodeAttribute NodeAttribute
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
        /// Initializes the member mapping definition from an instance of <see cref="MemberInfo" />.
        /// </summary>
        /// <param name="memberInfo">
        /// The instance of <see cref="MemberInfo" />.
        /// </param>
        /// <param name="mappingProvider">
        /// Mapping provider used to create new instances of <see cref="AbstractTypeMappingDefinition" />
        /// and <see cref="AbstractMemberMappingDefinition" />.
        /// </param>
        public override void LoadFromMemberInfo([NotNull] MemberInfo memberInfo,
            [NotNull] AbstractMappingProvider mappingProvider)
        {
            // Chain the base class
            base.LoadFromMemberInfo(memberInfo, mappingProvider);

            // Load attributes from the member info
            DataAttribute = memberInfo.GetCustomAttribute<UADataAttribute>(true);
            // Inherit=true reaches attributes on overridden members in base classes; a member
            // without an attribute ends up with null here, even if it was set before.
            DataChangeFilterAttribute = memberInfo.GetCustomAttribute<UADataChangeFilterAttribute>(true);
            EndpointAttribute = memberInfo.GetCustomAttribute<UAEndpointAttribute>(true);
            MemberAttribute = memberInfo.GetCustomAttribute<UAMemberAttribute>(true);
            MonitoringAttribute = memberInfo.GetCustomAttribute<UAMonitoringAttribute>(true);
            NodeAttribute = memberInfo.GetCustomAttribute<UANodeAttribute>(true);
            ReadAttribute = memberInfo.GetCustomAttribute<UAReadAttribute>(true);
            // The type-level attributes collected by UATypeMappingDefinition are not merged in; a
            // member-level null here does not mean the type supplies nothing.
            SubscriptionAttribute = memberInfo.GetCustomAttribute<UASubscriptionAttribute>(true);
        }

        /// <summary>
        /// Determines whether the current member mapping definition needs to be updated from the specified instance of
        /// <see cref="MemberInfo" />.
        /// </summary>
        /// <param name="memberInfo">
        /// The instance of <see cref="MemberInfo" />.
        /// </param>
        /// <returns>
        /// <c>true</c> if the current member mapping definition needs to be updated from the specified instance of
        /// <see cref="MemberInfo" />;
        /// <c>false</c> if it does not.
        /// </returns>
        public override bool ShouldLoadFromMemberInfo([NotNull] MemberInfo memberInfo)
        {
            // Any one UA attribute, including one inherited from an overridden member, is enough
            // to load the member; the base check runs last, so it is only consulted when none of
            // the UA attributes are present.
            return
                memberInfo.HasCustomAttribute(typeof(UADataAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UADataChangeFilterAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UAEndpointAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UAMemberAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UAMonitoringAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UANodeAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UAReadAttribute), true) ||
                memberInfo.HasCustomAttribute(typeof(UASubscriptionAttribute), true) ||
                base.ShouldLoadFromMemberInfo(memberInfo);
        }
    }
}
