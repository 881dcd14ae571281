using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Reflection.Extensions;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// <para>representing extensions to classes BriviNex.BaseLib.LiveMapping.MemberMappingDefinition and BriviNex.BaseLib.LiveMapping.AbstractMappingDefinition specific for OPC UA technology.</para>
    /// <para>
    /// The VSI (live mapping) classes are used primarily indirectly by the VSI-enabled applications that
    /// use live mapping. They are normally not called directly, unless you are developing your own VSI-enabled application,
    /// or fine-tuning some specific behavior of such application. In that case, please refer to the .xml file of the
    /// application and its documentation to find out which live mapping classes are instantiated.
    /// </para>
    /// </summary>
    public sealed class UAMemberMappingDefinition : AbstractMemberMappingDefinition
    {
        /// <summary>
        /// Creates a new instance of the <see cref="UAMemberMappingDefinition" /> class.
        /// </summary>
        /// <param name="name">
        /// The name (usually taken from the corresponding member).
        /// </param>
        public UAMemberMappingDefinition([NotNull] String name)
            : base(name)
        {
            Contract.Requires<ArgumentNullException>(name != null, "name");
        }

        /// <summary>
        /// Called to load this mapping definition from a member info.
        /// </summary>
        /// <param name="memberInfo">
        /// A member info.
        /// </param>
        /// <param name="mappingProvider">
        /// A mapping provider.
        /// </param>
        public override void LoadFromMemberInfo([NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingProvider mappingProvider)
        {
            Contract.Requires<ArgumentNullException>(memberInfo != null, "memberInfo");
            Contract.Requires<ArgumentNullException>(mappingProvider != null, "mappingProvider");

            // The base load runs before the UA attributes are read, keeping the same order as the
            // type-level load.
            base.LoadFromMemberInfo(memberInfo, mappingProvider);
            // Every lookup includes inherited attributes; an absent attribute sets its property to
            // null, so reloading clears values left from an earlier load.
            this.DataAttribute = memberInfo.GetCustomAttribute<UADataAttribute>(true);
            this.DataChangeFilterAttribute = memberInfo.GetCustomAttribute<UADataChangeFilterAttribute>(true);
            this.EndpointAttribute = memberInfo.GetCustomAttribute<UAEndpointAttribute>(true);
            this.MemberAttribute = memberInfo.GetCustomAttribute<UAMemberAttribute>(true);
            this.MonitoringAttribute = memberInfo.GetCustomAttribute<UAMonitoringAttribute>(true);
            this.NodeAttribute = memberInfo.GetCustomAttribute<UANodeAttribute>(true);
            this.ReadAttribute = memberInfo.GetCustomAttribute<UAReadAttribute>(true);
            this.SubscriptionAttribute = memberInfo.GetCustomAttribute<UASubscriptionAttribute>(true);
        }

        /// <summary>
        /// Called to determine if should load from a member info.
        /// </summary>
        /// <param name="memberInfo">
        /// A member info.
        /// </param>
        /// <returns>
        /// <c>true</c> if the load should occur, <c>false</c> otherwise.
        /// </returns>
        public override Boolean ShouldLoadFromMemberInfo([NotNull] MemberInfo memberInfo)
        {
            Contract.Requires<ArgumentNullException>(memberInfo != null, "memberInfo");

            // Any one UA attribute is enough for the member to be loaded, and the base check is
            // only reached when none is present. An attribute type added to LoadFromMemberInfo
            // also has to be listed here, or members carrying only that attribute are never
            // loaded.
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

        UADataAttribute dataAttribute;
        UADataChangeFilterAttribute dataChangeFilterAttribute;
        UAEndpointAttribute endpointAttribute;
        UAMemberAttribute memberAttribute;
        UAMonitoringAttribute monitoringAttribute;
        UANodeAttribute nodeAttribute;
        UASubscriptionAttribute subscriptionAttribute;
        UAReadAttribute readAttribute;

        [CanBeNull]
        public UADataAttribute DataAttribute
        {
            get
            {
                return this.dataAttribute;
            }
            set
            {
                this.dataAttribute = value;
            }
        }

        [CanBeNull]
        public UADataChangeFilterAttribute DataChangeFilterAttribute
        {
            get
            {
                return this.dataChangeFilterAttribute;
            }
            set
            {
                this.dataChangeFilterAttribute = value;
            }
        }

        /// <summary>
        /// The endpoint attribute.
        /// </summary>
        /// <value>
        /// The endpoint attribute.
        /// </value>
        [CanBeNull]
        public UAEndpointAttribute EndpointAttribute
        {
            get
            {
                return this.endpointAttribute;
            }
            set
            {
                this.endpointAttribute = value;
            }
        }

        [CanBeNull]
        public UAMemberAttribute MemberAttribute
        {
            get
            {
                return this.memberAttribute;
            }
            set
            {
                this.memberAttribute = value;
            }
        }

        [CanBeNull]
        public UAMonitoringAttribute MonitoringAttribute
        {
            get
            {
                return this.monitoringAttribute;
            }
            set
            {
                this.monitoringAttribute = value;
            }
        }

        [CanBeNull]
        public UANodeAttribute NodeAttribute
        {
            get
            {
                return this.nodeAttribute;
            }
            set
            {
                this.nodeAttribute = value;
            }
        }

        [CanBeNull]
        public UASubscriptionAttribute SubscriptionAttribute
        {
            get
            {
                return this.subscriptionAttribute;
            }
            set
            {
                this.subscriptionAttribute = value;
            }
        }

        [CanBeNull]
        public UAReadAttribute ReadAttribute
        {
            get
            {
                return this.readAttribute;
            }
            set
            {
                this.readAttribute = value;
            }
        }
    }
}
