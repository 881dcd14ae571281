using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.BaseLib.Toolbox
{
    /// <summary>
    /// Base for items whose components also need the Extensions assembly.
    /// </summary>
    [Serializable]
    public class ExtensionsToolboxItem : CommonToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public ExtensionsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            this.AddDependentAssemblies(Dependencies.Common);
            // Both sets are listed so that subclasses inheriting this constructor get Common and
            // Extensions.
            this.AddDependentAssemblies(Dependencies.Extensions);
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ExtensionsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");

            // Deserialize is virtual (hence the suppressed CA2214). A subclass override runs
            // before that subclass's constructor body.
            Deserialize(info, context);
        }
    }
}
