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
            // Deserialize is given info directly, so a null here would fail inside the base class
            // instead of at this assert.
            Trace.Assert(info != null);
            // This restores the state written by Serialize, including the suffixed display name
            // and the dependency list. The constructor logic below therefore does not run again.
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
                // The check covers only the tool type itself, not inherited attributes, so a
                // subclass of an obsolete type keeps its plain name.
                DisplayName = DisplayName + " (obsolete)";
            }

            // Dependencies
            ToolboxItemExtension.AddDependentAssemblies(this, BaseLib.Toolbox.Dependencies.Common);
            // The shared BaseLib assemblies come first, followed by this product's own assemblies.
            ToolboxItemExtension.AddDependentAssemblies(this, Dependencies.Common);
        }
    }
}
