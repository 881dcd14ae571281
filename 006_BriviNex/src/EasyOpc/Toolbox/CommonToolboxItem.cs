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
    /// Represents the EasyOPC component, for Visual Studio toolbox.
    /// </summary>
    [Serializable]
    public class CommonToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Constructor to support deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Deserialize reads info directly, so a null value would fail inside the base class.
            Trace.Assert(info != null);
            // The restored state includes the display name and the dependencies, so the
            // constructor logic does not run again.
            Deserialize(info, context);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="CommonToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">
        /// The <see cref="System.Type" /> of the tool for which to create a <see cref="ToolboxItem" />,
        /// or null if the <see cref="ToolboxItem" /> does not represent a <see cref="System.Type" />.
        /// </param>
        public CommonToolboxItem([CanBeNull] Type toolType) : base(toolType)
        {
            // DisplayName for old (deprecated) classes
            if ((toolType != null) && (toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false).Length > 0))
            {
                // Only ObsoleteAttribute declared on the type itself, not inherited, adds the
                // suffix.
                DisplayName = DisplayName + " (obsolete)";
            }

            // Dependencies
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Common);
            // The BaseLib assemblies are added first, then the classic product assembly.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
        }
    }
}
