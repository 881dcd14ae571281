/*
 * Wires a newly created binding extender to the designer's root component through reflection
 * alone. CreateComponentsCore lets the base class build the components and passes the first one to
 * SetupBindingExtender. That method reads the extender's OnlineEventSource and OfflineEventSource
 * property values and sets, on each, SourceComponent to the root and SourceMember to "Shown" or
 * "FormClosing". Each step returns quietly when an object is null or a property is not found, so a
 * type lacking these members is left unchanged.
 */
namespace BriviNex.BaseLib.Design {
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
/// <summary>Base class for toolbox item needed for binding extenders.</summary>
[Serializable]
public class BindingExtenderToolboxItem : ExtensionsToolboxItem {
public BindingExtenderToolboxItem([CanBeNull] Type toolType) : base(toolType) { }
/// <summary>
/// Public so the same wiring can be applied to an extender created another way; a null host or a
/// host without a root component makes it a no-op.
/// </summary>
public static void SetupBindingExtender([CanBeNull] IComponent bindingExtenderComponent, [CanBeNull] IDesignerHost host) {
if (host == null)
return;
IComponent rootComponent = host.RootComponent;
if (rootComponent != null) {
SetupEventSource(bindingExtenderComponent, "OnlineEventSource", rootComponent, "Shown");
SetupEventSource(bindingExtenderComponent, "OfflineEventSource", rootComponent, "FormClosing");
}
}
private static void ConfigureEventSource([CanBeNull] object eventSource, [CanBeNull] IComponent sourceComponent, [NotNull] string sourceMember) {
ConfigureProperty(eventSource, "SourceComponent", sourceComponent);
ConfigureProperty(eventSource, "SourceMember", sourceMember);
}
private static void ConfigureProperty([CanBeNull] object obj, [CanBeNull] string name, [CanBeNull] object value) {
if (obj == null)
return;
if (name == null)
return;
// Only a public property with exactly this name is set, and the value must be assignable to its
// type or SetValue throws.
PropertyInfo propertyInfo = obj.GetType().GetProperty(name);
if (propertyInfo != null)
propertyInfo.SetValue(obj, value, null);
}
private static void SetupEventSource([CanBeNull] IComponent comp, [CanBeNull] string eventSource,
[CanBeNull] IComponent sourceComponent, [NotNull] string sourceMember) {
if (comp == null)
return;
if (eventSource == null)
return;
PropertyInfo eventSourceProperty = comp.GetType().GetProperty(eventSource);
if (eventSourceProperty != null) {
// The returned object is changed in place and never assigned back, so the extender must hand out
// the event source object it keeps.
object eventSource2 = eventSourceProperty.GetValue(comp, null);
ConfigureEventSource(eventSource2, sourceComponent, sourceMember);
}
}
// Needed for serializable types.
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
protected BindingExtenderToolboxItem([NotNull] SerializationInfo info, StreamingContext context) : base(info, context) {
Contract.Requires<ArgumentNullException>(info != null);
}
[SecuritySafeCritical]
[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
protected override IComponent[] CreateComponentsCore(IDesignerHost host, System.Collections.IDictionary defaultValues) {
IComponent[] components = base.CreateComponentsCore(host, defaultValues);
if (components == null)
return null;
// Only the first created component is treated as the extender.
IComponent component = components[0];
SetupBindingExtender(component, host);
return components;
}
}
} // namespace BriviNex.BaseLib.Design
