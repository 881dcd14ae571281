using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.EasyOpc.UA.Toolbox
{
    /// <summary>
    /// Represents the EasyOPC component, for Visual Studio toolbox, for UI-based components.
    /// </summary>
    [Serializable]
    public class FormsToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Constructor to support deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The same rule as in CommonToolboxItem applies: the restored state replaces the
            // constructor logic below.
            Trace.Assert(info != null);
            Deserialize(info, context);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="FormsToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">
        /// The <see cref="System.Type" /> of the tool for which to create a <see cref="ToolboxItem" />,
        /// or null if the <see cref="ToolboxItem" /> does not represent a <see cref="System.Type" />.
        /// </param>
        public FormsToolboxItem([CanBeNull] Type toolType) : base(toolType)
        {
            // DisplayName for old (deprecated) classes
            if ((toolType != null) && (toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false).Length > 0))
            {
                // Only ObsoleteAttribute declared directly on the tool type triggers the suffix.
                DisplayName = DisplayName + " (obsolete)";
            }

            // Dependencies
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Common);
            // Forms items need both the common and the Forms assemblies of BaseLib.
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Forms);
            // The common product assembly is added as well, because a UI component also depends on
            // the non-visual library.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
            // This is the Forms-specific product assembly, shared by both product toolboxes.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Forms);
        }
    }
}
