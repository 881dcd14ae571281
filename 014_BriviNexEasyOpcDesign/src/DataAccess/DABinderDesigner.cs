/*
 * Adds design-time commands for a DABinder. Each extended component gets two verbs that open one
 * shared OPC browse dialog and add an item or property binding for the chosen node. The binder
 * itself gets a verb that moves its bindings to the PointBinder in the same binding extender, and
 * this verb is offered only while FindSiblingPointBinder finds that PointBinder. Its handler
 * copies the default group settings and converts each binding through its TypeConverter via
 * ConvertToPointBinding. It then swaps old and new bindings in the design container, replaces the
 * extender's composed binding bag and finally drops the DA binding groups. The browse dialog lives
 * as long as the designer and is disposed with it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.Forms.Globalization;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.LiveBinding;
using BriviNex.EasyOpc.Forms.Browsing;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    public class DABinderDesigner : AbstractBinderDesigner
    {
        #region Public Instance Properties _____________________________________

        /// <summary>
        /// The designer's Component cast to DABinder, which yields null while the designer has no
        /// component.
        /// </summary>
        [CanBeNull]
        public DABinder Binder
        {
            get { return (DABinder) Component; }
        }

        /// <summary>
        /// Built anew on every read, so the conversion verb appears or disappears as a PointBinder
        /// is added to or removed from the binding extender; the base verbs stay ahead of it.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.AddRange(base.Verbs);
                if (CanConvertToPointBindings())
                    verbs.Add(_convertToPointBindingsVerb);
                return verbs;
            }
        }

        #endregion

        #region Public Instance Methods ________________________________________

        /// <summary>
        /// Appends two verbs to the base ones for one extended component; each lambda captures this
        /// extender and extendee, so the chosen verb binds exactly that component.
        /// </summary>
        [NotNull]
        public override DesignerVerbCollection GetExtendeeVerbs([NotNull] BindingExtender bindingExtender,
            [NotNull] IComponent extendee)
        {
            if (bindingExtender == null) throw new ArgumentNullException(nameof(bindingExtender));
            if (extendee == null) throw new ArgumentNullException(nameof(extendee));

            DesignerVerbCollection verbs = base.GetExtendeeVerbs(bindingExtender, extendee);
            verbs.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.DABinderDesigner_GetExtendeeVerbs_BindToItem,
                (sender, args) => BindToItem(bindingExtender, extendee)));
            verbs.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.DABinderDesigner_GetExtendeeVerbs_BindToProperty,
                (sender, args) => BindToProperty(bindingExtender, extendee)));
            return verbs;
        }

        /// <summary>
        /// Turns one DA binding into a PointBinding through the binding's TypeDescriptor converter,
        /// and returns null when the converter cannot target PointBinding or yields null, which the
        /// caller treats as keeping the old binding.
        /// </summary>
        [CanBeNull]
        private static PointBinding ConvertToPointBinding(
            [NotNull] ICollection<PointBindingGroup> pointBindingGroups,
            [NotNull] IAbstractBinding oldBinding, [CanBeNull] IContainer container)
        {
            // Is conversion possible?
            TypeConverter converter = TypeDescriptor.GetConverter(oldBinding);
            if (!converter.CanConvertTo(typeof(PointBinding)))
                return null;

            // Convert
            PointBinding pointBinding = (PointBinding) converter.ConvertTo(oldBinding, typeof(PointBinding));
            if (pointBinding == null)
                return null;

            // Deal with binding group
            PointBindingGroup bindingGroup = (PointBindingGroup) pointBinding.BindingGroup;
            // A converted binding may carry its own group. That group is matched against the point
            // binder's groups so an equal group already there is shared. An unmatched group is
            // added to that collection and, when there is a container, to the design container as
            // a component.
            if (bindingGroup != null)
            {
                PointBindingGroup existingBindingGroup =
                    pointBindingGroups.FirstOrDefault(pointBindingGroup => pointBindingGroup == bindingGroup);
                if (existingBindingGroup != null)
                    pointBinding.BindingGroup = existingBindingGroup;
                else
                {
                    pointBindingGroups.Add(bindingGroup);
                    container?.Add(bindingGroup);
                }
            }

            // Done
            return pointBinding;
        }

        #endregion

        #region Protected Instance Methods _____________________________________

        /// <summary>
        /// Disposes the shared browse dialog before the base designer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _opcBrowseDialog.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Private Instance Methods _______________________________________

        /// <summary>
        /// Creates an item binding from the binder and preloads the browse dialog in node-selection
        /// mode with the binding's server and item when they are not null. On OK it stores the
        /// chosen server and node, targets the extendee and hands the binding to AddBinding; Cancel
        /// returns first, so nothing is added.
        /// </summary>
        private void BindToItem([NotNull] BindingExtender bindingExtender, [NotNull] IComponent extendee)
        {
            DAItemBinding binding = (DAItemBinding) Binder.CreateBinding(typeof(DAItemBinding));

            _opcBrowseDialog.Mode.SelectElementType = OpcElementType.DANode;
            // The dialog is reused across verbs, so when a descriptor here is null the dialog
            // keeps whatever was selected in its previous use.
            if (!binding.ServerDescriptor.IsNull)
                _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.ServerDescriptor =
                    binding.ServerDescriptor;
            if (!binding.ItemDescriptor.IsNull)
                _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DANodeDescriptor =
                    binding.ItemDescriptor;

            if (_opcBrowseDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            binding.ServerDescriptor =
                            _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.ServerDescriptor;
            // The chosen node descriptor is wrapped in a new DAItemDescriptor rather than stored
            // as returned by the dialog.
            binding.ItemDescriptor =
                new DAItemDescriptor(_opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DANodeDescriptor);
            binding.ValueTarget.TargetComponent = extendee;

            AddBinding(bindingExtender, extendee, binding);
        }

        /// <summary>
        /// Same flow as BindToItem, but in property-selection mode and with three descriptors:
        /// server, node and the chosen property, the last wrapped in a new DAPropertyDescriptor.
        /// </summary>
        private void BindToProperty([NotNull] BindingExtender bindingExtender, [NotNull] IComponent extendee)
        {
            DAPropertyBinding binding = (DAPropertyBinding) Binder.CreateBinding(typeof(DAPropertyBinding));

            _opcBrowseDialog.Mode.SelectElementType = OpcElementType.DAProperty;
            if (!binding.ServerDescriptor.IsNull)
                _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.ServerDescriptor =
                    binding.ServerDescriptor;
            if (!binding.NodeDescriptor.IsNull)
                _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DANodeDescriptor =
                    binding.NodeDescriptor;
            if (!binding.PropertyDescriptor.IsNull)
                _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DAPropertyDescriptor =
                    binding.PropertyDescriptor;

            if (_opcBrowseDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            binding.ServerDescriptor =
                            _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.ServerDescriptor;
            binding.NodeDescriptor =
                            _opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DANodeDescriptor;
            binding.PropertyDescriptor =
                new DAPropertyDescriptor(_opcBrowseDialog.InputsOutputs.CurrentNodeDescriptor.DAPropertyDescriptor);
            binding.ValueTarget.TargetComponent = extendee;

            AddBinding(bindingExtender, extendee, binding);
        }

        /// <summary>
        /// Runs the conversion verb: shows an error and stops when the binder has no binding
        /// extender or the extender has no PointBinder; otherwise runs the steps below in order and
        /// ends with a summary message.
        /// </summary>
        private void ConvertToPointBindingsHandler([NotNull] object sender, [NotNull] EventArgs e)
        {
            BindingExtender bindingExtender = Binder.BindingExtender;
            if (bindingExtender == null)
            {
                RtlAwareMessageBox.Show(Resource1.DABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender,
                    Resource1.DABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // SingleOrDefault gives null when no provider is a PointBinder and throws when more
            // than one is.
            PointBinder pointBinder = (PointBinder) bindingExtender.BindingProviders.SingleOrDefault(
                provider => provider is PointBinder);
            if (pointBinder == null)
            {
                RtlAwareMessageBox.Show(Resource1.DABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder,
                    Resource1.DABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            ICollection<PointBindingGroup> pointBindingGroups = pointBinder.BindingGroups;
            IContainer container = Binder.Container;

            // Update point binder properties according to the DA binder properties
            DABindingGroup daBindingGroup = Binder.DefaultBindingGroup;
            // The two DA flags AutoRead and AutoGet fold into the single point AutoRead; for
            // example AutoRead false and AutoGet true gives true.
            pointBinder.DefaultBindingGroup.AutoRead = daBindingGroup.AutoRead || daBindingGroup.AutoGet;
            pointBinder.DefaultBindingGroup.AutoSubscribe = daBindingGroup.AutoSubscribe;
            pointBinder.DefaultBindingGroup.AutoWrite = daBindingGroup.AutoWrite;
            pointBinder.DefaultBindingGroup.ReadEventSource = daBindingGroup.ReadEventSource;
            pointBinder.DefaultBindingGroup.WriteEventSource = daBindingGroup.WriteEventSource;

            // Convert bindings
            List<Type> daBindingTypes = Binder.GetBindingTypes().ToList();
            BindingBag daComposedBindingBag = bindingExtender.ComposedBindingBag;
            IAbstractBinding[] daBindings = daComposedBindingBag.Bindings;
            int bindingCount = daBindings.Length;
            // Both counts feed the closing message, converted first and total second; for example
            // 3 of 5 when two bindings were not of a DA type or did not convert.
            int convertedBindingCount = 0;
            if (bindingCount != 0)
            {
                // The new array keeps each binding at its old index, so the order in the composed
                // bag is preserved whether or not an entry converts.
                AbstractBinding[] newBindings = new AbstractBinding[bindingCount];
                for (int i = 0; i < bindingCount; i++)
                {
                    AbstractBinding daBinding = (AbstractBinding) daBindings[i];

                    // Try to convert now
                    AbstractBinding pointBinding = null;
                    // Only bindings whose exact runtime type is one the DA binder reports are
                    // tried; any other binding is copied over unchanged.
                    if (daBindingTypes.Contains(daBinding.GetType()))
                        pointBinding = ConvertToPointBinding(pointBindingGroups, daBinding, container);

                    // If converted properly, put the new binding in
                    if (pointBinding == null)
                        pointBinding = daBinding;
                    else
                    {
                        // A converted binding replaces the old one in the container as well, so
                        // the design holds the new component and no longer the old one.
                        container?.Remove(daBinding);
                        container?.Add(pointBinding);
                        convertedBindingCount++;
                    }
                    newBindings[i] = pointBinding;
                }

                // Replace the bag
                BindingBag newComposedBindingBag = new BindingBag(daComposedBindingBag.BindingProvider,
                    newBindings.Cast<IAbstractBinding>().ToArray());
                // The whole bag is swapped for a new one with the same binding provider rather
                // than edited in place; with zero bindings the old bag is left as it was.
                bindingExtender.ComposedBindingBag = newComposedBindingBag;
            }

            // Remove binding groups -- must be before clearing this.Binder.BindingGroups
            if (container != null)
            {
                // The group list is copied before the loop; clearing Binder.BindingGroups first
                // would leave nothing here to remove from the container.
                List<DABindingGroup> daBindingGroups = Binder.BindingGroups.ToList();
                foreach (DABindingGroup daBindingGroup2 in daBindingGroups)
                    container.Remove(daBindingGroup2);
            }

            // Remove DA bindings
            Binder.BindingGroups.Clear();

            // Inform the user
            RtlAwareMessageBox.Show(string.Format(CultureInfo.CurrentCulture,
                Resource1.DABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat,
                convertedBindingCount, bindingCount),
                Resource1.DABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Backs the Verbs getter: conversion is offered exactly when a sibling PointBinder is
        /// found.
        /// </summary>
        private bool CanConvertToPointBindings()
        {
            return FindSiblingPointBinder() != null;
        }

        [CanBeNull]
        private PointBinder FindSiblingPointBinder()
        {
            // Returns null when there is no binder component, no binding extender or no
            // PointBinder among the extender's providers.
            if (Binder == null)
                return null;

            BindingExtender bindingExtender = Binder.BindingExtender;
            if (bindingExtender == null)
                return null;
            return (PointBinder) bindingExtender.BindingProviders.SingleOrDefault(
                provider => provider is PointBinder);
        }

        #endregion

        #region Private Instance Fields ________________________________________

        /// <summary>
        /// Created once in the constructor and added to Verbs only when conversion is possible.
        /// </summary>
        [NotNull]
        private readonly DesignerVerb _convertToPointBindingsVerb;
        /// <summary>
        /// One dialog serves both bind verbs and is disposed in Dispose.
        /// </summary>
        [NotNull]
        private readonly OpcBrowseDialog _opcBrowseDialog = new OpcBrowseDialog();

        #endregion

        #region Construction and Destruction ___________________________________

        public DABinderDesigner()
        {
            _convertToPointBindingsVerb = new DesignerVerb(Resource1.DABinderDesigner_DABinderDesigner_Convert_to_point_bindings,
                ConvertToPointBindingsHandler);
        }

        #endregion
    }
}
