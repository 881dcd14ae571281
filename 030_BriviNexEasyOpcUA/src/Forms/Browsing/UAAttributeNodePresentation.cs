/*
 * Gives the browsing UI a presentation for UAAttributeId enum members by passing the base class a
 * caption, a display resource and an icon GUID.
 */
namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    using System;
    using System.Windows.Forms;

    using BriviNex.BaseLib.Forms;
    using BriviNex.BaseLib.Forms.Browsing;

    /// <summary>
    /// Node presentation for the <see cref="UAAttributeId"/> enum type.
    /// </summary>
    class UAAttributeNodePresentation : EnumMemberNodePresentation<UAAttributeId>
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UAAttributeNodePresentation()
            : base("OPC-UA Attribute", Resource1.attributes_display, AttributeIconGuid)
        {
        }

        #endregion Constructors

        #region Private Fields

        /// <summary>
        /// Static initializers run before any instance constructor, so this GUID is already set
        /// when the constructor passes it to the base class.
        /// </summary>
        private static readonly Guid AttributeIconGuid = new Guid("{58A350E2-42AF-4578-8355-73247727639B}");

        #endregion Private Fields
    }
}
