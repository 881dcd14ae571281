using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.ComponentModel;
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Design
{
    /// ------------------------------------------------------------------------------------------------
    /// <summary>
    /// A form that enables editing items of type <see cref="IAbstractBinding"/>.
    /// </summary>
    /// <remarks>
    /// This class is public, so that it can be subclassed by other classes that must also be public.
    /// However, it has a "form designer effect" and therefore should not be actually used as a base class
    /// for subclasses.
    /// </remarks>
    /// <threadsafety static="false" instance="false"/>
    /// ------------------------------------------------------------------------------------------------
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
    public class BindingBagEditorForm : Form
    {
        /// <summary>
        /// Component container, used by designer
        /// </summary>
        [CanBeNull]
        private System.ComponentModel.IContainer components;
        private bool _selectingPropertyGridObjects;

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <remarks>
        /// A public constructor is required, so that the type can be used as VSI macro argument
        /// </remarks>
        /// <threadsafety static="true" instance="true"/>
        /// ------------------------------------------------------------------------------------------------
        public BindingBagEditorForm()
        {
            // The list is assigned after the controls exist, so BindingList is never null, even
            // before a caller assigns one.
            InitializeComponent();

            // Prepare the collection that is initially empty
            BindingList = new List<AbstractBinding>();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the appearance of the specified item using the specified binding
        /// </summary>
        /// <param name="listViewItem">The <see cref="System.Windows.Forms.ListViewItem"/> to update.</param>
        /// <param name="binding">The <see cref="IAbstractBinding"/> to be used as appearance source.</param>
        /// ------------------------------------------------------------------------------------------------
        private static void UpdateListViewItem([NotNull] ListViewItem listViewItem,
            [NotNull] IAbstractBinding binding)
        {
            listViewItem.Tag = binding;
            // Subitems are cleared before Text is set, so Text fills the first column and the two
            // added subitems fill the mapping and target columns. Re-running this on an existing
            // item gives three columns, not five.
            listViewItem.SubItems.Clear();
            listViewItem.Text = binding.GetSourceDescription();
            // The key is the binding's type name. It shows an image only if the SmallImageList
            // built in UpdateNewItemTypes has an entry under the same name.
            listViewItem.ImageKey = binding.GetType().Name;
            listViewItem.SubItems.AddRange(new ListViewItem.ListViewSubItem[] {
                new ListViewItem.ListViewSubItem(listViewItem, binding.GetMappingDescription()),
                new ListViewItem.ListViewSubItem(listViewItem, binding.GetTargetDescription()),
            });
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the list of bindings which is being edited.
        /// </summary>
        /// <remarks>
        /// When a new <see cref="BindingList"/> collection is assigned to this property,
        /// the form initializes its own state from that collection. This has an impact <i>especially</i>
        /// if the form is already open by the time the new collection is assigned
        /// (for example when being used bound in Visual Studio).
        /// It is therefore recommended to assign the collection <b>before</b> showing the form.
        /// </remarks>
        /// <threadsafety static="true" instance="false"/>
        /// ------------------------------------------------------------------------------------------------
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public List<AbstractBinding> BindingList
        {
            get { return _bindingList; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                // Only the field is replaced here. The list view is rebuilt from the collection by
                // UpdateBindingCollection, which only Load calls.
                _bindingList = value;
            }
        }
        private List<AbstractBinding> _bindingList;

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the binding bag editor.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [CanBeNull]
        public BindingBagEditor BindingBagEditor { get; set; }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Creates an item of the specified type.
        /// </summary>
        /// <param name="itemType">The type of item to create.</param>
        /// <returns>Item.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="itemType"/> is a <see langword="null"/> reference.</exception>
        /// <exception cref="InvalidOperationException">An item of the specified type could not be created.</exception>
        [NotNull]
        public virtual object CreateItem([NotNull] Type itemType)
        {
            if (itemType == null)
                throw new ArgumentNullException("itemType");
            var bindingBagEditor = BindingBagEditor;
            // Both the editor and its provider must be set. Otherwise this throws
            // InvalidOperationException before any item is created.
            if (bindingBagEditor == null)
                throw new InvalidOperationException(Resource1.BindingBagEditorForm_CreateItem_NullBindingBagEditor);
            var bindingProvider = bindingBagEditor.BindingProvider;
            if (bindingProvider == null)
                throw new InvalidOperationException(Resource1.BindingBagEditorForm_CreateItem_NullBindingProvider);

            return bindingBagEditor.CreateItem(itemType);
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the new item types.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        public virtual IEnumerable<Type> GetNewItemTypes()
        {
            // For a brand new instance, the binding bag editor can be null
            return
                (BindingBagEditor == null) ?
                    Enumerable.Empty<Type>() :
                    BindingBagEditor.GetNewItemTypes();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Adds a binding item for the specified binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <returns>List item.</returns>
        /// ------------------------------------------------------------------------------------------------
        [NotNull]
        private ListViewItem AddItemForBinding([NotNull] IAbstractBinding binding)
        {
            var listItem = new ListViewItem();
            // The item is filled before it is added, so it appears with all three columns at once.
            UpdateListViewItem(listItem, binding);
            itemsListView.Items.Add(listItem);
            return listItem;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Adds the specified binding (and its list item) to the collection.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <returns>List item.</returns>
        /// ------------------------------------------------------------------------------------------------
        [NotNull]
        private ListViewItem AddBinding([NotNull] AbstractBinding binding)
        {
            // Every add goes to both the binding list and the list view, keeping the two in the
            // same order.
            BindingList.Add(binding);
            return AddItemForBinding(binding);
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the Click event of the addButton control.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void addButton_Click([NotNull] object sender, [NotNull] EventArgs e)
        {
            var itemType = (Type) itemTypeComboBox.SelectedItem;
            if (itemType == null)
                return;

            // This is really a binding object since we are using CreateItem of a descendant of BindingBagEditor.
            object binding = CreateItem(itemType);
            // ReSharper disable once SuspiciousTypeConversion.Global
            var bindingCasted = (AbstractBinding) binding;
            var listItem = AddBinding(bindingCasted);
            // Clearing first makes the new item the only selection. SelectedIndexChanged then puts
            // only it into the property grid.
            itemsListView.SelectedItems.Clear();
            listItem.Selected = true;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the <b>Activated</b> event.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void BindingBagEditorForm_Activated([NotNull] object sender, [NotNull] EventArgs e)
        {
            // Only display the message if there are no items in the combo box
            // Otherwise, the message would sometimes appear concurrently with user
            // setting the newly selected value in the listview.
            bool hasItems = itemTypeComboBox.Items.Count > 0;
            // The check runs on every activation, not only the first, so the tooltip reappears
            // each time the form gets focus.
            if (!hasItems)
            {
                // Display a status message saying that there is no binding type
                // available -> that is, the user cannot add any bindings
                toolTip1.ShowAndSetToolTip(statusTextBox, Resource1.BindingBagEditorForm_NoBindingTypesAvailable_Details);
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the <b>FormClosed</b> event.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void BindingBagEditorForm_FormClosed([NotNull] object sender, [NotNull] FormClosedEventArgs e)
        {
            // Deselect all item property grid objects. Otherwise there would be a memory leak,
            // caused by the property grid keeping reference to the bindings after the form is closed.
            SetSelectedListItems(Enumerable.Empty<ListViewItem>());
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the <b>Load</b> event.
        /// </summary>
        /// <remarks>
        /// This is important in order that the <see cref="itemPropertyGrid"/> has access to the
        /// <see cref="ISite"/> object. In the past, the assignment was done in the constructor, which
        /// works at runtime, but fails in the designer.
        /// </remarks>
        /// ------------------------------------------------------------------------------------------------
        private void BindingBagEditorForm_Load([NotNull] object sender, [NotNull] EventArgs e)
        {
            // The Site is assigned before UpdateBindingCollection selects the first item, so the
            // grid has it when it receives that binding.
            itemPropertyGrid.Site = BindingBagEditor == null ? null : BindingBagEditor.Site;
            // Types and the image list are set up before the list view is filled.
            UpdateNewItemTypes();
            UpdateBindingCollection();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the <see cref="AbstractBinding.PropertyChanged"/> event.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void BindingPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs eventArgs)
        {
            // Note that we just synchronize our UI, we do not call DisplayChange on the binding
            // (which would be nonsense, because it is its source or target that changed).

            // Note that events from the GUI independent providers (when we participate in a
            // separate thread than the main thread) are invoked on the provider thread.
            this.InvokeIfRequired(() => UpdateListViewItems((IAbstractBinding) sender));
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the Click event of the cloneButton control.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void cloneButton_Click([NotNull] object sender, [NotNull] EventArgs e)
        {
            var selectedBindings = GetSelectedBindings();
            foreach (var selectedBinding in selectedBindings)
            {
                // Each selected binding must implement ICloneable, or the cast throws. Clones are
                // added unselected, at the end of both the list and the view.
                var source = (AbstractBinding) ((ICloneable) selectedBinding).Clone();
                AddBinding(source);
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns bindings of a selection in the <see cref="itemsListView"/>.
        /// </summary>
        /// <returns>Collection of bindings.</returns>
        /// ------------------------------------------------------------------------------------------------
        [NotNull]
        private IEnumerable<AbstractBinding> GetSelectedBindings()
        {
            // The query is deferred, so each Tag is cast when the result is enumerated. Tags are
            // always set by UpdateListViewItem, so they hold bindings.
            var bindings =
                from item in itemsListView.GetSelectedItems().AsEnumerable()
                select (AbstractBinding) item.Tag;
            return bindings;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the SelectedIndexChanged event of the list view control.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void itemsListView_SelectedIndexChanged([NotNull] object sender, [NotNull] EventArgs e)
        {
            // Can I update button state?
            bool somethingSelected = itemsListView.SelectedItems.Count != 0;
            // Clone and Remove act on the selection, so they are enabled only while at least one
            // item is selected.
            cloneButton.Enabled = somethingSelected;
            removeButton.Enabled = somethingSelected;
            UpdateSelectedListItems();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the SelectedObjectsChanged event of the itemPropertyGrid control.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void itemPropertyGrid_SelectedObjectsChanged([NotNull] object sender, [NotNull] EventArgs e)
        {
            // Retrieve selected items in the property grid
            foreach (AbstractBinding binding in _selectedBindings)
                binding.PropertyChanged -= BindingPropertyChanged;
            // Old bindings are unsubscribed before the list is replaced, so each binding has at
            // most one handler from this form. Cast throws InvalidCastException if the grid holds
            // anything other than AbstractBinding. An empty selection, as set on FormClosed,
            // leaves every binding unsubscribed.
            _selectedBindings = itemPropertyGrid.SelectedObjects.Cast<AbstractBinding>().ToList();
            foreach (AbstractBinding binding in _selectedBindings)
                binding.PropertyChanged += BindingPropertyChanged;

            // The event may have been raised by our own code -> avoid infinite loop
            if (!_selectingPropertyGridObjects)
                UpdateSelectedListItems();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handles the <b>Click</b> event of the <b>removeButton</b> control.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void removeButton_Click([NotNull] object sender, [NotNull] EventArgs e)
        {
            // Remove from the binding collection
            var selectedBindings = GetSelectedBindings();
            // The bindings are taken from the list view selection, so the binding list is updated
            // while the selected items are still in the view. Removing the items first would leave
            // nothing to remove from the list.
            BindingList.RemoveRange(selectedBindings);

            // Remove from the list view
            itemsListView.Items.RemoveRange(itemsListView.GetSelectedItems());
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Sets the selected objects in the property grid.
        /// </summary>
        /// <param name="listViewItems">The list view items.</param>
        /// ------------------------------------------------------------------------------------------------
        private void SetSelectedListItems([NotNull] IEnumerable<ListViewItem> listViewItems)
        {
            // The tags are copied to an array because SelectedObjects takes an object array. An
            // empty sequence clears the grid.
            var listViewObjects = listViewItems.Select(listViewItem => listViewItem.Tag).ToArray();

            // The flag stays set while the grid raises SelectedObjectsChanged, so that handler
            // skips UpdateSelectedListItems, which would call back into this method. The finally
            // block clears it even if the assignment throws.
            _selectingPropertyGridObjects = true;
            try
            {
                itemPropertyGrid.SelectedObjects = listViewObjects;
            }
            finally
            {
                _selectingPropertyGridObjects = false;
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the the binding collection view, according to the internal state.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void UpdateBindingCollection()
        {
            // Remove any existing items in the listview
            itemsListView.Items.Clear();

            // Fill the list with bindings
            foreach (var binding in BindingList)
                AddItemForBinding(binding);

            // Select the first item, if there is any
            // ReSharper disable once PossibleNullReferenceException
            // ReSharper disable once UseObjectOrCollectionInitializer
            if (itemsListView.Items.Count != 0)
            {
                // Selecting the first item raises SelectedIndexChanged. That enables Clone and
                // Remove and shows the binding in the grid. An empty list leaves the grid empty.
                var firstItem = itemsListView.Items[0];
                firstItem.Selected = true;
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the listview items for the specified <paramref name="binding"/> object.
        /// </summary>
        /// <param name="binding">The binding to display changes for.</param>
        /// ------------------------------------------------------------------------------------------------
        private void UpdateListViewItems([NotNull] IAbstractBinding binding)
        {
            // Only selected items are scanned, because only bindings shown in the grid are
            // subscribed to PropertyChanged. The match is by reference on Tag.
            foreach (ListViewItem listItem in itemsListView.SelectedItems)
                if (listItem.Tag == binding)
                    UpdateListViewItem(listItem, binding);
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the the new item type combo box items, according to the internal state.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void UpdateNewItemTypes()
        {
            // Combo box items are appended without clearing, and this is only called from Load.
            var newItemTypes = GetNewItemTypes();

            // Update the control
            foreach (var newItemType in newItemTypes)
                itemTypeComboBox.Items.Add(newItemType);
            int itemCount = itemTypeComboBox.Items.Count;
            bool hasItems = (itemCount != 0);
            // This preselects the first type, or no type when the list is empty. addButton_Click
            // returns without action when nothing is selected.
            itemTypeComboBox.SelectedIndex = (hasItems ? 0 : -1);
            // With no types, the add button stays disabled, so CreateItem is never reached from
            // the UI.
            addButton.Enabled = hasItems;
            itemsListView.SmallImageList = AbstractBindingEditor.GetBindingImageList(newItemTypes);

            // Only display the message if there are no items in the combo box
            if (!hasItems)
            {
                // This status is only shown when there are no types. The Activated handler then
                // adds the tooltip on each activation.
                statusTextBox.BackColor = System.Drawing.Color.Yellow;
                statusTextBox.Text = Resource1.BindingBagEditorForm_NoBindingTypesAvailable;
                statusTextBox.Visible = true;
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the UI state according to the selection state in the <see cref="itemsListView"/> list view.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void UpdateSelectedListItems()
        {
            SetSelectedListItems(itemsListView.GetSelectedItems().Cast<ListViewItem>());
        }

        #region Component Designer generated code, and other designer-controlled code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container holds only toolTip1. The other controls are disposed through the
                // form's Controls collection by base.Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A combo box where the user can select the type of new bindings to add. 
        /// </summary>
        [NotNull] private ComboBox itemTypeComboBox;
        /// <summary>
        /// The button to push to add a item using the
        /// type specified in <see cref="itemTypeComboBox"/>.
        /// </summary>
        [NotNull] private Button addButton;
        /// <summary>
        /// A list of bindings. 
        /// </summary>
        [NotNull] private ListView itemsListView;
        /// <summary>
        /// A header for the source column in the <see cref="itemsListView"/>.
        /// </summary>
        [NotNull] private ColumnHeader sourceColumnHeader;
        /// <summary>
        /// A header for the mapping column in the <see cref="itemsListView"/>.
        /// </summary>
        [NotNull] private ColumnHeader mappingColumnHeader;
        /// <summary>
        /// A header for the target column in the <see cref="itemsListView"/>.
        /// </summary>
        [NotNull] private ColumnHeader targetColumnHeader;
        /// <summary>
        /// The button to push to remove the selected items in
        /// <see cref="itemsListView"/>.
        /// </summary>
        [NotNull] private Button removeButton;
        /// <summary>
        /// The OK button.
        /// </summary>
        [NotNull] private Button okButton;
        /// <summary>
        /// The Cancel button.
        /// </summary>
        [NotNull] private Button cancelButton;
        /// <summary>
        /// A visual editor for the properties of the items. 
        /// </summary>
        [NotNull] private PropertyGrid itemPropertyGrid;
        /// <summary>
        /// Clone button.
        /// </summary>
        [NotNull] private Button cloneButton;
        /// <summary>
        /// A tooltip control.
        /// </summary>
        [NotNull] private ToolTip toolTip1;
        /// <summary>
        /// Status text box.
        /// </summary>
        [NotNull] private TextBox statusTextBox;
        /// <summary>
        /// Splits the upper and the lower part of the window.
        /// </summary>
        [NotNull] private SplitContainer splitContainer1;

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// The selected bindings in the <see cref="itemPropertyGrid"/> property grid.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [NotNull] private List<AbstractBinding> _selectedBindings = new List<AbstractBinding>();

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindingBagEditorForm));
            this.itemTypeComboBox = new System.Windows.Forms.ComboBox();
            this.addButton = new System.Windows.Forms.Button();
            this.itemsListView = new System.Windows.Forms.ListView();
            this.sourceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mappingColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.targetColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.removeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.itemPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.cloneButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // itemTypeComboBox
            // 
            resources.ApplyResources(this.itemTypeComboBox, "itemTypeComboBox");
            this.itemTypeComboBox.DisplayMember = "Name";
            this.itemTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itemTypeComboBox.FormattingEnabled = true;
            this.itemTypeComboBox.Name = "itemTypeComboBox";
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // itemsListView
            // 
            resources.ApplyResources(this.itemsListView, "itemsListView");
            this.itemsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sourceColumnHeader,
            this.mappingColumnHeader,
            this.targetColumnHeader});
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.GridLines = true;
            this.itemsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.itemsListView.HideSelection = false;
            this.itemsListView.Name = "itemsListView";
            this.itemsListView.UseCompatibleStateImageBehavior = false;
            this.itemsListView.View = System.Windows.Forms.View.Details;
            this.itemsListView.SelectedIndexChanged += new System.EventHandler(this.itemsListView_SelectedIndexChanged);
            // 
            // sourceColumnHeader
            // 
            resources.ApplyResources(this.sourceColumnHeader, "sourceColumnHeader");
            // 
            // mappingColumnHeader
            // 
            resources.ApplyResources(this.mappingColumnHeader, "mappingColumnHeader");
            // 
            // targetColumnHeader
            // 
            resources.ApplyResources(this.targetColumnHeader, "targetColumnHeader");
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // itemPropertyGrid
            // 
            resources.ApplyResources(this.itemPropertyGrid, "itemPropertyGrid");
            this.itemPropertyGrid.Name = "itemPropertyGrid";
            this.itemPropertyGrid.SelectedObjectsChanged += new System.EventHandler(this.itemPropertyGrid_SelectedObjectsChanged);
            // 
            // cloneButton
            // 
            resources.ApplyResources(this.cloneButton, "cloneButton");
            this.cloneButton.Name = "cloneButton";
            this.cloneButton.UseVisualStyleBackColor = true;
            this.cloneButton.Click += new System.EventHandler(this.cloneButton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // statusTextBox
            // 
            resources.ApplyResources(this.statusTextBox, "statusTextBox");
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.TabStop = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.itemsListView);
            this.splitContainer1.Panel1.Controls.Add(this.statusTextBox);
            this.splitContainer1.Panel1.Controls.Add(this.itemTypeComboBox);
            this.splitContainer1.Panel1.Controls.Add(this.cloneButton);
            this.splitContainer1.Panel1.Controls.Add(this.addButton);
            this.splitContainer1.Panel1.Controls.Add(label2);
            this.splitContainer1.Panel1.Controls.Add(this.removeButton);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.itemPropertyGrid);
            this.splitContainer1.Panel2.Controls.Add(this.okButton);
            this.splitContainer1.Panel2.Controls.Add(this.cancelButton);
            // 
            // BindingBagEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(label1);
            this.MinimizeBox = false;
            this.Name = "BindingBagEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.BindingBagEditorForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BindingBagEditorForm_FormClosed);
            this.Load += new System.EventHandler(this.BindingBagEditorForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
