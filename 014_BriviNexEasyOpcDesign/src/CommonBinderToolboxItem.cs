/*
 * Makes sure a binding extender accompanies a component dropped from the toolbox. The base toolbox
 * item creates the components first. The extender type is then resolved through the designer host.
 * The first container component of that type or a subclass is reused; otherwise a new one is
 * constructed and passed to BindingExtenderToolboxItem.SetupBindingExtender. The main component
 * and extender are returned together, and the main component's BindingExtender property, if
 * present, is set to the extender.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;

#endregion

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Represents data associated with "Binder" component type in the toolbox.
    /// </summary>
    [Serializable]
    public class CommonBinderToolboxItem : ExtensionsToolboxItem
    {
        /// <summary>
        /// Creates a new instance of <c>CommonBinderToolboxItem</c>.
        /// </summary>
        /// <param name="toolType">The associated type.</param>
        public CommonBinderToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// Creates a new instance of <c>CommonBinderToolboxItem</c> from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonBinderToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null);
        }

        /// <summary>
        /// The method that creates the component.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Security.SecuritySafeCritical]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // The base implementation builds the components for the item's type. A null host or a
            // null array is returned unchanged, because there is no container to search and
            // nothing to attach to.
            IComponent[] components = base.CreateComponentsCore(host, defaultValues);
            if ((host == null) || (components == null))
                return components;

            // Only the first created component is treated as the main one that the extender is
            // attached to.
            IComponent mainComponent = components[0];
            if (mainComponent == null)
                return components;

            {
                {
                    // Create BindingExtender

                    IComponent[] results = components;
                    // The final true asks the host to add a reference to the extensions assembly.
                    // If the type cannot be resolved, results stays as the base array and no
                    // extender is involved.
                    Type type = GetType(host, new AssemblyName("BriviNex.BaseLibExtensions"),
                        "BriviNex.BaseLib.LiveBinding.BindingExtender", true);
                    if (type != null)
                    {
                        IComponent extenderComponent = null;
                        var container = host.Container;
                        if (container != null)
                        {
                            var containerComponents = container.Components;
                            if (containerComponents != null)
                            {
                                // The search stops at the first match, so one extender is shared
                                // per container. For example, dropping a second binder onto a form
                                // that already holds an extender reuses that instance instead of
                                // creating another.
                                foreach (IComponent containerComponent in containerComponents)
                                {
                                    if (containerComponent != null)
                                    {
                                        var containerComponentType = containerComponent.GetType();
                                        if ((containerComponentType == type) || containerComponentType.IsSubclassOf(type))
                                        {
                                            extenderComponent = containerComponent;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (extenderComponent == null)
                        {
                            // Without a container, only a parameterless constructor is tried. With
                            // one, only the constructor taking an IContainer is tried. If the
                            // chosen constructor is missing, or its result is not an IComponent,
                            // extenderComponent stays null.
                            if (container == null)
                            {
                                var defaultConstructor = type.GetConstructor(Type.EmptyTypes);
                                if (defaultConstructor != null)
                                    extenderComponent = defaultConstructor.Invoke(null) as IComponent;
                            }
                            else
                            {
                                var constructorWithContainer = type.GetConstructor(new[] { typeof(IContainer) });
                                if (constructorWithContainer != null)
                                    extenderComponent = constructorWithContainer.Invoke(new object[] { container }) as IComponent;
                            }
                            // Setup runs only for an extender built here; a reused extender is
                            // left as found.
                            BindingExtenderToolboxItem.SetupBindingExtender(extenderComponent, host);
                        }
                        // A reused extender is also returned in the array, alongside the main
                        // component.
                        if (extenderComponent != null)
                        {
                            // Return the extender component together with the main component, and associate them.
                            results = new[] { mainComponent, extenderComponent };
                            // The property is found by name through reflection. A main component
                            // type without a BindingExtender property still gets the extender
                            // returned, but not linked.
                            var extenderProperty = mainComponent.GetType().GetProperty("BindingExtender");
                            if (extenderProperty != null)
                                extenderProperty.SetValue(mainComponent, extenderComponent, null);
                        }
                    }
                    // This is the base array when the type was not found or no extender was
                    // obtained, and otherwise the two-element array.
                    return results;
                }
            }
        }
    }
}
