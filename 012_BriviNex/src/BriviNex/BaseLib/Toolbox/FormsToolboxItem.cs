using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.BaseLib.Toolbox
{
    /// <summary>
    /// Item for Forms components. Besides the Common and Extensions sets it also registers the
    /// Forms dependency set.
    /// </summary>
    [Serializable]
    public class FormsToolboxItem : CommonToolboxItem
    {
        // NOTE: Keep this constructor synchronized between all toolbox item classes
        public FormsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            this.AddDependentAssemblies(Dependencies.Common);
            this.AddDependentAssemblies(Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Forms);
        }

        // NOTE: Keep this constructor synchronized between all toolbox item serializable classes
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) throw new ArgumentNullException("info");

            // Deserialize is virtual. A subclass override runs before that subclass's constructor
            // body.
            Deserialize(info, context);
        }
    }
}
