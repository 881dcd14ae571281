namespace BriviNex.BaseLib.Design {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using BriviNex.BaseLib.Design.Extensions;
using JetBrains.Annotations;
/// <summary>
/// Base class for toolbox item needed by components based on BriviNex.BaseLib library
/// and extensions of BriviNex.BaseLib library.
/// </summary>
[Serializable]
public class ExtensionsToolboxItem : CommonToolboxItem {
/// <summary>
/// The base constructor already appended Common, so this adds it a second time; the list ends up as
/// Common, Common, Extensions.
/// </summary>
public ExtensionsToolboxItem([CanBeNull] Type toolType) : base(toolType) {
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Extensions);
}
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
protected ExtensionsToolboxItem([NotNull] SerializationInfo info, StreamingContext context) : base(info, context) {
Contract.Requires<ArgumentNullException>(info != null);
Deserialize(info, context);
}
}
} // namespace BriviNex.BaseLib.Design
