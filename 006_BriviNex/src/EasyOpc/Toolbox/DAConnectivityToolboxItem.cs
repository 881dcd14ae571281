using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Toolbox;
using BriviNex.BaseLib.Toolbox.Utilities;


namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Represents the DAConnectivity component for Visual Studio toolbox.
    /// </summary>
    [Serializable]
    public class DAConnectivityToolboxItem : CommonToolboxItem
    {
        /// <summary>
        /// Constructor to support deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected DAConnectivityToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already consumed info, so this assert only restates the
            // precondition.
            Trace.Assert(info != null);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DAConnectivityToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">
        /// The <see cref="System.Type" /> of the tool for which to create a <see cref="T:System.Drawing.Design.ToolboxItem" />,
        /// or null if the <see cref="T:System.Drawing.Design.ToolboxItem" /> does not represent a <see cref="T:System.Type" />.
        /// </param>
        public DAConnectivityToolboxItem([CanBeNull] Type toolType) : base(toolType)
        {
        }

        /// <summary>
        /// Creates new components.
        /// </summary>
        /// <param name="host">
        /// An <see cref="T:System.ComponentModel.Design.IDesignerHost" /> that specifies the location of the
        /// ToolboxItem's additional resources.
        /// </param>
        /// <param name="defaultValues">
        /// An <see cref="T:System.Collections.IDictionary" /> that specifies the default property values for the created component,
        /// or a null reference (Nothing in Visual Basic) if the component does not have default values.
        /// </param>
        /// <returns>
        /// An array of new components created by the ToolboxItem.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SecuritySafeCritical]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base creates the dropped component. The rest of the method extends or wires up
            // this result.
            IComponent[] createdComponents = base.CreateComponentsCore(host, defaultValues);

            // A missing host means there is no container to work with. The base result, even if
            // null or empty, is returned unchanged.
            if ((host == null) || (createdComponents == null) || (createdComponents.Length <= 0))
            {
                return createdComponents;
            }

            // Extract the first component
            IComponent component = createdComponents[0];
            // Slot 0 is treated as the new connectivity. If it is null, all wiring is skipped.
            if (component == null)
            {
                return createdComponents;
            }

            // Continue working with the array of components
            IComponent[] modifiedCreatedComponents = createdComponents;

            // Composite connectivity
            Type compositeConnectivityType = GetType(host,
                                                     new AssemblyName("BriviNex.BaseLib"),
                                                     "BriviNex.BaseLib.Connectivity.CompositeConnectivity", true);
            // If the type cannot be resolved, only the composite step is skipped.
            if (compositeConnectivityType != null)
            {
                // Find composite connectivity component
                IComponent compositeConnectivity = ToolboxUtilities.FindComponent(host.Container,
                                                                                  compositeConnectivityType);
                // A composite is never created here; only an existing one gains the new
                // connectivity.
                if (compositeConnectivity != null)
                {
                    // Configure the component extender property, which causes new connectivity to be included in the composite connectivity.
                    ToolboxUtilities.ConfigureExtenderProperty(component, compositeConnectivity, "IsIncluded", true);
                }
            }

            // Create a PointBinder if necessary
            Type pointBinderType = GetType(host,
                                           new AssemblyName("BriviNex.BaseLib"),
                                           "BriviNex.BaseLib.LiveBinding.PointBinder", true);
            // With no PointBinder type, the result is returned with only the composite wiring
            // applied.
            if (pointBinderType == null)
            {
                return modifiedCreatedComponents;
            }

            // Find point binder or create it
            IComponent pointBinder = ToolboxUtilities.FindComponent(host.Container, pointBinderType);
            // The existing binder in the container is reused, so there is only one per container.
            if (pointBinder == null)
            {
                pointBinder = ToolboxUtilities.CreateComponent(host.Container, pointBinderType);
            }

            // If creation returned null, the binder and extender steps are both skipped.
            if (pointBinder != null)
            {
                // Add to the list of components to be returned
                modifiedCreatedComponents = ToolboxUtilities.AppendComponent(modifiedCreatedComponents, pointBinder);

                // OK, we can configure the point binder (if it is not already used).
                if (ToolboxUtilities.ObtainProperty(pointBinder, "Connectivity") == null)
                {
                    // A binder that is already bound keeps its connectivity, and the extender step
                    // is then skipped.
                    ToolboxUtilities.ConfigureProperty(pointBinder, "Connectivity", component);
                }
                else
                {
                    // Binding not set up, do not create the binding extender.
                    pointBinder = null;
                }
            }

            // Create a BindingExtender if necessary and if the point binder was created and configured.
            if (pointBinder == null)
            {
                // No newly wired binder means no extender is added.
                return modifiedCreatedComponents;
            }

            // The extender is handled after the binder because it is attached to that binder.
            Type bindingExtenderType = GetType(host,
                                               new AssemblyName("BriviNex.BaseLib"),
                                               "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
            // When the extender type is unresolved, the binder is returned without one.
            if (bindingExtenderType == null)
            {
                return modifiedCreatedComponents;
            }

            // Find binding extender or create it
            IComponent bindingExtender = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
            // Only a new extender is set up. A reused extender keeps its existing settings.
            if (bindingExtender == null)
            {
                bindingExtender = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);

                // Configure the extender (once at creation time only)
                BaseLib.Toolbox.BindingExtenderToolboxItem.SetupBindingExtender(bindingExtender, host);
            }

            // A found extender is appended too, which gives at most three components in the
            // result.
            if (bindingExtender != null)
            {
                // Add to the list of components to be returned
                modifiedCreatedComponents = ToolboxUtilities.AppendComponent(modifiedCreatedComponents, bindingExtender);

                // OK, we can configure the point binder (if it is not already used)
                if (ToolboxUtilities.ObtainProperty(pointBinder, "BindingExtender") == null)
                {
                    // An extender that is already assigned is left in place.
                    ToolboxUtilities.ConfigureProperty(pointBinder, "BindingExtender", bindingExtender);
                }
            }

            // Finally, return the array of components
            return modifiedCreatedComponents;
        }
    }
}
