/*
 * Toolbox item that creates its own component and then attaches a PointBinder to it, adding a
 * BindingExtender to that binder as well. Each helper component is appended to the base array, so
 * a single base component [C] grows to [C, PointBinder, BindingExtender]. Existing components in
 * the container are reused. The Connectivity and BindingExtender links are set only where they are
 * empty. A PointBinder that is already connected to another component is still returned, but
 * nothing further is linked to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox.Utilities;

namespace BriviNex.BaseLib.Toolbox
{
    [Serializable]
    public class ConnectivityBaseToolboxItem : ExtensionsToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public ConnectivityBaseToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ConnectivityBaseToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // With no host or no components there is nothing to attach helpers to, so the base
            // array is returned as is.
            IComponent[] components = base.CreateComponentsCore(host, defaultValues);
            if (host == null || components == null)
                return components;
            IComponent assemblyComponent = components[0];
            if (assemblyComponent == null)
                return components;

            IComponent[] result = components;
            // The type is resolved by name through the designer host. If it can't be resolved,
            // nothing is appended and the extender step is skipped too.
            Type pointBinderType = GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.LiveBinding.PointBinder", true);
            if (pointBinderType != null)
            {
                // An existing binder of that type or of a subclass is reused before a new one is
                // created.
                var pointBinderComponent = ToolboxUtilities.FindComponent(host.Container, pointBinderType);
                if (pointBinderComponent == null)
                {
                    pointBinderComponent = ToolboxUtilities.CreateComponent(host.Container, pointBinderType);
                }
                if (pointBinderComponent != null)
                {
                    // The binder is added to the result even when it turns out to be connected
                    // elsewhere, because AppendComponent runs before that check.
                    result = ToolboxUtilities.AppendComponent(result, pointBinderComponent);

                    // The binder is connected to the new component only if its Connectivity is
                    // empty. Setting the local variable to null below is what marks the binder as
                    // taken.
                    if (ToolboxUtilities.ObtainProperty(pointBinderComponent, "Connectivity") == null)
                    {
                        ToolboxUtilities.ConfigureProperty(pointBinderComponent, "Connectivity", assemblyComponent);
                    }
                    else
                    {
                        // PointBinder is already connected to some component
                        pointBinderComponent = null;
                    }
                }


                // The extender step runs only for a binder that was connected to this component
                // just above.
                if (pointBinderComponent != null)
                {
                    // The BindingExtender type is resolved the same way as the PointBinder type,
                    // by name through the designer host.
                    Type bindingExtenderType = GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                        "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
                    if (bindingExtenderType != null)
                    {
                        var bindingExtenderComponent = ToolboxUtilities.FindComponent(host.Container,
                            bindingExtenderType);
                        // Only a freshly created extender gets its event sources wired; a reused
                        // one keeps its existing setup.
                        if (bindingExtenderComponent == null)
                        {
                            bindingExtenderComponent =
                                ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);
                            BindingExtenderToolboxItem.SetupBindingExtender(bindingExtenderComponent, host);
                        }

                        if (bindingExtenderComponent != null)
                        {
                            // The extender is appended after the binder, so it is the last entry
                            // in the returned array.
                            result = ToolboxUtilities.AppendComponent(result, bindingExtenderComponent);

                            // The binder's BindingExtender is set only while it is empty, so a
                            // link made earlier is kept.
                            if (ToolboxUtilities.ObtainProperty(pointBinderComponent, "BindingExtender") == null)
                            {
                                ToolboxUtilities.ConfigureProperty(pointBinderComponent, "BindingExtender",
                                    bindingExtenderComponent);
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
