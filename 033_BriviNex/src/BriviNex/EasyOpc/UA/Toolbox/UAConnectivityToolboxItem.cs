/*
 * When the item is dropped on a designer, it creates the base component and then wires companion
 * components to the first one. If a CompositeConnectivity already exists, it marks that component
 * as included. It then finds or creates a PointBinder whose Connectivity is the first component,
 * and a BindingExtender that the binder refers to. Each stage returns early, with whatever was
 * gathered, when a type cannot be resolved or a component is missing.
 */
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
    /// Toolbox item that adds a component from <c>EasyOPC UA Extensions</c> product; that type is meant for <c>Connectivity</c> item.
    /// </summary>
    [Serializable]
    public class UAConnectivityToolboxItem : ExtensionsToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAConnectivityToolboxItem"/> class with the specified component type.
        /// </summary>
        /// <param name="toolType">The type of the component to create from this toolbox item.</param>
        public UAConnectivityToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// The base constructor checks info and restores the item state through Deserialize before
        /// this body runs.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAConnectivityToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            __ContractsRuntime.Requires<ArgumentNullException>(info != null, nameof(info), "value != null");
        }

        /// <seealso cref="ToolboxItem"/>
        [CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [System.Security.SecuritySafeCritical]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base creates the components for the tool type; the steps below only add
            // companions and set properties.
            IComponent[] baseComponents = base.CreateComponentsCore(host, defaultValues);
            // Without a host there is no container to search or add to, so the base result is
            // returned unchanged.
            if ((host == null) || (baseComponents == null))
                return baseComponents;

            // Only the first created component is wired. Any others stay in the returned array as
            // they are.
            IComponent firstComponent = baseComponents[0];
            if (firstComponent == null)
                return baseComponents;
            IComponent[] components = baseComponents;

            // Add the associated CompositeConnectivity component with its properties set.
            Type compositeConnectivityType = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.Connectivity.CompositeConnectivity", true);
            // A CompositeConnectivity is never created here; it is linked only when the container
            // already holds one.
            if (compositeConnectivityType != null)
            {
                IComponent compositeConnectivityComponent = ToolboxUtilities.FindComponent(host.Container, compositeConnectivityType);
                if (compositeConnectivityComponent != null)
                {
                    // This sets the IsIncluded extender property that the composite provides on
                    // firstComponent to true.
                    ToolboxUtilities.ConfigureExtenderProperty(firstComponent, compositeConnectivityComponent, "IsIncluded", true);
                }
            }

            // Add the associated PointBinder component with its properties set.
            Type pointBinderType = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.LiveBinding.PointBinder", true);
            // If the PointBinder type cannot be resolved, the BindingExtender stage is skipped as
            // well.
            if (pointBinderType == null)
                return components;

            // A PointBinder already in the container is reused; a new one is created only when
            // none is found.
            IComponent pointBinderComponent = ToolboxUtilities.FindComponent(host.Container, pointBinderType);
            if (pointBinderComponent == null)
            {
                pointBinderComponent = ToolboxUtilities.CreateComponent(host.Container, pointBinderType);
            }

            if (pointBinderComponent != null)
            {
                // The binder is appended even when its Connectivity is already set, so it appears
                // in the result in both cases.
                components = ToolboxUtilities.AppendComponent(components, pointBinderComponent);
                // An existing Connectivity value is kept. Clearing pointBinderComponent in the
                // else branch stops the BindingExtender stage.
                if (ToolboxUtilities.ObtainProperty(pointBinderComponent, "Connectivity") == null)
                {
                    ToolboxUtilities.ConfigureProperty(pointBinderComponent, "Connectivity", firstComponent);
                }
                else
                {
                    // If 'Connectivity' property cannot be set, no need to continue.
                    pointBinderComponent = null;
                }
            }

            // pointBinderComponent is null here when the binder could not be created, or when it
            // already had a Connectivity.
            if (pointBinderComponent == null)
                return components;

            // Add the associated BindingExtender component with its properties set.
            Type bindingExtenderType = this.GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
            if (bindingExtenderType == null)
                return components;

            IComponent bindingExtenderComponent = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
            // SetupBindingExtender runs only on a newly created extender; a reused one keeps its
            // registrations.
            if (bindingExtenderComponent == null)
            {
                bindingExtenderComponent = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);
                // Add registrations that make it open the right dialog.
                BindingExtenderToolboxItem.SetupBindingExtender(bindingExtenderComponent, host);
            }

            if (bindingExtenderComponent != null)
            {
                components = ToolboxUtilities.AppendComponent(components, bindingExtenderComponent);
                // A BindingExtender reference that the binder already holds is left unchanged.
                if (ToolboxUtilities.ObtainProperty(pointBinderComponent, "BindingExtender") == null)
                {
                    ToolboxUtilities.ConfigureProperty(pointBinderComponent, "BindingExtender", bindingExtenderComponent);
                }
            }

            // Example: in an empty container with every type resolved, the result is [first
            // component, new PointBinder, new BindingExtender], and the CompositeConnectivity step
            // does nothing.
            return components;
        }
    }
}
