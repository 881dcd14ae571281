using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// A collection editor with support for specifying types that can be added to a collection.
    /// </summary>
    [Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class NewItemTypesCollectionEditor : CollectionEditor2
    {
        /// <summary>
        /// An instance that indicates that the created object is only a substitute and should not be added to the collection.
        /// </summary>
        /// <remarks>
        /// For example, when a standard collection editor is about to add a new object to a collection property,
        /// it will create the collection type automatically with <see cref="Activator"/> before showing the item
        /// selection dialog. Subsequently, if the <see cref="NewInstanceCreating"/> event handler sets
        /// <see cref="NewInstanceEventArgs.InstanceType"/> property to a non-<c>null</c> value, a second instance would
        /// be created.
        /// </remarks>
        [NotNull]
        public static readonly object EmptyInstance = new object();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        public NewItemTypesCollectionEditor([NotNull] Type type)
            : base(Always.PassThroughNonNull(type, "type"))
        {
            // Item reordering is off for every instance, since all constructors chain to this one.
            this.SupportOrdering = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sizeFactor"></param>
        public NewItemTypesCollectionEditor([NotNull] Type type, SizeF sizeFactor)
            : this(Always.PassThroughNonNull(type, "type"))
        {
            this.SizeFactor = sizeFactor;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="newItemTypes"></param>
        public NewItemTypesCollectionEditor([NotNull] Type type, [CanBeNull] Type[] newItemTypes)
            : this(Always.PassThroughNonNull(type, "type"))
        {
            // A null array falls back to the base item types; it is also overwritten in EditValue
            // whenever a property descriptor is present.
            this._newItemTypes = newItemTypes;
        }

        /// <summary>
        /// Raised when a new instance of an item is about to be created.
        /// </summary>
        /// <remarks>
        /// When you already have a newly created instance, set the <see cref="NewInstanceEventArgs.Instance"/> property.
        /// You may also want to set the <see cref="NewInstanceEventArgs.InstanceType"/> to indicate its type.
        /// If you cannot determine the value yourself, you can set the <see cref="NewInstanceEventArgs.InstanceType"/>
        /// property to specify the type of the instance to be created. Took a look at <see cref="CreateInstance"/>
        /// method to learn how the information in the event arguments is being used.
        /// </remarks>
        [Browsable(false)]
        [field: NonSerialized]
        public event EventHandler<NewInstanceEventArgs> NewInstanceCreating;

        /// <summary>
        /// Raised when a new instance of an item has been created.
        /// </summary>
        /// <remarks>
        /// In this event, the <see cref="NewInstanceEventArgs.Instance"/> property contains the created instance.
        /// Possibly, you may want to modify it.
        /// </remarks>
        [Browsable(false)]
        [field: NonSerialized]
        public event EventHandler<NewInstanceEventArgs> NewInstanceCreated;

        /// <summary>
        /// Raised when an instance of an item has been created from an editor's return value.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public event EventHandler<NewObjectsEventArgs> NewObjectsCreated;

        /// <summary>
        /// Raised when an item gets no longer referenced by the editor's return value.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public event EventHandler<NewInstanceEventArgs> InstanceRemoved;

        /// <summary>
        /// Indicates that changes made in the dialog have been canceled.
        /// </summary>
        public bool ChangesCanceled
        {
            get; private set;
        }

        /// <summary>
        /// Configures presentation of items.
        /// </summary>
        [CanBeNull]
        public IItemPresentation ItemPresentation
        {
            get; set;
        }

        /// <summary>
        /// Returns possible new item types.
        /// </summary>
        /// <returns>An array of types.</returns>
        protected override Type[] CreateNewItemTypes()
        {
            // An empty array is not null, so it replaces the base types rather than falling back.
            return this._newItemTypes ?? base.CreateNewItemTypes();
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the GetEditStyle method.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Get the descriptor
            PropertyDescriptor descriptor = (context != null) ? context.PropertyDescriptor : null;

            // Determine new item types
            if (descriptor != null)
            {
                // Determine new item types based on the attribute applied to the property
                this._newItemTypes = GetNewItemTypes(descriptor.Attributes.OfType<NewItemTypesAttribute>());

                // If the property has no such attribute, get the types from the attribute applied to the value (which should be a collection)
                if (this._newItemTypes == null)
                {
                    // The lookup order is property attributes, then the runtime type of the value,
                    // then the declared property type; the first level with any attribute wins.
                    if (value != null)
                    {
                        Type valueType = value.GetType();
                        this._newItemTypes = GetNewItemTypes(valueType.GetCustomAttributes(typeof(NewItemTypesAttribute), true)
                            .Cast<NewItemTypesAttribute>());
                    }
                    // If the value has no such attribute, get the types from the attribute applied to the type of the value (which should be a collection)
                    if (this._newItemTypes == null)
                    {
                        if (descriptor.PropertyType != null)
                        {
                            this._newItemTypes = GetNewItemTypes(descriptor.PropertyType.GetCustomAttributes(typeof(NewItemTypesAttribute), true)
                                .Cast<NewItemTypesAttribute>());
                        }
                    }
                }
            }

            // Hook the IComponentChangeService
            IComponentChangeService service = GetComponentChangeService(context);
            if (service != null)
            {
                service.ComponentChanging += this.ComponentChangeService_ComponentChanging;
                service.ComponentChanged += this.ComponentChangeService_ComponentChanged;
                // This flag is never cleared, so later calls made without a service still skip the
                // unhook only because service is null.
                this._componentChangeServiceHooked = true;
            }

            this.ChangesCanceled = false;

            // Reset before the dialog opens so the first selection change does not report removals
            // left over from a previous edit.
            this._oldInstances = null;
            object res = base.EditValue(context, provider, value);
           
            this._oldInstances?.Clear();

            // Unhook from the component change service
            if (this._componentChangeServiceHooked && service != null)
            {
                service.ComponentChanged -= this.ComponentChangeService_ComponentChanged;
                service.ComponentChanging -= this.ComponentChangeService_ComponentChanging;
            }
            
            return res;
        }

        /// <summary>
        /// Creates a new instance of <paramref name="itemType"/>.
        /// </summary>
        /// <param name="itemType"></param>
        protected override object CreateInstance(Type itemType)
        {
            Always.RequiresNotNull(itemType, "itemType");

            NewInstanceEventArgs args = new NewInstanceEventArgs(itemType, null);
            NewInstanceCreating?.Invoke(this, args);

            // A handler that supplies an Instance overrides any InstanceType; the type alone is
            // used only when no instance was given.
            if (args.Instance == null && args.InstanceType != null)
            {
                args.Instance = base.CreateInstance(args.InstanceType);
            }

            // Cleared so that handlers of the created event start unhandled, whatever the creating
            // handlers set.
            args.Handled = false;
            NewInstanceCreated?.Invoke(this, args);

            // A null instance is never returned; EmptyInstance tells GetObjectsFromInstance to add
            // nothing.
            return args.Instance ?? EmptyInstance;
        }

        protected override void CancelChanges()
        {
            base.CancelChanges();
            ChangesCanceled = true;
        }

        /// <summary>
        /// Gets the objects contained in the specified editor value.
        /// </summary>
        /// <param name="instance"></param>
        protected override IList GetObjectsFromInstance(object instance)
        {
            // Component arrays are split into their elements, and EmptyInstance always yields an
            // empty list.
            IList res = instance is IComponent[] ? new ArrayList((IComponent[])instance) :
                (instance != EmptyInstance ? base.GetObjectsFromInstance(instance) ?? new ArrayList() : new ArrayList());

            this.NewObjectsCreated?.Invoke(this, new NewObjectsEventArgs(instance, res));

            return res;
        }

        /// <summary>
        /// Creates a new form to display and edit the current collection.
        /// </summary>
        protected override CollectionForm CreateCollectionForm()
        {
            CollectionForm form = base.CreateCollectionForm();

            // The list box is reached through a non-public field named "listbox"; if that field is
            // absent, no tracking or custom drawing is set up.
            ListBox listBox = GetFieldOrNull<ListBox>(form, "listbox");

            if (listBox != null)
            {
                listBox.SelectedIndexChanged += this.ListBox_SelectedIndexChanged;

                // Customize listbox drawing
                if (ItemPresentation != null)
                {
                    try
                    {
                        // The list box's existing draw handler is removed through reflection so
                        // that only ListBox_DrawItem paints the items.
                        object DRAWITEM = typeof(ListBox).GetField("EVENT_DRAWITEM", BindingFlags.Static | BindingFlags.NonPublic)
                            ?.GetValue(listBox);
                        EventHandlerList events = listBox.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic)
                            ?.GetValue(listBox, null) as EventHandlerList;
                        events?.RemoveHandler(DRAWITEM, events[DRAWITEM]);

                        listBox.DrawItem += this.ListBox_DrawItem;
                        // Variable owner draw is needed for the list box to raise MeasureItem for
                        // each item.
                        listBox.DrawMode = DrawMode.OwnerDrawVariable;
                        listBox.MeasureItem += this.ListBox_MeasureItem;
                    }
                    catch
                    {}
                }
            }

            return form;
        }

        protected override void ModifyControls(CollectionEditorControls collectionEditorControls)
        {
            Always.RequiresNotNull(collectionEditorControls, "collectionEditorControls");

            base.ModifyControls(collectionEditorControls);
            this._propertyGrid = collectionEditorControls.PropertyGrid;
        }

        private void ListBox_SelectedIndexChanged([NotNull] object sender, [NotNull] EventArgs e)
        {
            List<object> currents = new List<object>();
            if (sender is ListBox listBox)
            {
                // Items are unwrapped to their Value so that they can be compared with the
                // instances themselves.
                currents.AddRange(listBox.Items.Cast<object>().Select(UnwrapItem).Where(item => item != null));
            }

            if (this._oldInstances != null)
            {
                foreach (object instance in this._oldInstances)
                {
                    // Special handling for instances implementing IComponent so that several IComponent instances containing equal property sets (e.g. from disabled items) are not considered equal
                    if (instance is IComponent)
                    {
                        // Components are compared by reference only, so equal but distinct
                        // components still count as separate items.
                        if (currents.Find(obj => obj == instance) == null)
                            this.InstanceRemoved?.Invoke(this, new NewInstanceEventArgs(instance.GetType(), instance));
                    }
                    else if (!currents.Contains(instance))
                        this.InstanceRemoved?.Invoke(this, new NewInstanceEventArgs(instance.GetType(), instance));
                }
            }
            // The next change compares against this snapshot; an item counts as removed once it
            // drops out between two selection changes.
            this._oldInstances = currents;
        }

        private void ListBox_MeasureItem([NotNull] object sender, [NotNull] MeasureItemEventArgs e)
        {
            // Set the height
            e.ItemHeight = 18;

            // Set the width
            if (!(sender is ListBox listBox))
                return;
            if (e.Index < 0)
                return;
            object item = UnwrapItem(listBox.Items[e.Index]);
            Graphics graphics = e.Graphics;
            if (graphics == null)
                return;
            SizeF size = graphics.MeasureString(this.GetDisplayText(item), listBox.Font);
            int width = 0;
            if (ItemPresentation?.GetImage(item) != null)
                width = 18;
            // Example: text 100.2 wide, font height 13, an image present and border width 1 gives
            // 2 + 101 + 13 + 18 + 4 = 138.
            e.ItemWidth = 2 + (int)Math.Ceiling(size.Width) + listBox.Font.Height + width + SystemInformation.BorderSize.Width * 4;
        }

        private void ListBox_DrawItem([NotNull] object sender, [NotNull] DrawItemEventArgs e)
        {
            // Validate parameters
            if (!(sender is ListBox listBox))
                return;
            if (e.Index < 0)
                return;
            object listItem = listBox.Items[e.Index];
            object item = UnwrapItem(listItem);
            Graphics graphics = e.Graphics;
            if (graphics == null)
                return;

            int left = 0;
            
            // Paint the background
            Color backgroundColor = SystemColors.Window;
            Color textColor = SystemColors.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {            
                backgroundColor = SystemColors.Highlight;
                textColor = SystemColors.HighlightText;
            }

            Rectangle rectangle = new Rectangle(e.Bounds.X+left, e.Bounds.Y, e.Bounds.Width-left, e.Bounds.Height);
            using (SolidBrush background = new SolidBrush(backgroundColor))
            {
                graphics.FillRectangle(background, rectangle);
            }

            // Draw the focus indicator
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                ControlPaint.DrawFocusRectangle(graphics, rectangle);
            }

            left += 2;

            // Draw the image
            Bitmap bitmap = ItemPresentation?.GetImage(item);
            if (bitmap != null)
            {
                graphics.DrawImage(bitmap, e.Bounds.X+left, e.Bounds.Y+1);
                // Room is left for an image about 16 pixels wide, followed by a 2 pixel gap.
                left += 18;
            }

            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                // The text comes from the wrapper, not the unwrapped item, so it matches the
                // default list text.
                string text = listItem?.ToString() ?? string.Empty;
                int height = Math.Min(listBox.Font.Height+SystemInformation.BorderSize.Width*2, e.Bounds.Height-2);
                RectangleF textRectangle = new Rectangle(e.Bounds.X+left, e.Bounds.Y+2, e.Bounds.Width-left, height);
                graphics.DrawString(text, listBox.Font, textBrush, textRectangle);

                int itemWidth2 = left+(int)graphics.MeasureString(text, listBox.Font).Width + listBox.Font.Height;
                // The horizontal extent only ever grows, so a long item keeps the list scrollable.
                if ((itemWidth2 > e.Bounds.Width) && (listBox.HorizontalExtent < itemWidth2))
                    listBox.HorizontalExtent = itemWidth2;
            }
        }

        [CanBeNull]
        private static object UnwrapItem([CanBeNull] object listItem)
        {
            PropertyInfo propertyInfo = listItem?.GetType().GetProperty("Value");
            if (propertyInfo != null)
                return propertyInfo.GetValue(listItem);
            else
                return listItem;
        }

        [CanBeNull]
        private static T GetFieldOrNull<T>([NotNull] object obj, [NotNull] string fieldName)
            where T : class
        {
            FieldInfo fieldInfo = obj.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldInfo != null)
                return (T)fieldInfo.GetValue(obj);
            else
                return null;
        }

        [CanBeNull]
        private static Type[] GetNewItemTypes([CanBeNull] IEnumerable<NewItemTypesAttribute> attributes)
        {
            bool attributeFound = false;
            List<Type> result = new List<Type>();
            if (attributes != null)
            {
                foreach (NewItemTypesAttribute attribute in attributes)
                {
                    attributeFound = true;
                    result.AddRange(attribute.Types);
                }
            }
            // Null means no attribute was found, while an empty array means attributes were
            // present but listed no types.
            if (!attributeFound)
                return null;
            return result.ToArray();
        }

        private void ComponentChangeService_ComponentChanged([NotNull] object sender, [NotNull] ComponentChangedEventArgs e)
        {
            if (this._propertyGrid != null)
            {
                // The grid is refreshed both before and after a change to the selected item so it
                // never shows stale values.
                if (e.Component == this._propertyGrid.SelectedObject)
                    this._propertyGrid.Refresh();
            }
        }

        private void ComponentChangeService_ComponentChanging([NotNull] object sender, [NotNull] ComponentChangingEventArgs e)
        {
            if (this._propertyGrid != null)
            {
                if (e.Component == this._propertyGrid.SelectedObject)
                    this._propertyGrid.Refresh();
            }
        }

        [CanBeNull]
        public static Type[] GetNewItemTypes([NotNull] Type type)
        {
            Always.RequiresNotNull(type, "type");

            return GetNewItemTypes(type.GetCustomAttributes(typeof(NewItemTypesAttribute), true)
                .Cast<NewItemTypesAttribute>());
        }

        [CanBeNull]
        public static Type[] GetNewItemTypes([NotNull] Type type, [NotNull] string memberName)
        {
            Always.RequiresNotNull(type, "type");
            Always.RequiresNotNull(memberName, "memberName");

            MemberInfo[] memberInfos = type.GetMember(memberName);
            // An unknown member name yields an empty array rather than null, unlike an existing
            // member with no attribute; only the first overload is inspected.
            if (!memberInfos.Any() || (memberInfos[0] == null))
                return new Type[0];
            return GetNewItemTypes(memberInfos[0].GetCustomAttributes(typeof(NewItemTypesAttribute), true)
                .Cast<NewItemTypesAttribute>());
        }

        [UsedImplicitly]
        static void ClassInvariant()
        {
        }

        [CanBeNull]
        static IComponentChangeService GetComponentChangeService([CanBeNull] ITypeDescriptorContext context)
        {
            if (context == null)
                return null;

            // Get IComponentChangeService
            if (context.GetService(typeof(IComponentChangeService)) is IComponentChangeService service)
                return service;

            // Try to get service from IDesignerHost
            service = (context.GetService(typeof(IDesignerHost)) as IDesignerHost)?.GetService(typeof(IComponentChangeService))
                as IComponentChangeService;

            return service;
        }

        [CanBeNull]
        private Type[] _newItemTypes;

        [CanBeNull]
        private List<object> _oldInstances;

        private bool _componentChangeServiceHooked;

        [CanBeNull]
        private PropertyGrid _propertyGrid;
    }
}
