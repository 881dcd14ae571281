namespace BriviNex.BaseLib.Design {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using BriviNex.BaseLib.Design.Extensions;
using JetBrains.Annotations;
/// <summary>
/// Base class for toolbox item needed by components based on BriviNex.BaseLib library
/// and extensions of BriviNex.BaseLib library and BriviNex.BaseLibForms library.
/// </summary>
[Serializable]
public class FormsToolboxItem : CommonToolboxItem {
/// <summary>
/// Derives from CommonToolboxItem, not ExtensionsToolboxItem, so Extensions is added only here;
/// Common ends up listed twice.
/// </summary>
public FormsToolboxItem([CanBeNull] Type toolType) : base(toolType) {
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Extensions);
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Forms);
}
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context) : base(info, context) {
Contract.Requires<ArgumentNullException>(info != null);
Deserialize(info, context);
}
}
} // namespace BriviNex.BaseLib.Design
