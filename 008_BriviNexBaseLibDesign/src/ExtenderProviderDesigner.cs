using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel.Extensions;
using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Design
{
    /// ------------------------------------------------------------------------------------------------
    /// <summary>
    /// Provides an extender provider designer. 
    /// </summary>
    /// ------------------------------------------------------------------------------------------------
    internal class ExtenderProviderDesigner : System.ComponentModel.Design.ComponentDesigner
    {
        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the extender provider.
        /// </summary>
        /// <value>
        /// The extender provider.
        /// </value>
        /// ------------------------------------------------------------------------------------------------
        [CanBeNull]
        public IExtenderProvider ExtenderProvider
        {
            // The cast throws InvalidCastException if the designed component is not an
            // IExtenderProvider. It returns null while no component is set.
            get { return (IExtenderProvider)Component; }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the selected extendee.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [CanBeNull]
        public IComponent SelectedExtendee
        {
            get { return _selectedExtendee; }
            private set
            {
                // Reference equality makes a repeated selection of the same component a no-op,
                // instead of removing and re-adding its verbs.
                if (ReferenceEquals(value, _selectedExtendee))
                    return;
                // The old verbs are removed before the field changes. Setting null leaves no
                // extendee verbs registered.
                RemoveExtendeeVerbs();
                _selectedExtendee = value;
                if (_selectedExtendee != null)
                {
                    var extendeeVerbs = GetExtendeeVerbs(_selectedExtendee);
                    AddExtendeeVerbs(extendeeVerbs);
                }
            }
        }

        /// ------------------------------------------------------------------------------------------------
        /// <seealso cref="System.ComponentModel.Design.ComponentDesigner.Initialize"/>
        /// ------------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void Initialize([NotNull] IComponent component)
        {
            if (component == null) throw new ArgumentNullException("component");
            base.Initialize(component);

            // Get page host service
            SelectionService = component.GetSiteService<ISelectionService>();
            // When the site offers no selection service, selection is not tracked and no extendee
            // verbs are ever added.
            if (SelectionService != null)
                SelectionService.SelectionChanged += SelectionServiceOnSelectionChanged;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <seealso cref="ComponentDesigner.Dispose(bool)"/>
        /// ------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unsubscribing keeps a disposed designer from reacting to later selection changes.
            if (SelectionService != null)
                SelectionService.SelectionChanged -= SelectionServiceOnSelectionChanged;
            RemoveExtendeeVerbs();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns the collection of designer <b>verbs</b> that is associated with given
        /// <paramref name="extendee"/> component.
        /// </summary>
        /// <param name="extendee">The extendee to inspect.</param>
        /// <returns>The collection of designer verbs.</returns>
        /// ------------------------------------------------------------------------------------------------
        [NotNull]
        protected virtual DesignerVerbCollection GetExtendeeVerbs([NotNull] IComponent extendee)
        {
            // By default there are no verbs. Subclasses override this to supply verbs per
            // extendee.
            return new DesignerVerbCollection();
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Refreshes the extendee verbs.
        /// </summary>
        /// <param name="extendee">The extendee.</param>
        /// ------------------------------------------------------------------------------------------------
        protected void RefreshExtendeeVerbs([NotNull] IComponent extendee)
        {
            // Remove the current ones
            RemoveExtendeeVerbs();

            // Get new ones
            var extendeeVerbs = GetExtendeeVerbs(extendee);
            // Add them
            AddExtendeeVerbs(extendeeVerbs);
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Contains <see cref="ISelectionService"/> related to this designer instance.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        [CanBeNull]
        private ISelectionService SelectionService { get; set; }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Adds the specified extendee verbs to the menu.
        /// </summary>
        /// <param name="extendeeVerbs">The extendee verbs.</param>
        /// ------------------------------------------------------------------------------------------------
        private void AddExtendeeVerbs([NotNull] DesignerVerbCollection extendeeVerbs)
        {
            // Just to avoid having to deal with nullness
            if (Component == null)
                return;

            // Get command service
            var menuCommandService = Component.GetSiteService<IMenuCommandService>();

            // Without a menu command service, nothing is added, but the collection is still
            // recorded. RemoveExtendeeVerbs then finds nothing to undo.
            if (menuCommandService != null)
            {
                // Add designer verbs
                foreach (DesignerVerb designerVerb in extendeeVerbs)
                {
                    // Note that designer verbs are also menu items e.g. menu item.
                    menuCommandService.AddVerb(designerVerb);
                }
            }

            _currentExtendeeVerbs = extendeeVerbs;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Removes the extendee verbs from the menu.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void RemoveExtendeeVerbs()
        {
            // When no verbs are registered, this does nothing, so it may be called from the
            // setter, Refresh and Dispose in any order.
            if (_currentExtendeeVerbs == null)
                return;

            // Just to avoid having to deal with nullness
            if (Component == null)
                return;

            // Get command service
            var menuCommandService = Component.GetSiteService<IMenuCommandService>();

            // Remove designer verbs
            if (menuCommandService != null)
            {
                foreach (DesignerVerb designerVerb in _currentExtendeeVerbs)
                {
                    // Note that designer verbs are also menu items e.g. menu item.
                    menuCommandService.RemoveVerb(designerVerb);
                }
            }

            // Clearing the field keeps the same verbs from being removed twice.
            _currentExtendeeVerbs = null;
        }

        /// ------------------------------------------------------------------------------------------------
        /// <summary>
        /// Selection service selection changed event handler.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------
        private void SelectionServiceOnSelectionChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Assume nothing is selected
            IComponent component = null;

            // This handler is attached only when SelectionService is non-null, so it is set here.
            object selection = SelectionService.PrimarySelection;

            // selection != null -> this is specific for 64-bit projects and declarative bindings
            if (selection != null)
            {
                // Only components the provider can extend get verbs. A selection that is not an
                // IComponent also ends as null.
                if (ExtenderProvider.CanExtend(selection))
                    component = selection as IComponent;
            }

            // Let the view finish the job
            SelectedExtendee = component;
        }

        // Currently registered designer verbs
        [CanBeNull]
        private DesignerVerbCollection _currentExtendeeVerbs;
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IComponent _selectedExtendee;
    }
}
