/*
 * Toolbox item for the binding extender itself, and home of the wiring step that the other toolbox
 * items reuse. After the base creation, the first created component's OnlineEventSource and
 * OfflineEventSource objects are pointed at the designer's root component, using its "Shown" and
 * "FormClosing" members. Every property is found by name through reflection, so a component
 * without one of these properties is skipped without error. An event source whose SourceComponent
 * is already set is left untouched, so reusing an existing extender never rewires it.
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
    public class BindingExtenderToolboxItem : ExtensionsToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public BindingExtenderToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
        }

        /// <summary>
        /// Null for either argument leaves the extender unchanged. This method is public because
        /// the binder and connectivity toolbox items call it when they create a new extender.
        /// </summary>
        public static void SetupBindingExtender([CanBeNull] IComponent bindingExtenderComponent, [CanBeNull] IDesignerHost host)
        {
            // This only works in Windows.Forms applications

            if (host == null)
                return;
            
            IComponent mainForm = host.RootComponent;
            if (mainForm != null)
            {
                // Each call pairs a property name on the extender with a member name on the root
                // component. For example, OnlineEventSource becomes SourceComponent = root and
                // SourceMember = "Shown".
                SetupEventSource(bindingExtenderComponent, "OnlineEventSource", mainForm, "Shown");
                SetupEventSource(bindingExtenderComponent, "OfflineEventSource", mainForm, "FormClosing");
            }
        }

        private static void ConfigureEventSource([CanBeNull] object eventSource, [CanBeNull] IComponent sourceComponent,
            [NotNull] string sourceMember)
        {
            // Both values are written only while SourceComponent is unset, so a configured source
            // keeps a matching component and member pair.
            if (ToolboxUtilities.ObtainProperty(eventSource, "SourceComponent") == null)
            {
                ToolboxUtilities.ConfigureProperty(eventSource, "SourceComponent", sourceComponent);
                ToolboxUtilities.ConfigureProperty(eventSource, "SourceMember", sourceMember);
            }
        }

        private static void SetupEventSource([CanBeNull] IComponent comp, [CanBeNull] string eventSource, [CanBeNull] IComponent sourceComponent,
            [NotNull] string sourceMember)
        {
            if (comp == null)
                return;

            if (eventSource == null)
                return;

            // The object returned by the property is configured in place. It is not assigned back,
            // so a property that returns null or lacks SourceComponent ends in a no-op.
            PropertyInfo propertyInfo = comp.GetType().GetProperty(eventSource);
            if (propertyInfo != null)
            {
                var eventSourceObject = propertyInfo.GetValue(comp, null);
                ConfigureEventSource(eventSourceObject, sourceComponent, sourceMember);
            }
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected BindingExtenderToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
        {
            // Typical places to debug:
            // System.Drawing.Design.ToolboxItem.CreateComponentsCore(IDesignerHost host)
            // System.Windows.Forms.Design.ToolStripItemDesigner.AddComponent(ToolStripItem item, IComponent newComp)

            IComponent[] components = base.CreateComponentsCore(host, defaultValues);
            // Null from the base creation is passed through without setup.
            if (components == null)
                return null;

            // The first created component is the extender this tool produced, and it is the one
            // that gets wired.
            IComponent comp = components[0];
            SetupBindingExtender(comp, host);

            return components;
        }
    }
}
