using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// UI Type Editor for OPC-AE Subcondition name (<see cref="string"/>).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class AESubconditionEditor : UITypeEditor
    {
        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the
        /// <see cref="GetEditStyle"/> method. 
        /// </summary>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same object
        /// it was passed.
        /// </returns>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that represents the context in which the editing is done. </param>
        /// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, [CanBeNull] IServiceProvider provider, [CanBeNull] object value)
        {
            // Kept in a field because ListBox_ItemSelected needs the same service to close the
            // drop-down.
            _editorService = provider.GetService<IWindowsFormsEditorService>();
            if (_editorService == null)
            {
                // Without the editor service no drop-down can be shown, so the base behavior
                // applies.
                return base.EditValue(context, provider, value);
            }

            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
            // Subconditions need a server, a category and a condition name. If any is missing, the
            // value comes back unchanged without contacting a server.
            if (serverDescriptor == null)
            {
                return value;
            }

            // Get current value for CategoryId.
            long categoryId = RecentValues.CategoryId;
            // Tries "CategoryId", then "AECategoryId"; a result of 0 counts as missing.
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "CategoryId", "AECategoryId" }, ref categoryId);
            if (categoryId == 0)
            {
                return value;
            }

            // Get current value for ConditionName.
            var conditionName = RecentValues.ConditionName;
            // Tries "ConditionName", then "AEConditionName", falling back to the name the
            // condition editor remembered.
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "ConditionName", "AEConditionName" }, ref conditionName);
            if (conditionName == null)
            {
                return value;
            }

            AEConditionElement conditionElement;
            // The client lives only for this lookup and is disposed before the drop-down opens.
            // The list is filled from conditionElement afterwards.
            using (var client = new EasyAEClient())
            {
                // If the condition is not found, the value is returned unchanged.
                if (!client.FindEventCondition(serverDescriptor, categoryId, conditionName, out conditionElement))
                {
                    return value;
                }
            }

            // Create list box with the subcondition names.
            using (var listBox = new ListBox())
            {
                listBox.BorderStyle = BorderStyle.None;
                listBox.HorizontalScrollbar = false;
                // Choosing an item closes the drop-down at once, so DropDownControl returns with
                // that item selected.
                listBox.SelectedIndexChanged += ListBox_ItemSelected;
                listBox.Items.AddRange(conditionElement.SubconditionNames);
                var valueString = value as string;
                if (valueString != null)
                {
                    // FindStringExact returns -1 when nothing matches, which leaves no item
                    // selected.
                    listBox.SelectedIndex = listBox.FindStringExact(valueString);
                }
                // Display the list box.
                _editorService.DropDownControl(listBox);
                // Get selection.
                var item = listBox.SelectedItem;
                // Dismissing the drop-down with nothing selected keeps the old value. If the
                // current value was preselected, that same string is returned and remembered
                // again.
                if (item == null)
                {
                    return value;
                }
                // The items came from SubconditionNames, so the cast requires them to be strings.
                var result = (string)item;
                RecentValues.SubconditionName = result;
                return result;
            }
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"></see> value that indicates the style of editor used by <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see>. If the <see cref="T:System.Drawing.Design.UITypeEditor"></see> does not support this method, then <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"></see> will return <see cref="P:System.Drawing.Design.UITypeEditorEditStyle.None"></see>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information. </param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // DropDown makes the property grid show an arrow button and host the list box below
            // the property.
            return UITypeEditorEditStyle.DropDown;
        }

        private void ListBox_ItemSelected([NotNull] object sender, [NotNull] EventArgs e)
        {
            // The field is set in EditValue, so it may still be null if the handler runs first.
            if (_editorService != null)
            {
                _editorService.CloseDropDown();
            }
        }

        /// <summary>
        /// Windows Forms editor service used to show the drop-down.
        /// </summary>
        [CanBeNull]
        private IWindowsFormsEditorService _editorService;
    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
