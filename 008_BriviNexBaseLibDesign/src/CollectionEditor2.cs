using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1574 // exception in cref attribute

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Encapsulates the process of manually editing a collection of objects at
    /// design time. This version adds a few more settings to provide further
    /// customization.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CollectionEditor2 : CollectionEditor
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionEditor2"/> class using
        /// the specified collection type.
        /// </summary>
        /// <param name="type">A <see cref="T:System.Type"/> representing the type of the collection this editor edits.</param>
        public CollectionEditor2([NotNull] Type type) : base(type)
        {
            // The base constructor has already run with the type by the time this check executes.
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // Defaults are no batch initialization, no events tab, normal size and visible up/down
            // buttons. Derived constructors override them after this runs.
            this.BatchInitialize = false;
            this.ShowEventsTab = false;
            this.SizeFactor = SizeFactors.Normal;
            this.SupportOrdering = true;
        }

        #endregion

        #region ShowEventsTab Related

        /// <summary>
        /// If <c>true</c>, makes the events tab show up in the property grid.
        /// This only makes sense with some item types.
        /// </summary>
        protected bool ShowEventsTab { get; set; }

        #endregion // ShowEventsTab Related

        #region BatchInitialize Related

        /// <summary>
        /// If <c>true</c>, makes the items be initialized in batch by calling
        /// ISupportInitialize.BeginInit and ISupportInitialize.EndInit on the value
        /// (which is the collection editor's owner).
        /// </summary>
        protected bool BatchInitialize { get; set; }

        /// <summary>
        /// Value of the object being edited.
        /// </summary>
        [CanBeNull]
        protected object ValueBeingEdited { get; private set; }

        /// <summary>
        /// Edits a specified value using the specified context and service provider.
        /// Overridden to remember the value being edited, and to extend the behavior.
        /// </summary>
        /// <param name="context">A <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">A <see cref="T:System.IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
        /// </returns>
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Exposed only while the edit runs, so hooks called from base.EditValue (such as
            // CreateInstance) can see the owning value. It is cleared in the finally block even
            // when editing throws.
            this.ValueBeingEdited = value;
            ISupportInitialize supportInitialize = null;
            if (this.BatchInitialize)
            {
                // BeginInit is called only when the value implements ISupportInitialize, and the
                // finally block pairs it with EndInit even if the base editor throws.
                supportInitialize = value as ISupportInitialize;
                if (supportInitialize != null)
                    supportInitialize.BeginInit();
            }
            try
            {
                return base.EditValue(context, provider, value);
            }
            finally
            {
                if (supportInitialize != null)
                    supportInitialize.EndInit();
                this.ValueBeingEdited = null;
            }
        }

        #endregion // BatchInitialize Related

        #region SizeFactor Related

        /// <summary>
        /// Gets or sets the size factor (by which the editor form will be scaled up / down).
        /// </summary>
        protected SizeF SizeFactor { get; set; }

        #endregion

        #region Form Modifications Related

        /// <summary>
        /// Creates the collection form.
        /// </summary>
        /// <returns></returns>
        protected override CollectionForm CreateCollectionForm()
        {
            // The base form is adjusted by reading its non-public fields by name. A field that is
            // not found leaves its control null, and ModifyControls then skips that adjustment.
            CollectionForm collectionForm = base.CreateCollectionForm();

            CollectionEditorControls collectionEditorControls = new CollectionEditorControls(collectionForm);

            collectionEditorControls.AddDownMenu = GetFieldOrNull<ContextMenuStrip>(collectionForm, "addDownMenu");
            collectionEditorControls.DownButton = GetFieldOrNull<Button>(collectionForm, "downButton");
            collectionEditorControls.PropertyGrid = FindPropertyGrid(collectionForm);
            collectionEditorControls.UpButton = GetFieldOrNull<Button>(collectionForm, "upButton");

            ModifyControls(collectionEditorControls);

            return collectionForm;
        }

        /// <summary>
        /// Finds the property grid in the specified control.
        /// </summary>
        /// <param name="collectionForm">The collection form.</param>
        /// <returns></returns>
        [CanBeNull]
        private static PropertyGrid FindPropertyGrid([NotNull] CollectionForm collectionForm)
        {
            // Searches only TableLayoutPanels that are direct children of the form, one level
            // deep. Returns null if no PropertyGrid sits there.
            foreach (Control control in collectionForm.Controls.Cast<Control>())
            {
                TableLayoutPanel tableLayoutPanel = control as TableLayoutPanel;
                if (tableLayoutPanel != null)
                {
                    // The cast cannot fail, because only PropertyGrid instances pass the filter.
                    PropertyGrid result = (PropertyGrid) tableLayoutPanel.Controls.Cast<Control>()
                        .FirstOrDefault(c => c is PropertyGrid);
                    if (result != null)
                        return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Modifies the controls.
        /// </summary>
        /// <param name="collectionEditorControls">Collection editor controls.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ModifyControls([NotNull] CollectionEditorControls collectionEditorControls)
        {
            // The form size is scaled before the other changes. The title is replaced only when
            // one is set, so a null Title keeps the base caption.
            Contract.Requires<ArgumentNullException>(collectionEditorControls != null, nameof(collectionEditorControls));

            // Bigger form
            collectionEditorControls.Form.Size = collectionEditorControls.Form.Size.Multiply(this.SizeFactor);

            // Title
            if (this.Title != null)
                collectionEditorControls.Form.Text = this.Title;

            // Dropdown menu
            if (collectionEditorControls.AddDownMenu != null)
            {
                // Each "Add" menu item carries its item type in a non-public field. Its text is
                // replaced only when GetTypeDisplayText returns non-null, so the default keeps the
                // type names.
                foreach (ToolStripItem toolItem in collectionEditorControls.AddDownMenu.Items)
                {
                    if (toolItem != null)
                    {
                        Type itemType = GetFieldOrNull<Type>(toolItem, "itemType");
                        if (itemType != null)
                        {
                            string text = this.GetTypeDisplayText(itemType);
                            if (text != null)
                                toolItem.Text = text;
                        }
                    }
                }
            }

            // Order-changing buttons
            if (collectionEditorControls.DownButton != null)
                collectionEditorControls.DownButton.Visible = this.SupportOrdering;

            // Property grid
            PropertyGrid propertyGrid = collectionEditorControls.PropertyGrid;
            if (propertyGrid != null)
            {
                // Better behavior regarding the "Commands" category
                propertyGrid.CommandsVisibleIfAvailable = true;
                // Shows the description pane under the grid.
                propertyGrid.HelpVisible = true;
                // The events tab is added only on request, since it makes sense only for some item
                // types.
                if (this.ShowEventsTab)
                    propertyGrid.PropertyTabs.AddTabType(typeof(EventsTab));
            }

            // Order-changing buttons
            if (collectionEditorControls.UpButton != null)
                collectionEditorControls.UpButton.Visible = this.SupportOrdering;
        }

        /// <summary>
        /// Gets the type display text.
        /// </summary>
        /// <param name="type">A <see cref="T:System.Type"/> representing the type of which to get the display text. This will always be a type that this editor can edit.</param>
        /// <returns>The text that should be displayed for a given type, or a null value if the type name should be displayed.</returns>
        /// <remarks>
        /// It is recommended that you not return <see cref="T:System.String"/>.Empty, but instead return a null value if the type does not have a friendly name.
        /// This method can be overridden to provide a friendly name for the type. If the type does not have a friendly name, return a null value, and the editor will use the type name.
        /// </remarks>
        [CanBeNull]
        protected virtual string GetTypeDisplayText([NotNull] Type type)
        {
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // The base hook always returns null, which keeps the type names shown by the base
            // editor.
            return null;
        }

        /// <summary>
        /// Attempts to retrieve a specified private or internal field value from an object
        /// and downcast it to the specified type.
        /// </summary>
        /// <typeparam name="T">Type to which to cast the field value.</typeparam>
        /// <param name="obj">Object to investigate.</param>
        /// <param name="fieldName">Field name to be retrieved.</param>
        /// <returns>
        /// Value of field <c>fieldName</c> in object <c>obj</c>, cast to <c>T</c>
        /// (null if such a field does not exist).
        /// </returns>
        [CanBeNull]
        private static T GetFieldOrNull<T>([NotNull] object obj, [NotNull] string fieldName) where T : class
        {
            Type type = obj.GetType();
            // Only non-public instance fields visible on the runtime type are found. Private
            // fields declared on a base type are not returned by this lookup.
            FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance);
            // A field holding an incompatible type throws InvalidCastException. A field holding
            // null yields null.
            if (fieldInfo != null)
                return (T) fieldInfo.GetValue(obj);
            return default(T);
        }

        #endregion // Form Modifications Related

        #region Title Related

        /// <summary>
        /// Gets or sets the title of the collection editor form.
        /// </summary>
        [CanBeNull]
        protected string Title { get; set; }

        #endregion // Title Related

        #region SupportOrdering Related

        /// <summary>
        /// Gets or sets a value indicating whether the collection being edited supports order of items.
        /// </summary>
        protected bool SupportOrdering { get; set; }

        #endregion

    }
}
