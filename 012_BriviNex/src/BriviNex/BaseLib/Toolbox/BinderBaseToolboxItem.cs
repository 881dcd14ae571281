/*
 * Toolbox item that, when dropped on a design surface, creates its own component and then makes
 * sure the container holds a BindingExtender linked to it. An extender already in the container is
 * reused; only a newly created one is passed to BindingExtenderToolboxItem.SetupBindingExtender
 * for wiring. The first created component gets the extender in its BindingExtender property only
 * if that property is still empty.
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
    public class BinderBaseToolboxItem : ExtensionsToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public BinderBaseToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected BinderBaseToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base call builds the tool's own components. With no host or no components there
            // is nothing to link, so the base result is returned unchanged.
            IComponent[] components = base.CreateComponentsCore(host, defaultValues);
            if (host == null || components == null)
                return components;
            IComponent assemblyComponent = components[0];
            if (assemblyComponent == null)
                return components;

            IComponent[] result = components;
            // The type is looked up by name through the designer host. If it can't be resolved, no
            // extender is added and the base components are returned as they are.
            Type bindingExtenderType = GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
            if (bindingExtenderType != null)
            {
                // A match is an object of that exact type or of a subclass, so a form that already
                // has an extender keeps a single shared one.
                var bindingExtenderComponent = ToolboxUtilities.FindComponent(host.Container, bindingExtenderType);
                if (bindingExtenderComponent == null)
                {
                    bindingExtenderComponent = ToolboxUtilities.CreateComponent(host.Container, bindingExtenderType);
                    BindingExtenderToolboxItem.SetupBindingExtender(bindingExtenderComponent, host);
                }

                if (bindingExtenderComponent != null)
                {
                    // The returned array holds only the first base component and the extender; any
                    // further base components are left out of it.
                    result = new[] { assemblyComponent, bindingExtenderComponent };

                    // Only an empty property is filled, so an extender chosen earlier is kept.
                    if (ToolboxUtilities.ObtainProperty(assemblyComponent, "BindingExtender") == null)
                    {
                        ToolboxUtilities.ConfigureProperty(assemblyComponent, "BindingExtender",
                            bindingExtenderComponent);
                    }
                }
            }
            return result;
        }
    }
}
