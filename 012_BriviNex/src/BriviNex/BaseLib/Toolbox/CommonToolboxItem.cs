using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.BaseLib.Toolbox
{
    /// <summary>
    /// ToolboxItem implements ISerializable, so every subclass needs the protected serialization
    /// constructor.
    /// </summary>
    [Serializable]
    public class CommonToolboxItem : System.Drawing.Design.ToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public CommonToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Only the Common set is registered here. Subclasses add further sets in their own
            // constructors.
            this.AddDependentAssemblies(Dependencies.Common);
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info");

            // This chains to the parameterless base constructor, so state comes back only through
            // this virtual call.
            Deserialize(info, context);
        }
    }
}
