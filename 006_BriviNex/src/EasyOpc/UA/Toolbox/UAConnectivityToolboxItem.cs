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

namespace BriviNex.EasyOpc.UA.Toolbox
{
    /// <summary>
    /// Represents the UAConnectivity component for Visual Studio toolbox.
    /// </summary>
    [Serializable]
    public class UAConnectivityToolboxItem : CommonToolboxItem
    {
        /// <summary>
        /// Constructor to support deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAConnectivityToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor has already used info by this point, so this assert only
            // documents the precondition.
            Trace.Assert(info != null);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="UAConnectivityToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">
        /// The <see cref="System.Type" /> of the tool for which to create a <see cref="T:System.Drawing.Design.ToolboxItem" />,
        /// or null if the <see cref="T:System.Drawing.Design.ToolboxItem" /> does not represent a <see cref="T:System.Type" />.
        /// </param>
        public UAConnectivityToolboxItem([CanBeNull] Type toolType) : base(toolType)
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
            // The base call creates the dragged component. Everything after it only adds to that
            // result or wires it up.
            IComponent[] createdComponents = base.CreateComponentsCore(host, defaultValues);

            // Without a host there is no container to search, so the base result is returned
            // unchanged. An empty or null array is also returned as is.
            if ((host == null) || (createdComponents == null) || (createdComponents.Length <= 0))
            {
                return createdComponents;
            }

            // Extract the first component
            IComponent component = createdComponents[0];
            // Slot 0 is taken to be the connectivity just dropped. If it is null, no wiring is
            // attempted.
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
            // The type is resolved through the host by name. When BaseLib cannot be resolved, the
            // composite step is skipped and the method still goes on.
            if (compositeConnectivityType != null)
            {
                // Find composite connectivity component
                IComponent compositeConnectivity = ToolboxUtilities.FindComponent(host.Container, compositeConnectivityType);
                // Only an existing composite is used here; one is never created for this step.
                if (compositeConnectivity != null)
                {
                    // Configure the component extender property, which causes new connectivity to be included in the composite
                    // connectivity.
                    ToolboxUtilities.ConfigureExtenderProperty(component, compositeConnectivity, "IsIncluded", true);
                }
            }

            // Create a PointBinder if necessary
            Type pointBinderType = GetType(host,
                new AssemblyName("BriviNex.BaseLib"),
                "BriviNex.BaseLib.LiveBinding.PointBinder", true);
            // Without a PointBinder type, the composite wiring above is kept and nothing else is
            // added.
            if (pointBinderType == null)
            {
                return modifiedCreatedComponents;
            }

            // Find point binder or create it
            IComponent pointBinder = ToolboxUtilities.FindComponent(host.Container, pointBinderType);
            // At most one point binder per container is kept. An existing one is reused, not
            // duplicated.
            if (pointBinder == null)
            {
                pointBinder = ToolboxUtilities.CreateComponent(host.Container, pointBinderType);
            }

            // CreateComponent may yield null, in which case the binder and extender steps are both
            // skipped.
            if (pointBinder != null)
            {
                // Add to the list of components to be returned
                modifiedCreatedComponents = ToolboxUtilities.AppendComponent(modifiedCreatedComponents, pointBinder);

                // OK, we can configure the point binder (if it is not already used).
                if (ToolboxUtilities.ObtainProperty(pointBinder, "Connectivity") == null)
                {
                    // An existing binder that already has a connectivity keeps it. The new
                    // component is then not bound, and the extender step is skipped by nulling
                    // pointBinder.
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
                // Reaching here means no binder was newly wired, so no extender is added or
                // attached.
                return modifiedCreatedComponents;
            }

            // The extender is handled only after the binder, because it is attached to the binder
            // below.
            Type bindingExtenderType = GetType(host,
                new AssemblyName("BriviNex.BaseLib"),
                "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
            // When this type cannot be resolved, the binder is still returned, but without an
            // extender.
            if (bindingExtenderType == null)
            {
                return modifiedCreatedComponents;
            }

            // Find binding extender or create it
            IComponent bindingExtender = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
            // Setup runs only for a newly created extender, so a reused extender keeps its
            // existing configuration.
            if (bindingExtender == null)
            {
                bindingExtender = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);

                // Configure the extender (once at creation time only)
                BaseLib.Toolbox.BindingExtenderToolboxItem.SetupBindingExtender(bindingExtender, host);
            }

            // The extender is appended even when it was found rather than created. The returned
            // array can therefore hold up to three components: connectivity, binder and extender.
            if (bindingExtender != null)
            {
                // Add to the list of components to be returned
                modifiedCreatedComponents = ToolboxUtilities.AppendComponent(modifiedCreatedComponents, bindingExtender);

                // OK, we can configure the point binder (if it is not already used)
                if (ToolboxUtilities.ObtainProperty(pointBinder, "BindingExtender") == null)
                {
                    // An extender the binder already has is never replaced.
                    ToolboxUtilities.ConfigureProperty(pointBinder, "BindingExtender", bindingExtender);
                }
            }

            // Finally, return the array of components
            return modifiedCreatedComponents;
        }
    }
}
