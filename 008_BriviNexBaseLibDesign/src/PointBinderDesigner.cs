using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Design.Extensions;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Connectivity.Browsing;
using BriviNex.BaseLib.LiveBinding;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Serves as a design-time support class for the <see cref="PointBinder"/> class.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    public class PointBinderDesigner : AbstractBinderDesigner
    {
        // ReSharper disable once EmptyConstructor
        public PointBinderDesigner()
        { }

        /// <summary>
        /// Gets the binder component on which this designer operates.
        /// </summary>
        /// <value>
        /// The designed component, as a <see cref="PointBinder"/>.
        /// </value>
        [CanBeNull]
        public PointBinder Binder
        {
            // The cast throws InvalidCastException if the designed component is not a PointBinder.
            // It is null while Component is unset.
            [DebuggerStepThrough]
            get { return (PointBinder)Component; }
        }

        /// <summary>
        /// One dialog serves the life of this designer, so its Point and Connectivity carry over
        /// from one invocation to the next.
        /// </summary>
        [NotNull] private readonly PointEditorDialog _pointEditorDialog = new PointEditorDialog();

        [NotNull]
        public override DesignerVerbCollection GetExtendeeVerbs([NotNull] BindingExtender bindingExtender, [NotNull] System.ComponentModel.IComponent extendee)
        {
            Contract.Requires<ArgumentNullException>(bindingExtender != null, "bindingExtender");
            Contract.Requires<ArgumentNullException>(extendee != null, "extendee");

            var result = base.GetExtendeeVerbs(bindingExtender, extendee);
            // The verb's handler captures bindingExtender and extendee, so each verb binds the
            // pair it was created for.
            result.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.PointBinderDesigner_GetExtendeeVerbs_BindToPoint,
                // ReSharper disable once AccessToModifiedClosure
                (sender, args) => BindToPoint(bindingExtender, extendee)));
            return result;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <c>ComponentDesigner</c> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The dialog is disposed whatever the value of disposing.
            _pointEditorDialog.Dispose();
            base.Dispose(disposing);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void BindToPoint([NotNull] BindingExtender bindingExtender, [NotNull] System.ComponentModel.IComponent extendee)
        {
            // Any failure is shown in a box rather than thrown into the designer host from the
            // verb handler.
            try
            {
                InternalBindToPoint(bindingExtender, extendee);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        private void InternalBindToPoint([NotNull] BindingExtender bindingExtender, [NotNull] System.ComponentModel.IComponent extendee)
        {
            // Is the point browseable? If so, set browsing properties
            IConnectivity connectivity = Binder.Connectivity;
            // A null connectivity leaves the dialog's earlier Connectivity in place instead of
            // clearing it.
            if (connectivity != null)
            {
                _pointEditorDialog.Connectivity = connectivity;
            }

            // Create a new binding, settings the non-browsable values from the current one
            var lastPointBinding = (PointBinding)Binder.CreateBinding(typeof(PointBinding));

            // On first use, the dialog starts from the point of the newly created binding.
            if (_pointEditorDialog.Point == null)
            {
                _pointEditorDialog.Point = lastPointBinding.Point;
            }
            else
            {
                var clonableDialogPoint = _pointEditorDialog.Point as ICloneable;
                // A cloneable earlier point is copied, so edits in the dialog do not change a
                // point already held by an earlier binding. A point that cannot be cloned is
                // replaced by the new binding's point.
                _pointEditorDialog.Point = (clonableDialogPoint != null ? clonableDialogPoint.Clone() : lastPointBinding.Point);
            }

            // Show the dialog
            if (_pointEditorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // Get the point object from the dialog box (it may have been altered by the user)
            lastPointBinding.Point = _pointEditorDialog.Point;

            // Perhaps fill in the TargetComponent
            lastPointBinding.ValueTarget.TargetComponent = extendee;

            // This runs only after OK. A cancelled dialog adds no binding, but the dialog's Point
            // may already have been replaced.
            AddBinding(bindingExtender, extendee, lastPointBinding);
        }
    }
}
