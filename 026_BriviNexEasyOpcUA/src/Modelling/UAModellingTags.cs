using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Provides OPC UA Modelling tags.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A tag can be added to a <see cref="UANodeDescriptor"/>, <see cref="UANodeElement"/>, or
    /// <see cref="UANodeAttributes"/>, via their <see cref="UANodeDescriptor.Tags"/>,
    /// <see cref="UANodeElement.Tags"/>,
    /// and <see cref="UANodeAttributes.Tags"/> properties.
    /// </para>
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Modelling")]
    public static class UAModellingTags
    {
        /// <summary>
        /// Every tag name starts with this prefix, so MandatoryProperty becomes
        /// "BriviNex.EasyOpc.UA.Modelling.MandatoryProperty"; renaming it changes all tag values
        /// that stored tags are matched against.
        /// </summary>
        private const string CommonPrefix = "BriviNex.EasyOpc.UA.Modelling.";

        /// <summary>
        /// Name of a tag that specifies that the node described in the model is mandatory.
        /// </summary>
        public const string MandatoryProperty = CommonPrefix + "MandatoryProperty";

        /// <summary>
        /// Name of a tag that specifies that the node described in the model represents an variable property.
        /// </summary>
        public const string VariableProperty = CommonPrefix + "VariableProperty";

        /// <summary>
        /// Name of a tag that specifies that the node described in the model represents an variable value.
        /// </summary>
        public const string VariableValue = CommonPrefix + "VariableValue";
    }
}
