/*
 * Exposes the argument string, plus the Reset and ShouldSerialize pairs for BrowsePath and NodeId
 * that System.ComponentModel looks up by name.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace BriviNex.EasyOpc.UA
{
    public partial class UANodeDescriptor
    {
        #region Properties

        /// <summary>The node descriptor in form of an argument string.</summary>
        [Description("The node descriptor in form of an argument string.")]
        [XmlIgnore]
        [Browsable(false)]
        [DefaultValue("")]
        public string ArgumentString
        {
            get
            {
                // Uses the non-informative form, unlike ToString.
                return MakeArgumentString(false);
            }
        }

        protected void ResetBrowsePath()
        {
            BrowsePath = UANodeDescriptor.DefaultBrowsePath;
        }

        protected bool ShouldSerializeBrowsePath()
        {
            // Compares against a freshly built default using UABrowsePath's != operator, so the
            // result follows that operator's notion of equality.
            return BrowsePath != UANodeDescriptor.DefaultBrowsePath;
        }

        protected void ResetNodeId()
        {
            NodeId = UANodeDescriptor.DefaultNodeId;
        }

        protected bool ShouldSerializeNodeId()
        {
            return NodeId != UANodeDescriptor.DefaultNodeId;
        }

        #endregion //Properties
    }
}
