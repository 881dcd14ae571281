/*
 * Edits a DAItemDescriptor by reusing the node browse dialog of DANodeDescriptorEditor and copying
 * the chosen node's browse path, node path and item ID into an item descriptor.
 */
#region Using directives

using System.Diagnostics.CodeAnalysis;
using System.Security;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAItemDescriptorEditor : DANodeDescriptorEditor
    {
        public DAItemDescriptorEditor()
        {
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
            System.IServiceProvider provider, object value)
        {
            // A null from the base editor is passed on. Otherwise the result is cast to a node
            // descriptor and its three path fields are written onto the edited value, or onto
            // DAItemDescriptor.Null when the value is not an item descriptor, and that object is
            // returned.
            object editedNodeDescriptor = base.EditValue(context, provider, value);
            if (editedNodeDescriptor == null)
                return null;
            DANodeDescriptor nodeDescriptor = (DANodeDescriptor) editedNodeDescriptor;
            DAItemDescriptor itemDescriptor = (value as DAItemDescriptor) ?? DAItemDescriptor.Null;
            itemDescriptor.BrowsePath = nodeDescriptor.BrowsePath;
            itemDescriptor.NodePath = nodeDescriptor.NodePath;
            itemDescriptor.ItemId = nodeDescriptor.ItemId;
            return itemDescriptor;
        }
    }
}
