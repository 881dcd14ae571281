#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Extensions;

using TMarshal = System.Runtime.InteropServices.Marshal;
using TToolboxItem = System.Drawing.Design.ToolboxItem;

#endregion

namespace BriviNex.EasyOpc.Design
{
    #region CommonToolboxItem

    /// <summary>
    /// Represents data associated with available component type in the toolbox.
    /// </summary>
    /// <remarks>
    /// <para>It fills the dependent assemblies collection, which makes sure that the assemblies are installed
    /// when they are needed.</para>
    /// </remarks>
    [Serializable]
    public class CommonToolboxItem : TToolboxItem
    {
        /// <summary>
        /// Creates a new instance of <c>CommonToolboxItem</c>.
        /// </summary>
        /// <param name="toolType">The associated type.</param>
        public CommonToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Check for obsolete attribute
            if (toolType != null)
            {
                // An obsolete tool type gets " (obsolete)" appended to its toolbox name, for
                // example "Widget" becomes "Widget (obsolete)".
                object[] attributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attributes.Length > 0)
                    DisplayName += " (obsolete)";
            }
            // Unlike the extensions item, this one adds only this library's common set, not its
            // extensions set.
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Extensions);
            this.AddDependentAssemblies(Design.Dependencies.Common);
        }

        /// <summary>
        /// Creates a new instance of <c>CommonToolboxItem</c> from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null);

            Deserialize(info, context);
        }
    }
    #endregion
}
