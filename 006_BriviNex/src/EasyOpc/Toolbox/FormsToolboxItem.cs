using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.EasyOpc.Toolbox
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
            // Deserialize reads info directly, so null must not reach this call.
            Trace.Assert(info != null);
            // Restoring state here skips the constructor logic, which would otherwise suffix the
            // name twice.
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
                // The suffix depends only on ObsoleteAttribute declared directly on the type.
                DisplayName = DisplayName + " (obsolete)";
            }

            // Dependencies
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Common);
            // UI items need the BaseLib Forms assembly in addition to the common one.
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Forms);
            // A UI component also depends on the non-visual classic library.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
            // This Forms assembly is the same one the UA toolbox lists.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Forms);
        }
    }
}
