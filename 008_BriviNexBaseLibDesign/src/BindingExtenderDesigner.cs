/*
 * Provides design-time support for a BindingExtender. On the extender itself it adds two verbs
 * that switch its OnlineDesign flag. On each Control it extends, it adds verbs taken from the
 * designers of its AbstractBinder providers, followed by edit-bindings and remove-bindings verbs.
 * Initialize subscribes to the extender's BindingErrors and BindingProvidersChanged events and
 * Dispose removes those subscriptions. Binding errors are shown in a modal ErrorListForm, and a
 * provider change rebuilds the selected extendee's verbs. Each verb handler wraps an Internal
 * method in a catch-all that reports through ExceptionBox, and each successful change ends with
 * NotifyDesignerOfChange so the designer records it.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel.Extensions;
using BriviNex.BaseLib.Design.Extensions;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.LiveBinding;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// A designer of <see cref="BindingExtender"/>.
    /// </summary>
    internal class BindingExtenderDesigner : ExtenderProviderDesigner
    {
        /// <summary>
        /// Built once in the constructor, so the same verb instances are added to the cached
        /// collection returned by Verbs.
        /// </summary>
        [NotNull]
        private readonly DesignerVerb _designOfflineVerb;
        [NotNull]
        private readonly DesignerVerb _designOnlineVerb;
        /// <summary>
        /// Stays null until Verbs is first read, then holds the base verbs plus the two design-mode
        /// verbs.
        /// </summary>
        [CanBeNull]
        private DesignerVerbCollection _verbs;

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingExtenderDesigner"/> class.
        /// </summary>
        public BindingExtenderDesigner()
        {
            // Both verbs are bound to the catch-all handlers rather than to the Internal methods,
            // so a failing switch is reported instead of propagating.
            this._designOnlineVerb =
                DesignerVerbUtilities.CreateNonBreakable(Resource1.BindingExtenderDesigner_Verbs_DesignOnline,
                this.DesignOnlineHandler);
            this._designOfflineVerb =
                DesignerVerbUtilities.CreateNonBreakable(Resource1.BindingExtenderDesigner_Verbs_DesignOffline,
                this.DesignOfflineHandler);
        }

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        /// <param name="component"></param>
        public override void Initialize([NotNull] IComponent component)
        {
            // The component must be non-null; the contract throws ArgumentNullException otherwise.
            Contract.Requires<ArgumentNullException>(component != null, "component");

            // The extender is checked only after base initialization; when it is null, no handlers
            // are attached, and Dispose skips detaching for the same reason.
            base.Initialize(component);
            // Subscribe to BindingErrors
            if (this.BindingExtender != null)
            {
                this.BindingExtender.BindingErrors += this.BindingExtenderOnBindingErrors;
                this.BindingExtender.BindingProvidersChanged += this.BindingExtenderOnBindingProvidersChanged;
            }
        }

        /// <summary>
        /// An associated <b>BindingExtender</b> component.
        /// </summary>
        /// <remarks>
        /// You cannot use the standard <b>Component</b> property, since the standard <b>Initialize</b> method
        /// does not expect this type of associated component.
        /// </remarks>
        [CanBeNull]
        public BindingExtender BindingExtender
        {
            // A null ExtenderProvider yields null; a provider of any other type makes this cast
            // throw InvalidCastException.
            get { return (BindingExtender) this.ExtenderProvider; }
        }

        [NotNull]
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Building the collection only once keeps repeated reads from adding the two verbs
                // again.
                if (this._verbs == null)
                {
                    this._verbs = base.Verbs;
                    this._verbs.Add(this._designOnlineVerb);
                    this._verbs.Add(this._designOfflineVerb);
                }
                return this._verbs;
            }
        }

        /// <summary>
        /// Disposes the designer.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources;
        /// False to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Detaches exactly the two handlers attached in Initialize, so the extender no longer
            // calls into this designer.
            base.Dispose(disposing);
            // Unsubscribe from BindingErrors
            if (this.BindingExtender != null)
            {
                this.BindingExtender.BindingErrors -= this.BindingExtenderOnBindingErrors;
                this.BindingExtender.BindingProvidersChanged -= this.BindingExtenderOnBindingProvidersChanged;
            }
        }

        /// <summary>
        /// Verbs appear in this order: base verbs, then each binder designer's verbs in provider
        /// order, then Edit and Remove.
        /// </summary>
        [NotNull]
        protected override DesignerVerbCollection GetExtendeeVerbs([NotNull] IComponent extendee)
        {
            // Get base verbs
            DesignerVerbCollection result = base.GetExtendeeVerbs(extendee);

            // Non-Control extendees get only the base verbs.
            if (!(extendee is Control))
                return result;

            // Find nested designers
            var designerHost = this.BindingExtender.GetSiteService<IDesignerHost>();
            // Without a designer host, the Edit and Remove verbs are omitted as well.
            if (designerHost == null)
                return result;
            // A provider contributes verbs only if it is an AbstractBinder whose designer is an
            // AbstractBinderDesigner; all others are skipped silently.
            foreach (IBindingProvider bindingProvider in this.BindingExtender.BindingProviders)
            {
                var bindingInstance = bindingProvider as AbstractBinder;
                if (bindingInstance == null)
                    continue;
                IDesigner associatedDesigner = designerHost.GetDesigner(bindingInstance);
                if (associatedDesigner == null)
                    continue;
                var associatedBindingComponentDesigner = associatedDesigner as AbstractBinderDesigner;
                if (associatedBindingComponentDesigner == null)
                    continue;

                // Get verbs via designer
                result.AddRange(associatedBindingComponentDesigner.GetExtendeeVerbs(this.BindingExtender, extendee));
            }

            // Add new verbs
            result.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.BindingExtenderDesigner_GetExtendeeVerbs_EditLiveBindings,
                delegate(object sender, EventArgs args) { this.EditBindings(extendee); }));

            // Each delegate captures the extendee it was created for, so the verb acts on that
            // component even when the selection later changes.
            result.Add(DesignerVerbUtilities.CreateNonBreakable(Resource1.BindingExtenderDesigner_GetExtendeeVerbs_RemoveLiveBindings,
                delegate(object sender, EventArgs args) { this.RemoveBindings(extendee); }));
            return result;
        }

        private void BindingExtenderOnBindingErrors([NotNull] object sender,
            [NotNull] BindingErrorsEventArgs bindingErrorsEventArgs)
        {
            // Without an IUIService the errors are dropped and no dialog is shown.
            var uiService = this.BindingExtender.GetSiteService<IUIService>();
            if (uiService == null)
                return;
            // The form is disposed as soon as the modal dialog returns.
            using (var errorListForm = new ErrorListForm())
            {
                errorListForm.Text = Resource1.BindingExtenderDesigner_BindingErrorsCaption;
                errorListForm.Exceptions = bindingErrorsEventArgs.BindingExceptions;
                uiService.ShowDialog(errorListForm);
            }
        }

        /// <summary>
        /// Provider changes can alter the list that GetExtendeeVerbs builds, so the verbs of the
        /// currently selected extendee are rebuilt.
        /// </summary>
        private void BindingExtenderOnBindingProvidersChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Refresh the Extendee's verbs 
            if (this.SelectedExtendee != null)
                this.RefreshExtendeeVerbs(this.SelectedExtendee);
        }

        /// <summary>
        /// Catching every exception keeps failures from escaping into the design host; the user
        /// sees them in ExceptionBox instead.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DesignOnlineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            try
            {
                this.InternalDesignOnlineHandler(sender, eventArgs);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DesignOfflineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            try
            {
                this.InternalDesignOfflineHandler(sender, eventArgs);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void EditBindings([NotNull] IComponent extendee)
        {
            try
            {
                this.InternalEditBindings(extendee);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }

        private void InternalDesignOnlineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // After setting the flag, NotifyDesignerOfChange raises changing and changed
            // notifications through IComponentChangeService so the designer records the new value.
            this.BindingExtender.OnlineDesign = true;
            this.BindingExtender.NotifyDesignerOfChange();
        }

        private void InternalDesignOfflineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            this.BindingExtender.OnlineDesign = false;
            this.BindingExtender.NotifyDesignerOfChange();
        }

        private void InternalEditBindings([NotNull] IComponent extendee)
        {
            // The editor service may be null; it is passed unchecked to BindingBagEditor.
            var windowsFormsEditorService = this.Component.GetSiteService<IWindowsFormsEditorService>();
            BindingBag extendeeBindingBag = this.BindingExtender.GetBindingBag(extendee);

            var bindingBagEditor = new BindingBagEditor();
            BindingBag newBindingBag = bindingBagEditor.EditBindingBag(
                windowsFormsEditorService, extendee, this.BindingExtender.Container, extendeeBindingBag);
            // A null result leaves the current bag in place and raises no notifications.
            if (newBindingBag == null)
                return;
            // Both the extender and the extendee are notified so each one records the change.
            this.BindingExtender.SetBindingBag(extendee, newBindingBag);
            this.BindingExtender.NotifyDesignerOfChange();
            extendee.NotifyDesignerOfChange();
        }

        private void InternalRemoveBindings([NotNull] IComponent extendee)
        {
            // Binding components are detached only when the extender is sited in a container; the
            // bag is reset in either case.
            IContainer container = this.BindingExtender.Container;
            if (container != null)
            {
                BindingBag extendeeBindingBag = this.BindingExtender.GetBindingBag(extendee);
                // Bindings that are components are removed from the container before the bag is
                // reset, so they do not remain behind as orphaned components.
                foreach (IAbstractBinding binding in extendeeBindingBag.Bindings)
                {
                    var component = binding as IComponent;
                    if (component != null)
                        container.Remove(component); // Detach from the container
                }
            }
                
            // Resets the BindingBag 
            this.BindingExtender.ResetBindingBag(extendee);

            this.BindingExtender.NotifyDesignerOfChange();
            extendee.NotifyDesignerOfChange();
        }

        /// <summary>
        /// This uses the same catch-all pattern as the other verb handlers, so a failed removal is
        /// shown in ExceptionBox.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void RemoveBindings([NotNull] IComponent extendee)
        {
            try
            {
                this.InternalRemoveBindings(extendee);
            }
            catch (Exception exception)
            {
                ExceptionBox.Show(exception);
            }
        }
    }
}
