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
    /// Represents a toolbox item intended for components that provide connectivity.
    /// </summary>
    [Serializable]
    public class DAConnectivityToolboxItem : ExtensionsToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAConnectivityToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">The <see cref="Type"/> of the tool to create when this instance of the <see cref="T:System.Drawing.Design.ToolboxItem"/> is invoked; or <see langword="null"/> if the type cannot be determined.</param>
        public DAConnectivityToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAConnectivityToolboxItem"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to retrieve data from.</param>
        /// <param name="context">The context of the serialized data stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">One of the properties contains an invalid value.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "Calling the overridden method is the intended behavior.")]
        protected DAConnectivityToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        /// <inheritdoc/>
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The composite object will be returned from this method, so it should not be disposed here.")]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // Same guard as CommonBinderToolboxItem: nothing is wired without a host or a first
            // component.
            var components = base.CreateComponentsCore(host, defaultValues);
            if ((host == null) || (components == null))
                return components;
            var component = components[0];
            if (component == null)
                return components;

            // Establish and include in composite, if possible: any composite connectivity
            {
                // This step is optional. If no CompositeConnectivity type or instance exists, the
                // code goes on to the binder step.
                var type = this.GetType(host,
                    new AssemblyName("BriviNex.BaseLibExtensions"),
                    "BriviNex.BaseLib.Connectivity.CompositeConnectivity",
                    reference: true);
                if (type != null)
                {
                    // An existing composite is only found, never created. The new component is
                    // included in it only when the form already has one.
                    var compositeConnectivity = ToolboxUtilities.FindComponent(host.Container, type);
                    if (compositeConnectivity != null)
                    {
                        // Try setting IsIncluded to true (will still fail if the property is read-only)
                        ToolboxUtilities.ConfigureExtenderProperty(component, compositeConnectivity,
                            "IsIncluded", true);
                    }
                }
            }

            // Establish meta-component
            {
                // If PointBinder cannot be resolved, the composite inclusion above still stands
                // but no binding is set up.
                var type = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                    "BriviNex.BaseLib.LiveBinding.PointBinder", reference: true);
                if (type == null)
                    return components;
                // One PointBinder per container is reused.
                var pointBinder = ToolboxUtilities.FindComponent(host.Container, type);
                if (pointBinder == null)
                {
                    pointBinder = ToolboxUtilities.CreateComponent(host.Container, type);
                }
                // The binder is added to the result even when its Connectivity is already set, so
                // it is reported either way.
                if (pointBinder != null)
                {
                    // Add to the collection
                    components = ToolboxUtilities.AppendComponent(components, pointBinder);

                    // Try setting the connectivity (can fail if read-only)
                    if (ToolboxUtilities.ObtainProperty(pointBinder, "Connectivity") == null)
                    {
                        // The binder is bound to the new component only if its Connectivity is
                        // still unset. An already-bound binder is left alone, and the
                        // BindingExtender step is skipped.
                        ToolboxUtilities.ConfigureProperty(pointBinder, "Connectivity",
                            component);
                    }
                    else
                        pointBinder = null;
                }

                // A null value here means either the binder is unavailable or it was already bound
                // to another connectivity.
                if (pointBinder == null)
                    return components;

                // Create binding extender
                {
                    // This part runs only for a binder that was just bound to this component.
                    var bindingExtenderType = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                        "BriviNex.BaseLib.LiveBinding.BindingExtender", reference: true);
                    if (bindingExtenderType == null)
                        return components;
                    // One BindingExtender is shared per container, just as in
                    // CommonBinderToolboxItem.
                    var bindingExtender = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
                    if (bindingExtender == null)
                    {
                        bindingExtender = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);
                        BindingExtenderToolboxItem.SetupBindingExtender(bindingExtender, host);
                    }
                    if (bindingExtender != null)
                    {
                        // Add to the collection
                        components = ToolboxUtilities.AppendComponent(components, bindingExtender);

                        // Try setting the property (can fail if read-only)
                        if (ToolboxUtilities.ObtainProperty(pointBinder, "BindingExtender") == null)
                        {
                            // An existing BindingExtender on the binder is never replaced.
                            ToolboxUtilities.ConfigureProperty(pointBinder, "BindingExtender",
                                bindingExtender);
                        }
                    }
                }
            }

            return components;
        }
    }
}
