/*
 * Builds the WPF designer's context menu for the primary selection. Its commands bind the selected
 * element to a point, edit or remove its live bindings, edit the root's component bag, toggle
 * online design, and edit every binding of an extender. Each per-name command exists in two forms:
 * a single NamedObjectMenuAction used for zero or one name, and a dropdown MenuGroup with one
 * child per name, which UpdateMenuAction swaps into the same slot when there are several names.
 * The UpdateItemStatus handler recomputes the available binding extender and point binder names
 * from the selection, so Execute handlers read the chosen extender or binder from the sender's
 * ObjectName. The bind, edit and edit-all commands prepare design instances through
 * ComponentModelDesignInstances.Current, save through LiveBindingDesignUtilities, then reset and
 * refresh the properties window in a finally block. Command errors are shown in ExceptionBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using JetBrains.Annotations;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Connectivity;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Common;
using BriviNex.BaseLib.Forms.Connectivity;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Presentation.ComponentModel;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Presentation.LiveBinding;

namespace BriviNex.BaseLib.Presentation.Design.LiveBinding
{
    /// <summary>
    /// Exposes two top-level groups, one for commands on the selected element and one for root-wide
    /// commands. Each dropdown group is created in the constructor but enters a parent group only
    /// when UpdateMenuAction swaps it in for its single action.
    /// </summary>
    internal class BindingContextMenuProvider : PrimarySelectionContextMenuProvider, IDisposable
    {
        /// <summary>
        /// Parent of the bind-to-point, edit and remove commands, all of which need an extendee
        /// object from the selection.
        /// </summary>
        [NotNull]
        private readonly MenuGroup _selectionLiveBindingMenuGroup;

        /// <summary>
        /// Parent of the component bag, online design and edit-all commands.
        /// </summary>
        [NotNull]
        private readonly MenuGroup _globalLiveBindingMenuGroup;

        /// <summary>
        /// Shown while at most one point binder is available. Its ObjectName then names that binder
        /// or is null, and InternalBindToPoint resolves the binder from it.
        /// </summary>
        [NotNull]
        private readonly NamedObjectMenuAction _bindToPointMenuAction;

        /// <summary>
        /// Takes the slot of _bindToPointMenuAction when several point binders exist, with one
        /// child action per binder name.
        /// </summary>
        [NotNull]
        private readonly MenuGroup _bindToPointMenuGroup;

        [NotNull]
        private readonly NamedObjectMenuAction _editLiveBindingsMenuAction;

        [NotNull]
        private readonly MenuGroup _editLiveBindingsMenuGroup;

        [NotNull]
        private readonly NamedObjectMenuAction _editAllLiveBindingsMenuAction;

        [NotNull]
        private readonly MenuGroup _editAllLiveBindingsMenuGroup;

        /// <summary>
        /// Single form of remove; UpdateItemStatus enables it only for an extender name that
        /// reports existing bindings on the selection.
        /// </summary>
        [NotNull]
        private readonly NamedObjectMenuAction _removeLiveBindingsMenuAction;

        [NotNull]
        private readonly MenuGroup _removeLiveBindingsMenuGroup;

        [NotNull]
        private readonly MenuAction _editLiveComponentBagMenuAction;

        /// <summary>
        /// The only checkable single action. Its Checked state comes from IsOnline2 during updates
        /// and is toggled by InternalOnlineDesign.
        /// </summary>
        [NotNull]
        private readonly NamedObjectMenuAction _onlineDesignMenuAction;

        [NotNull]
        private readonly MenuGroup _onlineDesignMenuGroup;

        /// <summary>
        /// Created once and reused for every bind-to-point command, so its connectivity and last
        /// point carry over between invocations. Dispose releases it.
        /// </summary>
        [NotNull]
        private readonly PointEditorDialog _pointEditorDialog = new PointEditorDialog();

        /// <summary>
        /// Guards Dispose(bool) so the dialog is released at most once.
        /// </summary>
        private bool _disposed;

        public BindingContextMenuProvider()
        {
            this._selectionLiveBindingMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_SelectionLiveBindingMenuGroup_DisplayNameText) {HasDropDown = false};
            // Items may be null, in which case the null-conditional add is skipped and the group
            // is not placed in the menu.
            this.Items?.Add(this._selectionLiveBindingMenuGroup);

            // 1st level (non-dropdown)
            this._bindToPointMenuAction = new NamedObjectMenuAction(Resource1.BindingContextMenuProvider_SingleBindToPointMenuAction_DisplayNameTextFormat, null) {Checkable = false};
            this._bindToPointMenuAction.Execute += this.BindToPoint_Execute;
            // The single actions are added as bind, edit, remove. These positions are the slots
            // UpdateMenuAction later fills with either the single or the dropdown form.
            this._selectionLiveBindingMenuGroup.Items?.Add(this._bindToPointMenuAction);

            // 2nd level (dropdown when multiple)
            this._bindToPointMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_BindToPointMenuGroup_DisplayNameText) {HasDropDown = true};
            // Note: Don't add this item just yet - only if more than one available binder exist.

            // 1st level (non-dropdown)
            this._editLiveBindingsMenuAction = new NamedObjectMenuAction(Resource1.BindingContextMenuProvider_SingleEditLiveBindingsMenuAction_DisplayNameTextFormat, null) {Checkable = false};
            this._editLiveBindingsMenuAction.Execute += this.EditLiveBindings_Execute;
            this._selectionLiveBindingMenuGroup.Items?.Add(this._editLiveBindingsMenuAction);

            // 2nd level (dropdown when multiple)
            this._editLiveBindingsMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_EditLiveBindingsMenuGroup_DisplayNameText) {HasDropDown = true};
            // Note: Don't add this item just yet - only if more than one available binder / binding extender exist.

            // 1st level (non-dropdown)
            this._removeLiveBindingsMenuAction = new NamedObjectMenuAction(Resource1.BindingContextMenuProvider_SingleRemoveLiveBindingsMenuAction_DisplayNameTextFormat, null) {Checkable = false};
            this._removeLiveBindingsMenuAction.Execute += this.RemoveLiveBindings_Execute;
            this._selectionLiveBindingMenuGroup.Items?.Add(this._removeLiveBindingsMenuAction);

            // 2nd level (dropdown when multiple)
            this._removeLiveBindingsMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_RemoveLiveBindingsMenuGroup_DisplayNameText) {HasDropDown = true};
            // Note: Don't add this item just yet - only if more than one available binding extender exist.

            this._globalLiveBindingMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_LiveBindingMenuGroup_DisplayNameText) {HasDropDown = false};
            this.Items?.Add(this._globalLiveBindingMenuGroup);

            // 1st level (non-dropdown)
            this._editLiveComponentBagMenuAction = new MenuAction(Resource1.BindingContextMenuProvider_EditLiveComponentBagMenuAction_DisplayNameText){Checkable = false};
            this._editLiveComponentBagMenuAction.Execute += this.EditLiveComponentBag_Execute;
            this._globalLiveBindingMenuGroup.Items?.Add(this._editLiveComponentBagMenuAction);

            // 1st level (non-dropdown)
            this._onlineDesignMenuAction = new NamedObjectMenuAction(Resource1.BindingContextMenuProvider_SingleOnlineDesignMenuAction_DisplayNameTextFormat, null);
            // The single online action gets its OnlineChangedMonitoring here. Each online dropdown
            // child gets one through the factory passed in UpdateItemStatus.
            this._onlineDesignMenuAction.AddChnagedMonitoring(new OnlineChangedMonitoring(this._onlineDesignMenuAction));
            this._onlineDesignMenuAction.Checkable = true;
            this._onlineDesignMenuAction.Execute += this.OnlineDesign_Execute;
            this._globalLiveBindingMenuGroup.Items?.Add(this._onlineDesignMenuAction);
            // 2nd level (dropdown when multiple)
            this._onlineDesignMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_OnlineDesignMenuGroup_DisplayNameText) {HasDropDown = true};
            // Note: Don't add this item just yet - only if more than one available binder exist.

            // 1st level (non-dropdown)
            this._editAllLiveBindingsMenuAction = new NamedObjectMenuAction(Resource1.BindingContextMenuProvider_SingleEditAllLiveBindingsMenuAction_DisplayNameTextFormat, null) {Checkable = false};
            this._editAllLiveBindingsMenuAction.Execute += this.EditAllLiveBindings_Execute;
            this._globalLiveBindingMenuGroup.Items?.Add(this._editAllLiveBindingsMenuAction);

            // 2nd level (dropdown when multiple)
            this._editAllLiveBindingsMenuGroup = new MenuGroup(Resource1.BindingContextMenuProvider_EditAllLiveBindingsMenuGroup_DisplayNameText) {HasDropDown = true};
            // Note: Don't add this item just yet - only if more than one available binding extender exist.

            this.UpdateItemStatus += this.BindingContextMenuProvider_UpdateItemStatus;
        }

        /// <summary>
        /// Releases the reused point dialog; SuppressFinalize follows once managed cleanup is done.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The flag makes repeated calls no-ops. The dialog is released only when disposing is
            // true, which is the path taken from Dispose().
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._pointEditorDialog.Dispose();
                }
                this._disposed = true;
            }
        }

        /// <summary>
        /// Entry point for editing every binding of one extender. Any exception, including the
        /// aggregated one for objects that could not be saved, is shown in ExceptionBox instead of
        /// reaching the designer.
        /// </summary>
        internal static void InternalAllEditLiveBindingsWithException([CanBeNull] EditingContext editingContext, [CanBeNull] Selection selection, [CanBeNull] string extenderName)
        {
            try
            {
                InternalAllEditLiveBindings(editingContext, selection, extenderName);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Same wrapping for the component bag editor. It is static and takes the context and
        /// selection instead of menu event args, so any caller holding those can use it.
        /// </summary>
        internal static void EditLiveComponentBag_Execute2([CanBeNull] EditingContext editingContext, [CanBeNull] Selection selection)
        {
            try
            {
                InternalEditLiveComponentBag(editingContext, selection);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Rebuilds the dropdown group and the single action from the current names and puts
        /// whichever form applies into the parent's slot. Example: names A and B give a group with
        /// children A and B that replaces the single action. A later update with only A finds the
        /// group in that slot and puts the single action back with ObjectName A.
        /// </summary>
        private static void UpdateMenuAction(
            [NotNull] MenuGroup parentMenuGroup,
            [NotNull] MenuGroup menuGroup,
            [NotNull] NamedObjectMenuAction singleMenuAction,
            [NotNull] IEnumerable<string> names,
            [NotNull] EventHandler<MenuActionEventArgs> execute,
            [NotNull] Func<string, bool> isEnabled,
            [NotNull, LocalizationRequired] string displayNameTextFormat,
            [CanBeNull] Func<string, bool> isChecked,
            [CanBeNull] Func<NamedObjectMenuAction, IChangedMonitoring> createChangeMonitoring)
        {
            // Without item collections nothing can be placed, so the menu is left as it is.
            if (parentMenuGroup.Items == null)
                return;
            if (menuGroup.Items == null)
                return;

            // The group is looked up first because after a multi-name update it, not the single
            // action, occupies the slot. If neither is found, index stays -1: both forms are still
            // refreshed, but nothing is swapped.
            int index = parentMenuGroup.Items.IndexOf(menuGroup);
            if (index < 0)
            {
                index = parentMenuGroup.Items.IndexOf(singleMenuAction);
            }
            // Materialized once because the names are counted, enumerated and indexed below.
            var namesArray = names as string[] ?? names.ToArray();
            int namesCount = namesArray.Length;

            // Recreate menu
            menuGroup.Items.Clear();
            // Children are built only for two or more names; with zero or one name the group stays
            // empty after the clear.
            if (namesCount > 1)
            {
                foreach (var name in namesArray)
                {
                    var menuAction = new NamedObjectMenuAction(displayNameTextFormat, name);
                    // Change monitoring is optional; only the online commands pass a factory.
                    var changedMonitoring = createChangeMonitoring?.Invoke(menuAction);
                    if (changedMonitoring != null)
                    {
                        menuAction.AddChnagedMonitoring(changedMonitoring);
                    }
                    menuAction.Checkable = false;
                    menuAction.Execute += execute;
                    menuAction.Enabled = isEnabled(name);
                    // Children are checkable only when a check predicate was given, and each
                    // child's Checked state is evaluated for its own name.
                    menuAction.Checkable = isChecked != null;
                    if (isChecked != null)
                    {
                        menuAction.Checked = isChecked(name);
                    }
                    menuGroup.Items.Add(menuAction);
                }
            }

            // The single action carries a name only when there is exactly one. With zero or
            // several names its ObjectName is null.
            var menuItemName = (namesCount == 1) ? namesArray.First() : null;
            singleMenuAction.ObjectName = menuItemName;
            // isEnabled receives an empty string rather than null when there is no single name.
            singleMenuAction.Enabled = isEnabled(menuItemName ?? String.Empty);
            if (isChecked != null)
            {
                // A single action without a name is never shown as checked.
                singleMenuAction.Checked = (singleMenuAction.ObjectName != null) && isChecked(singleMenuAction.ObjectName);
            }

            // Replacing by index keeps the command at the same position among its siblings,
            // whichever form is shown.
            if (index >= 0)
            {
                if (namesCount > 1)
                {
                    parentMenuGroup.Items[index] = menuGroup;
                }
                else
                {
                    parentMenuGroup.Items[index] = singleMenuAction;
                }
            }
        }

        /// <summary>
        /// Forwards only the context and selection, so the shared path that reports exceptions is
        /// used.
        /// </summary>
        private static void EditLiveComponentBag_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            EditLiveComponentBag_Execute2(e.Context, e.Selection);
        }

        /// <summary>
        /// Locates the component bag of the selected root, creating one if the property is unset.
        /// It then opens the named value collection editor on the bag's Components and clears a bag
        /// it created if that bag is still empty afterwards.
        /// </summary>
        private static void InternalEditLiveComponentBag([CanBeNull] EditingContext editingContext, [CanBeNull] Selection selection)
        {
            // Find ComponentBag from the one root element selected
            var componentBag = ComponentModelDesignUtilities.GetRootComponentBag(selection?.PrimarySelection, out var propertyModelItem);
            // Without the owning property there is nothing to create or edit. The exception
            // reaches ExceptionBox through EditLiveComponentBag_Execute2.
            if (propertyModelItem == null)
            {
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_EditLiveComponentBag_ComponentBagPropertyNotFoundText);
            }

            // ComponentBag property not set
            var createdComponentBag = false;
            // A new ComponentBag is created only when no bag exists and the property has no value
            // at all.
            if (componentBag == null && (!propertyModelItem.IsSet))
            {
                propertyModelItem.SetValue(TypeDescriptor.CreateInstance(null, typeof(ComponentBag), new Type[] {}, new object[] {}));
                // Read again after setting, so the checks and the editor below use the bag and
                // property item that are now stored.
                componentBag = ComponentModelDesignUtilities.GetRootComponentBag(selection?.PrimarySelection, out propertyModelItem);
                createdComponentBag = true;
            }

            // Check again
            if (propertyModelItem == null)
            {
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_EditLiveComponentBag_ComponentBagPropertyNotFoundText);
            }
            // Both the property and the bag must exist after the optional creation; otherwise the
            // same not-found message is raised.
            if (componentBag == null)
            {
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_EditLiveComponentBag_ComponentBagPropertyNotFoundText);
            }

            // Find the value type
            var propertyValueType = componentBag.Components.GetType();

            // Get the actual ModelItem of the "Components" property value
            var propertiesContainerItem = propertyModelItem.Value?.Properties?.Find("Components");

            // Get the attributes of the property
            var attributes = WpfVSxxxxDesignUtilities.GetAttributesPropertyValueAsArray(propertiesContainerItem, "Components");

            // The property's model item had better be a collection
            if (propertiesContainerItem?.Collection == null)
            {
                // The editor works on the Components model item, so that item must expose a
                // collection. The runtime type of Components, the property's attributes and the
                // ComponentBagEditor validator are passed with it.
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_CollectionModelItemNotFoundText);
            }

            // Edit it
            NamedValueCollectionEditor.EditNamedValueCollection(selection.PrimarySelection, propertyValueType, propertiesContainerItem, componentBag,
                "Components", attributes, ComponentBagEditor.ValidateComponents);

            // If this call created the bag and the user left Components empty, the property is
            // cleared, so opening the editor leaves no empty bag behind.
            if (createdComponentBag)
            {
                if (propertiesContainerItem.Collection.Count == 0)
                {
                    propertyModelItem.ClearValue();
                }
            }

            // Refreshes the properties window so the edited bag shows; this path passes false,
            // while the binding commands pass true.
            WpfPropertiesWindowUtilities.Refresh(editingContext, false);
        }

        /// <summary>
        /// Opens the binding bag editor on all bindings composed by the named extender, then writes
        /// the edited bindings back per target object, to either its element or its named
        /// component.
        /// </summary>
        private static void InternalAllEditLiveBindings(
            [CanBeNull] EditingContext editingContext,  [CanBeNull] Selection selection, [CanBeNull] string extenderName)
        {
            // The finally block resets the prepared design instances and refreshes the properties
            // window when validation fails, the editor is cancelled or saving throws.
            try
            {
                var selectedControl = selection?.PrimarySelection;
                object extendeeObject = selectedControl.AsExtendee(); // not a good name here!
                if ((selectedControl == null) || (extendeeObject == null))
                {
                    throw new InvalidOperationException(Resource1.BindingContextMenuProvider_NoElementIsSelectedText);
                }

                // Get all bindings exposed thgough the extender
                if (!(selectedControl.Root?.GetCurrentValue() is System.Windows.FrameworkElement))
                {
                    // Reached when the root's current value is not a WPF FrameworkElement; no
                    // extender is prepared in that case.
                    throw new InvalidOperationException(Resource1.RootElementNotFoundText);
                }
                var extender = ComponentModelDesignInstances.Current.PrepareForObject(selectedControl.Root, extenderName) as BindingExtender;
                // A missing extender name, or an object that is not a BindingExtender, ends the
                // command. The message shows the name or a placeholder text.
                if (string.IsNullOrEmpty(extenderName) || (extender == null))
                {
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.BindingExtenderNotFoundTextFormat, extenderName ?? Resource1.NoExtenderText));
                }

                // The composed bag is what the editor shows and what is replaced when a new bag
                // comes back.
                var bindingBag = extender.ComposedBindingBag;

                var objectsToEditList = new List<object>();

                // Add selected object(s)
                foreach (var binding in bindingBag.Bindings)
                {
                    // Every object currently targeted by a binding is collected before editing.
                    // This list is later passed to GetElementBindingCollections together with the
                    // new bindings.
                    var bindingTargetComponent = binding?.ValueTarget.TargetComponent;
                    if (bindingTargetComponent != null)
                    {
                        objectsToEditList.TryAddNewReference(bindingTargetComponent);
                    }
                }
                // But always add a reference for the root element!
                if (ReferenceEquals(selectedControl, selectedControl.Root))
                {
                    // When the root itself is selected, the extendee handed on comes from the
                    // element FindFirstNoTypeElement returns for Panel under the root.
                    extendeeObject = WpfDesignUtilities.FindFirstNoTypeElement<System.Windows.Forms.Panel>(selectedControl.Root).AsExtendee();
                }

                // The editor gets the container component that matches the extendee; with no
                // extendee the component stays null.
                var component = (extendeeObject != null) ? extender.Container?.Components?.FindComponentWithElement(extendeeObject) : null;
                // If no component matches, the first container component is used when there is
                // one. The editor is then created directly with the full composed bag and false as
                // its last argument, where the single-element edit passes true.
                if ((component == null) && (extendeeObject != null))
                {
                    // Fall-back
                    component = (extender.Container?.Components?.Count > 0) ? extender.Container.Components[0] : null;
                }

                // We would like to call the non-virtual method in non-test as well as test scenarios, so we instantiate the editor ourselves
                var newBindingBag = new BindingBagEditor().EditBindingBag(null, component, extender.Container, bindingBag, false);
                // A null result leaves the extender untouched; only a returned bag is applied and
                // saved.
                if (newBindingBag != null)
                {
                    ComponentModelDesignInstances.Current.AddUIService();
                    // Assigned only after AddUIService, the same order the bind and edit commands
                    // use before SetBindingBag.
                    extender.ComposedBindingBag = newBindingBag;

                    // OK clicked - update all objects referenced - group bindings by target component
                    var objectBindingCollectionDictionary = LiveBindingDesignUtilities.GetElementBindingCollections(
                        newBindingBag.Bindings.ToArray(), objectsToEditList);

                    // Keys, model items and binding collections are paired by index i in the loop.
                    // SearchModelItems must therefore return one entry per referenced object in
                    // the same order, with null where no model item exists.
                    var referencedObjects = objectBindingCollectionDictionary.Keys.ToArray();
                    var modelItems = WpfDesignUtilities.SearchModelItems(selectedControl.Root, referencedObjects);
                    var bindingCollections = objectBindingCollectionDictionary.Values.ToArray();
                    var cannotSetBindingBagOnObjectDictionary = new Dictionary<string, object>();
                    for (int i = 0; i < bindingCollections.Length; i++)
                    {
                        var referencedElement = modelItems[i];
                        // An object without a model item can still be saved by name if it is a
                        // component, is not an INamedReference, and has a non-empty name. Any
                        // other such object is recorded as a failure instead of stopping the loop.
                        if (referencedElement == null)
                        {
                            // This is not really an element...
                            var referencedObject = referencedObjects[i];
                            var componentReference = referencedObject as INamedReference;
                            if (componentReference == null)
                            {
                                string objectName = ((referencedObject as IComponent)?.GetObjectName()).EmptyToNull();
                                if (objectName != null)
                                {
                                    // Saves the object's bindings by component name against the
                                    // root, using an empty array when its collection is null.
                                    LiveBindingDesignUtilities.SaveSetComponentBindingBag(selectedControl.Root, objectName, extenderName,
                                        bindingCollections[i]?.ToArray() ?? new IAbstractBinding[] {}, null);
                                    continue; // note the "continue" statement
                                }
                            }
                            cannotSetBindingBagOnObjectDictionary.Add(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                Resource1.BindingContextMenuProvider_EditLiveBindings_UnknownObjectTextFormat, referencedObjects[i]), null);
                        }
                        else
                        {
                            // Elements with a model item get their bag written directly, again
                            // with an empty array for a null collection.
                            LiveBindingDesignUtilities.SaveSetElementBindingBag(referencedElement, extenderName, bindingCollections[i]?.ToArray() ?? new IAbstractBinding[] {}, null);
                        }
                    }

                    // Failures are raised only after every other object has been saved, so
                    // successful writes remain. Each failed object becomes a Data entry keyed by
                    // its running index and its description.
                    if (cannotSetBindingBagOnObjectDictionary.Any())
                    {
                        var anyExceptionFromSaveSetBindingBag = new InvalidOperationException(Resource1.BindingContextMenuProvider_EditLiveBindings_CannotSetComponentBagForSomeObjectsText);
                        var index = 0;
                        foreach (var errorEntry in cannotSetBindingBagOnObjectDictionary)
                        {
                            anyExceptionFromSaveSetBindingBag.Data.Add(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                Resource1.BindingContextMenuProvider_EditLiveBindings_CannotSetComponentBagForSomeObjects_DataKeyTextFormat, index++, errorEntry.Key), errorEntry.Value);
                        }
                        // The finally block still resets and refreshes before this exception
                        // leaves the method.
                        throw anyExceptionFromSaveSetBindingBag;
                    }
                }
            }
            finally
            {
                ComponentModelDesignInstances.Current.Reset();
                WpfPropertiesWindowUtilities.Refresh(editingContext, true);
            }
        }

        /// <summary>
        /// Runs before the menu shows. It resolves the extendee of the primary selection, reads the
        /// available binding extender and point binder names, and lays out every per-name command
        /// through UpdateMenuAction. Any exception is swallowed, so a failed lookup leaves the menu
        /// as far as the update got.
        /// </summary>
        private void BindingContextMenuProvider_UpdateItemStatus([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                var selectedControl = e.Selection?.PrimarySelection;
                object extendeeObject = selectedControl.AsExtendee();

                // Get names of all available binding extenders and binders
                IEnumerable<string> availableBindingExtenderNames;
                IEnumerable<string> availablePointBinderNames;
                object extendeeReference = null;
                NamedReference namedReference = null;
                try
                {
                    if (extendeeObject != null)
                    {
                        // Components are passed as they are. Other extendees are wrapped in a
                        // temporary NamedReference named after the control, or "???" when it has
                        // no name.
                        if (extendeeObject is IComponent)
                        {
                            extendeeReference = extendeeObject;
                        }
                        else
                        {
                            namedReference = new NamedReference(selectedControl.Name ?? "???", extendeeObject);
                            extendeeReference = namedReference;
                        }
                    }
                    LiveBindingDesignUtilities.GetPointBinderAndBindingExtenderNames(selectedControl, extendeeReference, out availableBindingExtenderNames, out availablePointBinderNames);
                }
                finally
                {
                    // The temporary reference is disposed as soon as the names have been read,
                    // even if the lookup throws.
                    namedReference?.Dispose();
                }

                // Materialized because the edit, remove, online and edit-all updates each
                // enumerate these names. With no extendee every update receives an empty list,
                // leaving each single action without a name. Bind, edit and edit-all are always
                // enabled. Remove is enabled only when AnyBindings reports bindings for that
                // extender. Online actions are checked from IsOnline2 and get their own change
                // monitoring.
                availableBindingExtenderNames = availableBindingExtenderNames.ToArray();

                // Process all bind menu actions
                UpdateMenuAction(this._selectionLiveBindingMenuGroup, this._bindToPointMenuGroup, this._bindToPointMenuAction, (extendeeObject != null) ? availablePointBinderNames : Enumerable.Empty<string>(), this.BindToPoint_Execute, any => true, Resource1.BindingContextMenuProvider_BindToPointMenuAction_DisplayNameTextFormat, null, null);

                // Process all edit menu actions
                UpdateMenuAction(this._selectionLiveBindingMenuGroup, this._editLiveBindingsMenuGroup, this._editLiveBindingsMenuAction, (extendeeObject != null) ? availableBindingExtenderNames
                    : Enumerable.Empty<string>(), this.EditLiveBindings_Execute, any => true,
                    Resource1.BindingContextMenuProvider_EditLiveBindingsMenuAction_DisplayNameTextFormat, null, null);

                // Process all remove menu actions
                UpdateMenuAction(this._selectionLiveBindingMenuGroup, this._removeLiveBindingsMenuGroup, this._removeLiveBindingsMenuAction, (extendeeObject != null) ? availableBindingExtenderNames
                    : Enumerable.Empty<string>(), this.RemoveLiveBindings_Execute,
                    name => (selectedControl != null) && (name != null) && LiveBindingDesignUtilities.AnyBindings(selectedControl, name),
                    Resource1.BindingContextMenuProvider_RemoveLiveBindingsMenuAction_DisplayNameTextFormat, null, null);

                // Always enabled
                this._editLiveComponentBagMenuAction.Enabled = true;

                // Process all online menu actions
                UpdateMenuAction(this._globalLiveBindingMenuGroup, this._onlineDesignMenuGroup, this._onlineDesignMenuAction, (extendeeObject != null) ? availableBindingExtenderNames
                    : Enumerable.Empty<string>(), this.OnlineDesign_Execute, any => true,
                    Resource1.BindingContextMenuProvider_OnlineDesignMenuAction_DisplayNameTextFormat,
                    name => (name != null) && LiveBindingDesignInstances.Current.IsOnline2(name, selectedControl),
                    (menuAction) => (menuAction != null) ? new OnlineChangedMonitoring(menuAction) : null);

                // Process all "edit all" menu actions
                UpdateMenuAction(this._globalLiveBindingMenuGroup, this._editAllLiveBindingsMenuGroup, this._editAllLiveBindingsMenuAction, (extendeeObject != null) ? availableBindingExtenderNames
                    : Enumerable.Empty<string>(), this.EditAllLiveBindings_Execute, any => true,
                    Resource1.BindingContextMenuProvider_EditAllLiveBindingsMenuAction_DisplayNameTextFormat, null, null);
            }
            catch
            {
                // Ignore it
            }
        }

        /// <summary>
        /// Failures of the bind command appear in ExceptionBox; the edit, online and remove
        /// commands use the same wrapper shape.
        /// </summary>
        private void BindToPoint_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                InternalBindToPoint(sender, e);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Adds one new PointBinding for the selected component through the point binder named by
        /// the sender, after the user picks a point in the shared dialog.
        /// </summary>
        private void InternalBindToPoint([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                var selectedControl = e.Selection?.PrimarySelection;
                object extendeeObject = selectedControl.AsExtendee();
                if ((selectedControl == null) || (extendeeObject == null))
                {
                    throw new InvalidOperationException(Resource1.BindingContextMenuProvider_NoElementIsSelectedText);
                }

                // The sender's ObjectName selects the binder. For a single action without a name
                // it is null, and PrepareForObject receives null.
                var singleMenuAction = sender as NamedObjectMenuAction;

                // The binder must be a PointBinder
                var rootElement = selectedControl.Root;
                if (rootElement == null)
                {
                    throw new InvalidOperationException(Resource1.RootElementNotFoundText);
                }
                var pointBinder = ComponentModelDesignInstances.Current.PrepareForObject(rootElement, singleMenuAction?.ObjectName) as PointBinder;
                // If the prepared object is not a PointBinder, the command does nothing beyond the
                // reset and refresh in finally.
                if (pointBinder != null)
                {
                    var bindingExtender = pointBinder.BindingExtender;
                    string extenderName = pointBinder.BindingExtender.GetObjectName();
                    if ((bindingExtender == null) || string.IsNullOrEmpty(extenderName))
                    {
                        throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.BindingExtenderNotFoundTextFormat, Resource1.NoExtenderText));
                    }
                    // The design-time counterpart of the extendee must be an IComponent, because
                    // it becomes the binding's target component.
                    var component = ComponentModelDesignInstances.Current.FindObject(extendeeObject) as IComponent;
                    if (component == null)
                    {
                        throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.ElementNotFoundTextFormat, extendeeObject));
                    }

                    // Get a (new) value for the point
                    var connectivity = pointBinder.Connectivity;
                    // A null connectivity keeps whatever connectivity the reused dialog already
                    // has.
                    if (connectivity != null)
                    {
                        this._pointEditorDialog.Connectivity = connectivity;
                    }
                    var pointBinding = (PointBinding) pointBinder.CreateBinding(typeof(PointBinding));
                    // On first use the dialog starts from the new binding's default point.
                    // Afterwards it starts from a clone of the last point, falling back to the
                    // default when the stored point is not ICloneable.
                    if (this._pointEditorDialog.Point == null)
                    {
                        this._pointEditorDialog.Point = pointBinding.Point;
                    }
                    else
                    {
                        ICloneable cloneable = this._pointEditorDialog.Point as ICloneable;
                        this._pointEditorDialog.Point = (cloneable?.Clone()) ?? pointBinding.Point;
                    }
                    // Cancelling returns before any bag is touched; finally still resets and
                    // refreshes.
                    if (this._pointEditorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    pointBinding.Point = this._pointEditorDialog.Point;
                    pointBinding.ValueTarget.TargetComponent = component;

                    // Set current/new bindingBag to binding extender
                    ComponentModelDesignInstances.Current.AddUIService();
                    // The existing bindings are copied into a new BindingBag with the same
                    // provider plus the new binding. The bag is then read back from the extender
                    // before saving, so the saved bindings are the ones the extender produced.
                    var currentBindingBag = bindingExtender.GetBindingBag(component);
                    var currentBindings = currentBindingBag.Bindings.ToList();
                    currentBindings.Add(pointBinding);
                    var newBindingBag = new BindingBag(currentBindingBag.BindingProvider, currentBindings.ToArray());
                    bindingExtender.SetBindingBag(component, newBindingBag);

                    // Get the new artificial bindings
                    newBindingBag = bindingExtender.GetBindingBag(component);

                    // Save it
                    LiveBindingDesignUtilities.SaveSetBindingBag(selectedControl, extenderName, newBindingBag.Bindings.ToArray(), null);
                }
            }
            finally
            {
                // Runs on every path, including cancellation and exceptions, so prepared instances
                // do not outlive the command.
                ComponentModelDesignInstances.Current.Reset();
                WpfPropertiesWindowUtilities.Refresh(e.Context, true);
            }
        }

        private void EditLiveBindings_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                this.InternalEditLiveBindings(sender, e);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Edits the bindings one extender holds for the selected component and saves the result
        /// back to the selection.
        /// </summary>
        private void InternalEditLiveBindings([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                var selectedControl = e.Selection?.PrimarySelection;
                object extendeeObject = selectedControl.AsExtendee();
                if ((selectedControl == null) || (extendeeObject == null))
                {
                    throw new InvalidOperationException(Resource1.BindingContextMenuProvider_NoElementIsSelectedText);
                }

                var singleMenuAction = sender as NamedObjectMenuAction;
                // Only a named action can run this command. The nameless single action shown when
                // no extender is available ends here with an incomplete-action error.
                if (!(sender is NamedObjectMenuAction) || String.IsNullOrEmpty(((NamedObjectMenuAction) sender).ObjectName))
                {
                    throw new InvalidOperationException(Resource1.BindingContextMenuProvider_IncompleteMenuActionText);
                }

                // Get the binding extender
                var rootElement = selectedControl.Root;
                if (rootElement == null)
                {
                    throw new InvalidOperationException(Resource1.RootElementNotFoundText);
                }
                var extenderName = singleMenuAction.ObjectName;
                var extender = ComponentModelDesignInstances.Current.PrepareForObject(rootElement, extenderName) as BindingExtender;
                if (extender == null)
                {
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.BindingExtenderNotFoundTextFormat, extenderName ?? Resource1.NoExtenderText));
                }
                var component = ComponentModelDesignInstances.Current.FindObject(extendeeObject) as IComponent;
                if (component == null)
                {
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.ElementNotFoundTextFormat, extendeeObject));
                }

                // Get the existing bindings
                var bindingBag = extender.GetBindingBag(component);

                // Edit them
                var newBindingBag = new BindingBagEditor().EditBindingBag(null, component, extender.Container, bindingBag, true);
                // A null editor result applies nothing. Otherwise the bag is set, read back from
                // the extender and saved under the same extender name.
                if (newBindingBag != null)
                {
                    ComponentModelDesignInstances.Current.AddUIService();

                    extender.SetBindingBag(component, newBindingBag);

                    // Re-create the artificial bindings
                    newBindingBag = extender.GetBindingBag(component);

                    // Save it
                    LiveBindingDesignUtilities.SaveSetBindingBag(selectedControl, extenderName, newBindingBag.Bindings.ToArray(), null);
                }
            }
            finally
            {
                ComponentModelDesignInstances.Current.Reset();
                WpfPropertiesWindowUtilities.Refresh(e.Context, true);
            }
        }

        /// <summary>
        /// Error display happens inside InternalAllEditLiveBindingsWithException. Senders that are
        /// not a NamedObjectMenuAction are ignored, and a null ObjectName is reported there as a
        /// missing extender.
        /// </summary>
        private void EditAllLiveBindings_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            var singleMenuAction = sender as NamedObjectMenuAction;
            if (singleMenuAction != null)
            {
                InternalAllEditLiveBindingsWithException(e.Context, e.Selection, singleMenuAction.ObjectName);
            }
        }

        private void OnlineDesign_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                this.InternalOnlineDesign(sender, e);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Toggles the sender's check mark first, then passes the new state and the action's
        /// extender name to SetOnline. Without a NamedObjectMenuAction sender the call passes false
        /// and no name.
        /// </summary>
        private void InternalOnlineDesign([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            var selectedControl = e.Selection?.PrimarySelection;
            var rootElement = selectedControl?.Root;
            // Only the root is required for this command; no extendee is checked.
            if (rootElement == null)
            {
                throw new InvalidOperationException(Resource1.RootElementNotFoundText);
            }

            // Update the menu action
            var singleMenuAction = sender as NamedObjectMenuAction;
            if (singleMenuAction != null)
            {
                singleMenuAction.Checked = !singleMenuAction.Checked;
            }

            LiveBindingDesignInstances.Current.SetOnline(rootElement, singleMenuAction?.Checked ?? false, singleMenuAction?.ObjectName, selectedControl);
        }

        private void RemoveLiveBindings_Execute([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            try
            {
                this.InternalRemoveLiveBinding(sender, e);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        /// <summary>
        /// Removes every binding of the named extender from the selection by saving an empty
        /// binding array. It neither prepares nor resets design instances, and the refresh runs
        /// only after the save returns.
        /// </summary>
        private void InternalRemoveLiveBinding([NotNull] object sender, [NotNull] MenuActionEventArgs e)
        {
            var selectedControl = e.Selection?.PrimarySelection;
            object extendeeObject = selectedControl.AsExtendee();
            if ((selectedControl == null) || (extendeeObject == null))
            {
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_NoElementIsSelectedText);
            }

            var singleMenuAction = sender as NamedObjectMenuAction;

            // Same named-action requirement as InternalEditLiveBindings.
            if (!(sender is NamedObjectMenuAction) || String.IsNullOrEmpty(((NamedObjectMenuAction) sender).ObjectName))
            {
                throw new InvalidOperationException(Resource1.BindingContextMenuProvider_IncompleteMenuActionText);
            }
            var extenderName = singleMenuAction?.ObjectName;
            LiveBindingDesignUtilities.SaveSetBindingBag(selectedControl, extenderName, new IAbstractBinding[] {}, null);

            WpfPropertiesWindowUtilities.Refresh(e.Context, true);
        }

        /// <summary>
        /// Empty body; the UsedImplicitly attribute keeps code analysis from reporting it as
        /// unused.
        /// </summary>
        [JetBrains.Annotations.UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
