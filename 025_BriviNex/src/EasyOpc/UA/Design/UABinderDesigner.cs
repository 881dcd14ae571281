/*
 * Acts as the design-time designer of a `UABinder`. It offers a per-extendee verb that browses for
 * a UA node and adds a `UADataBinding`. It also offers a binder-level verb that converts the
 * extender's bindings into point bindings. The conversion verb appears only when the binder's
 * `BindingExtender` has exactly one `PointBinder` among its providers. Conversion runs through a
 * `TypeConverter`, swaps bindings in the container, merges binding groups into the `PointBinder`,
 * copies default-group settings and finally removes every UA binding group.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Globalization;
using BriviNex.BaseLib.LiveBinding;

using BriviNex.EasyOpc.UA.Forms.Browsing;
using BriviNex.EasyOpc.UA.LiveBinding;

#endregion

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Design
{
    /// <summary>
    /// Default <b>IDesigner</b> for the <see cref="UABinder">UABinder</see> component.
    /// </summary>

    public class UABinderDesigner : AbstractBinderDesigner
    {
        /// <summary>
        /// Constructs a new object.
        /// </summary>

        public UABinderDesigner()
        {
            // The verb object is built once here and added or left out each time `Verbs` is read.
            _convertToPointBindingsVerb = new DesignerVerb(Resource1.UABinderDesigner_UABinderDesigner_Convert_to_point_bindings, ConvertToPointBindingsHandler);
        }

        /// <summary>
        /// Returns the <see cref="UABinder">UABinder</see> component.
        /// </summary>

        [CanBeNull]
        public UABinder Binder
        {
            // A null `Component` yields null. Attaching this designer to a component of another
            // type makes the cast throw.
            get { return (UABinder) Component; }
        }

        /// <summary>
        /// Returns the collection of designer verbs supported by this designer.
        /// </summary>

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // A fresh collection is built on each read, so the verb's presence follows the
                // current set of binding providers.
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.AddRange(base.Verbs);
                // This is really not so nice here. It moved from constructor because Component
                // cannot be accessed there. There is a lot of logic in CanConvertToPointBindings and moving it
                // here might even imply some performance impact.

                if (CanConvertToPointBindings())
                    verbs.Add(_convertToPointBindingsVerb);
                return verbs;
            }
        }

        /// <summary>
        /// Returns a collection of extendee-specific designer verbs.
        /// </summary>
        /// <param name="bindingExtender">A binding extender.</param>
        /// <param name="extendee">The extendee component.</param>

        [NotNull]
        public override DesignerVerbCollection GetExtendeeVerbs([NotNull] BindingExtender bindingExtender, [NotNull] IComponent extendee)
        {
            // Both checks throw `ArgumentNullException` before any verb is built.
            ContractUtils.RequiresNotNull(bindingExtender, nameof(bindingExtender));
            ContractUtils.RequiresNotNull(extendee, nameof(extendee));

            DesignerVerbCollection verbs = base.GetExtendeeVerbs(bindingExtender, extendee);
            // The anonymous delegate captures this extender and extendee pair, so each extendee's
            // verb binds to its own component.
            verbs.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.UABinderDesigner_GetExtendeeVerbs_BindToData,
                delegate(object sender, EventArgs args) { BindToData(bindingExtender, extendee); }));
            return verbs;
        }

        private void BindToData([NotNull] BindingExtender bindingExtender, [NotNull] IComponent extendee)
        {
            // The browse dialog is a single field reused across calls, so it still shows the
            // previous selection unless the new binding supplies a non-null endpoint or node.
            UADataBinding dataBinding = (UADataBinding) Binder.CreateBinding(typeof(UADataBinding));
            // Set the data to the browse dialog before the dialog is displayed
            if (!dataBinding.EndpointDescriptor.IsNull)
                _uaBrowseDialog.InputsOutputs.CurrentNodeDescriptor.EndpointDescriptor = dataBinding.EndpointDescriptor;
            if (!dataBinding.NodeDescriptor.IsNull)
                _uaBrowseDialog.InputsOutputs.CurrentNodeDescriptor.NodeDescriptor = dataBinding.NodeDescriptor;
            // On cancel the created binding is dropped without being added to anything.
            if (_uaBrowseDialog.ShowDialog() != DialogResult.OK)
                return;
            // Get the data from browse dialog after the dialog has been closed
            dataBinding.EndpointDescriptor = _uaBrowseDialog.InputsOutputs.CurrentNodeDescriptor.EndpointDescriptor;
            dataBinding.NodeDescriptor = _uaBrowseDialog.InputsOutputs.CurrentNodeDescriptor.NodeDescriptor;
            // The binding's value target is set to the extendee before the binding is handed to
            // `AddBinding`.
            dataBinding.ValueTarget.TargetComponent = extendee;
            AddBinding(bindingExtender, extendee, dataBinding);
        }

        private void ConvertToPointBindingsHandler([NotNull] object sender, [NotNull] EventArgs e)
        {
            string MessageBoxCaption = Resource1.UABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption;

            BindingExtender bindingExtender = Binder.BindingExtender;
            if (bindingExtender == null)
            {
                RtlAwareMessageBox.Show(Resource1.UABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender,
                    MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // `SingleOrDefault` returns null when no `PointBinder` exists. The verb is only
            // offered when `FindSiblingPointBinder` sees exactly one.
            PointBinder pointBinder = (PointBinder) bindingExtender.BindingProviders.SingleOrDefault(provider => provider is PointBinder);
            if (pointBinder == null)
            {
                RtlAwareMessageBox.Show(Resource1.UABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder,
                    MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // `ConvertToPointBinding` adds new groups to this live collection.
            ICollection<PointBindingGroup> pointBindingGroups = pointBinder.BindingGroups;
            // The container may be null, in which case bindings and groups are swapped only in
            // memory.
            IContainer container = Binder.Container;

            // Apply properties from the UABinder to the PointBinder by moving the default binding group
            {
                UABindingGroup uaDefaultBindingGroup = Binder.DefaultBindingGroup;
                pointBinder.DefaultBindingGroup.AutoRead = uaDefaultBindingGroup.AutoRead;
                pointBinder.DefaultBindingGroup.AutoSubscribe = uaDefaultBindingGroup.AutoSubscribe;
                pointBinder.DefaultBindingGroup.AutoWrite = uaDefaultBindingGroup.AutoWrite;
                pointBinder.DefaultBindingGroup.ReadEventSource = uaDefaultBindingGroup.ReadEventSource;
                pointBinder.DefaultBindingGroup.WriteEventSource = uaDefaultBindingGroup.WriteEventSource;
            }

            // `Contains` compares exact runtime types, so a subclass of an allowed binding type is
            // left unconverted.
            List<Type> allowedTypes = Binder.GetBindingTypes().ToList();

            BindingBag composedBindingBag = bindingExtender.ComposedBindingBag;
            IAbstractBinding[] composedBindings = composedBindingBag.Bindings;
            Contract.Assume(composedBindings != null);
            int composedBindingCount = composedBindings.Length;
            int convertedCount = 0;
            // With zero composed bindings the bag is left untouched and the report reads 0 of 0.
            if (composedBindingCount > 0)
            {
                // The new array keeps each binding at its old index, with unconvertible ones
                // copied through unchanged.
                AbstractBinding[] newBindings = new AbstractBinding[composedBindingCount];
                for (int i = 0; i < composedBindingCount; i++)
                {
                    AbstractBinding oldBinding = (AbstractBinding) composedBindings[i];
                    AbstractBinding newBinding = null;
                    if (allowedTypes.Contains(oldBinding.GetType()))
                        newBinding = ConvertToPointBinding(pointBindingGroups, oldBinding, container);
                    if (newBinding == null)
                        newBinding = oldBinding;
                    else
                    {
                        if (container != null)
                        {
                            container.Remove(oldBinding);
                            container.Add(newBinding);
                        }
                        // For example, 5 composed bindings where 3 are of allowed types and
                        // convert successfully report "3 of 5".
                        convertedCount++;
                    }
                    newBindings[i] = newBinding;
                }
                // The old bag is replaced with a new one under the same provider rather than
                // edited in place.
                BindingBag newComposedBindingBag = new BindingBag(
                    composedBindingBag.BindingProvider, newBindings);
                bindingExtender.ComposedBindingBag = newComposedBindingBag;
            }

            if (container != null)
            {
                // The loop runs over a copied list, so removing groups from the container cannot
                // disturb the enumeration.
                List<UABindingGroup> uaBindingGroups = Binder.BindingGroups.ToList();
                foreach (UABindingGroup uaBindingGroup in uaBindingGroups)
                    container.Remove(uaBindingGroup);
            }

            // Clear all the binding groups of the UABinder
            Binder.BindingGroups.Clear();

            RtlAwareMessageBox.Show(String.Format(CultureInfo.CurrentCulture, Resource1.UABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat,
                convertedCount, composedBindingCount), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns null when the converter cannot produce a `PointBinding`, and the caller then
        /// keeps the old binding.
        /// </summary>
        [CanBeNull]
        private static PointBinding ConvertToPointBinding([NotNull] ICollection<PointBindingGroup> pointBindingGroups,
            [NotNull] IAbstractBinding oldBinding, [CanBeNull] IContainer container)
        {
            TypeConverter typeConverter = TypeDescriptor.GetConverter(oldBinding);
            if (!typeConverter.CanConvertTo(typeof(PointBinding)))
                return null;
            PointBinding newBinding = (PointBinding) typeConverter.ConvertTo(oldBinding, typeof(PointBinding));
            if (newBinding == null)
                return null;

            PointBindingGroup bindingGroup = (PointBindingGroup) newBinding.BindingGroup;
            if (bindingGroup != null)
            {
                // This uses the `==` operator as resolved for `PointBindingGroup`. A match reuses
                // the existing group so equal groups are shared. Otherwise the new group is added
                // to the binder and the container.
                PointBindingGroup sameBindingGroup = pointBindingGroups.FirstOrDefault(pointBindingGroup => pointBindingGroup == bindingGroup);
                if (sameBindingGroup != null)
                    // There already is a binding group that is the "same" as ours
                    newBinding.BindingGroup = sameBindingGroup;
                else
                {
                    pointBindingGroups.Add(bindingGroup);
                    if (container != null)
                        container.Add(bindingGroup);
                }
            }

            return newBinding;
        }

        private bool CanConvertToPointBindings()
        {
            return FindSiblingPointBinder() != null;
        }

        [CanBeNull]
        private PointBinder FindSiblingPointBinder()
        {
            if (Binder == null)
                return null;
            BindingExtender bindingExtender = Binder.BindingExtender;
            if (bindingExtender == null)
                return null;
            // `Take(2)` stops after a second match. One `PointBinder` gives that binder, while
            // zero or two or more give null.
            List<PointBinder> pointBinders = bindingExtender.BindingProviders.OfType<PointBinder>().Take(2).ToList();
            return (pointBinders.Count == 1) ? pointBinders[0] : null;
        }

        [NotNull]
        private readonly DesignerVerb _convertToPointBindingsVerb;
        /// <summary>
        /// This dialog is created with the designer and shared by every `BindToData` call.
        /// </summary>
        [NotNull]
        private readonly UABrowseDialog _uaBrowseDialog = new UABrowseDialog();
    }
}
