using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox;
using BriviNex.BaseLib.Toolbox.Utilities;
using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Toolbox
{
    /// <summary>
    /// Toolbox item that adds a component from <c>EasyOPC UA Extensions</c> product; that type is meant for LiveBinding item.
    /// </summary>
    [Serializable]
    public class UABinderToolboxItem : ExtensionsToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UABinderToolboxItem"/> class with the specified component type.
        /// </summary>
        /// <param name="toolType">The type of the component to create from this toolbox item.</param>
        public UABinderToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// Relies on the ExtensionsToolboxItem serialization constructor for Deserialize; this
        /// class adds no state of its own.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABinderToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            __ContractsRuntime.Requires<ArgumentNullException>(info != null, nameof(info), "value != null");
        }

        /// <seealso cref="ToolboxItem"/>
        [CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Security.SecuritySafeCritical]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base call creates the main component; the BindingExtender is then added beside
            // it.
            IComponent[] baseComponents = base.CreateComponentsCore(host, defaultValues);
            if ((host == null) || (baseComponents == null))
                return baseComponents;

            // Only the first created component is returned; any further base components are
            // dropped when the array is rebuilt below.
            IComponent firstComponent = baseComponents[0];
            if (firstComponent == null)
                return baseComponents;
            IComponent[] components = baseComponents;

            // Add the associated BindingExtender component with its properties set.
            Type bindingExtenderType = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
            // If BaseLibExtensions cannot be resolved, only the base components are returned.
            if (bindingExtenderType == null)
                return components;

            // An existing BindingExtender on the form is reused, so there is one extender per
            // form.
            IComponent bindingExtenderComponent = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
            if (bindingExtenderComponent == null)
            {
                bindingExtenderComponent = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);
                // Add registrations that make it open the right dialog.
                BindingExtenderToolboxItem.SetupBindingExtender(bindingExtenderComponent, host);
            }

            if (bindingExtenderComponent != null)
            {
                // The result is exactly two components, the main one and the extender.
                components = new[] { firstComponent, bindingExtenderComponent };
                // An existing BindingExtender assignment on the component is kept, not replaced.
                if (ToolboxUtilities.ObtainProperty(firstComponent, "BindingExtender") == null)
                {
                    ToolboxUtilities.ConfigureProperty(firstComponent, "BindingExtender", bindingExtenderComponent);
                }
            }

            return components;
        }
    }
}
