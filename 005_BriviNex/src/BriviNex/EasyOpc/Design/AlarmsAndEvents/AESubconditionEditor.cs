using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Drawing.Design;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
	/// <summary>
	/// <b>UI editor</b> that can be associated with a <c>string</c> property to provide
	/// a list of event subcondition names defined in the OPC server's address space.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class implements a <b>UI editor drop-down</b>. It can be associated with properties
	/// by using the <see cref="EditorAttribute"/>.
	/// </para>
	/// </remarks>
	[CLSCompliant(false)]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
	public class AESubconditionEditor : CommonUITypeEditor
	{
		/// <summary>
		/// Stored <see cref="IWindowsFormsEditorService"/> to allow closing the drop-down.
		/// </summary>
		[CanBeNull]
		private IWindowsFormsEditorService _editorService;

		/// <summary>
		/// Edits the specified object's value using the editor style indicated by the
		/// <see cref="UITypeEditor.GetEditStyle()"/> method.
		/// </summary>
		/// <param name="context">
		/// Contextual information about the location from which the editor is invoked.
		/// </param>
		/// <param name="provider">
		/// A service provider object through which editor services can be obtained.
		/// </param>
		/// <param name="value">The object to edit.</param>
		/// <returns>
		/// An object that represents the new value of the edited object. If the value of the object hasn't
		/// changed, this should return the same object it was passed.
		/// </returns>
		[SecuritySafeCritical]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a service provider no editor services can be reached, so null is returned
			// rather than the original value.
			if (provider == null)
				return null;

			// Find the EditorService object
			// Retrieves the service object for the specified type.
			_editorService = provider.GetService<IWindowsFormsEditorService>();
			// Outside a drop-down host the base editor handles the value, so no server lookup is
			// attempted.
			if (_editorService == null)  // #nocover
				return base.EditValue(context, provider, value);

			// Get server descriptor from the environment
			ServerDescriptor serverDescriptor = RecentValues.ServerDescriptor;
			// The remembered server is only a default; a ServerDescriptor property found in the
			// context overrides it.
			DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
			if (serverDescriptor == null)
			{
				// Property does not exist
				return value;
			}

			// Get category ID
			long categoryId = RecentValues.CategoryId;
			// Either property name is accepted; a category ID of zero is treated as no category
			// chosen, so editing stops.
			DesignUtilities.FindPropertyValueInContext(provider, new[] { "CategoryId", "AECategoryId" }, ref categoryId);
			if (categoryId == 0)
			{
				// Property does not exist
				return value;
			}

			// Get condition name
			string conditionName = RecentValues.ConditionName;
			// An empty condition name passes this check; only null stops the edit.
			DesignUtilities.FindPropertyValueInContext(provider, new[] { "ConditionName", "AEConditionName" }, ref conditionName);
			if (conditionName == null)
			{
				// Property does not exist
				return value;
			}

			// Get available subconditions
			AEConditionElement aeConditionElement;
			// The client is disposed as soon as the condition is found, before the drop-down
			// opens, so the server is not held while the user chooses.
			using (EasyAEClient easyAEClient = new EasyAEClient())
			{
				// If the condition cannot be found, the value is returned unchanged and no
				// drop-down is shown.
				if (!easyAEClient.FindEventCondition(serverDescriptor, categoryId, conditionName, out aeConditionElement))
				{
					// Condition was not found
					return value;
				}
			}

			// Continue here because EditValue is not guaranteed to pass string
			var valueAsString = value as string;

			// Create a ListBox to act as the actual dropdown UI
			using (ListBox listBox = new ListBox())
			{
				listBox.BorderStyle = BorderStyle.None;
				listBox.HorizontalScrollbar = false;
				// Picking an item closes the drop-down at once, so one click ends the edit.
				listBox.SelectedIndexChanged += ListBox_ItemSelected;
				listBox.Items.AddRange(aeConditionElement.SubconditionNames);

				// Set current value
				if (valueAsString != null)
				{
					// FindStringExact returns -1 when there is no match, which leaves nothing
					// selected, so an unknown current value is kept.
					listBox.SelectedIndex = listBox.FindStringExact(valueAsString);
				}

				// Show the DropDownControl
				_editorService.DropDownControl(listBox);

				// Get the selected item
				if (listBox.SelectedItem == null)
				{
					// Value was not set - unmodified
					return value;
				}

				// Remember the value for next time
				valueAsString = (string)listBox.SelectedItem;
				// The choice is stored only when the user selected an item, so the next edit
				// starts from it.
				RecentValues.SubconditionName = valueAsString;
			}

			// When an item was chosen, the selected string is returned, not the value that was
			// passed in.
			return valueAsString;
		}

		/// <summary>
		/// Gets the editing style of the <see cref="EditValue"/> method.
		/// </summary>
		/// <param name="context">
		/// Contextual information that can be used to get additional information
		/// about the environment from which this editor is invoked,
		/// or <see langword="null"/> if no context information is available.
		/// In this implementation, this argument is ignored.
		/// </param>
		/// <returns>
		/// Always returns the <see cref="UITypeEditorEditStyle.DropDown"/> enumeration value.
		/// </returns>
		[SecuritySafeCritical]
		public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
		{
			// The drop-down style makes the host call EditValue, which shows the list box inline.
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Handler for the ListBox ItemSelected event. Closes the drop-down.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void ListBox_ItemSelected([NotNull] object sender, [NotNull] EventArgs e)
		{
			// The handler also fires when the current value is preselected, before the drop-down
			// is shown.
			if (_editorService != null)
				_editorService.CloseDropDown();
		}
	}
}
