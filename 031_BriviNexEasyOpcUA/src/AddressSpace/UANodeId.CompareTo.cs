/*
 * Orders node Ids by ordinal comparison of their expanded text; a null or non-UANodeId argument
 * compares as a null string, so any instance sorts after it.
 */
namespace BriviNex.EasyOpc.UA.AddressSpace
{
    partial class UANodeId
    {
        #region Public and internal methods

        public int CompareTo(object obj)
        {
            var otherNodeId = obj as UANodeId;
            string otherNodeIdExpandedText = null;
            if (otherNodeId != null)
                otherNodeIdExpandedText = otherNodeId.ExpandedText;
            return string.Compare(this.ExpandedText, otherNodeIdExpandedText, System.StringComparison.Ordinal);
        }

        #endregion
    }
}
