/*
 * Adds the common library as a dependent assembly when the item is built from a type. When the
 * item is rebuilt by serialization, it restores the saved state through the virtual Deserialize.
 */
namespace BriviNex.BaseLib.Design {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.Serialization;
using BriviNex.BaseLib.Design.Extensions;
using JetBrains.Annotations;
/// <summary>
/// Base class for toolbox item needed by components based on BriviNex.BaseLib library.
/// </summary>
[Serializable]
public class CommonToolboxItem : ToolboxItem {
public CommonToolboxItem([CanBeNull] Type toolType) : base(toolType) {
ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
}
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context) {
Contract.Requires<ArgumentNullException>(info != null);
// Restores the item's state from info, since this constructor does not chain to the base
// serialization constructor.
Deserialize(info, context);
}
}
} // namespace BriviNex.BaseLib.Design
