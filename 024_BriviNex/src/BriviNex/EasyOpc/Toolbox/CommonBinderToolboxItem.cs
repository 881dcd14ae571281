using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Toolbox;
using BriviNex.BaseLib.Toolbox.Utilities;

namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Represents a toolbox item intended for components
    /// that support auto-binding.
    /// </summary>
    [Serializable]
    public class CommonBinderToolboxItem : ExtensionsToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonBinderToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">The <see cref="Type"/> of the tool to create when this instance of the <see cref="T:System.Drawing.Design.ToolboxItem"/> is invoked; or <see langword="null"/> if the type cannot be determined.</param>
        public CommonBinderToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonBinderToolboxItem"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to retrieve data from.</param>
        /// <param name="context">The context of the serialized data stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">One of the properties contains an invalid value.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "Calling the overridden method is the intended behavior.")]
        protected CommonBinderToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already dereferenced info by this point, so this check only
            // restates the contract for this class.
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        /// <inheritdoc/>
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The composite object will be returned from this method, so it should not be disposed here.")]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base creates the dropped component itself. Returning early keeps the designer's
            // default result when there is no host or nothing was created.
            var components = base.CreateComponentsCore(host, defaultValues);
            if ((host == null) || (components == null))
                return components;
            // Only the first component is wired. Any further components returned by the base are
            // kept but never configured.
            var component = components[0];
            if (component == null)
                return components;

            // Create binding extender
            {
                // The type is looked up by name through the host (which adds the assembly reference), so this
                // toolbox assembly needs no compile-time reference to the extensions assembly. If
                // the type is missing, the component is returned unwired.
                var type = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                    "BriviNex.BaseLib.LiveBinding.BindingExtender", reference: true);
                if (type == null)
                    return components;
                // The form reuses one shared BindingExtender. A new one is created and set up only
                // if the container holds none.
                var bindingExtender = ToolboxUtilities.FindComponent(host.Container, type);
                if (bindingExtender == null)
                {
                    bindingExtender = ToolboxUtilities.CreateComponent(host.Container, type);
                    BindingExtenderToolboxItem.SetupBindingExtender(bindingExtender, host);
                }
                // Creation can yield null. In that case the result stays as the single original
                // component.
                if (bindingExtender != null)
                {
                    // Set the property value only if we obtained a component (either found or created)
                    components = new[] { component, bindingExtender };
                    // An existing BindingExtender value on the component is never overwritten.
                    if (ToolboxUtilities.ObtainProperty(component, "BindingExtender") == null)
                    {
                        ToolboxUtilities.ConfigureProperty(component, "BindingExtender",
                             bindingExtender);
                    }
                }
            }

            return components;
        }

    }
}
