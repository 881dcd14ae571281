using System;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Serves as a set of controls that can be given to <c>CollectionEditorBase</c>.
    /// </summary>
    public class CollectionEditorControls
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionEditorControls"/> class.
        /// </summary>
        /// <param name="form">
        /// The form in which the collection form is embedded.
        /// </param>
        /// <exception cref="System.ArgumentNullException"><paramref name="form"/> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).</exception>
        public CollectionEditorControls([NotNull] Form form)
        {
            // A null form is rejected before assignment, so Form is never null after construction.
            Contract.Requires<ArgumentNullException>(form != null, "form");
            // The other control properties stay null until set from inside the assembly, so
            // callers must check them for null.
            Form = form;
        }

        /// <summary>
        /// The <c>ContextMenuStrip</c> of the Add button of the collection editor.
        /// </summary>
        [CanBeNull]
        public ContextMenuStrip AddDownMenu { get; [UsedImplicitly] internal set; }

        /// <summary>
        /// The Down <c>Button</c> of the collection editor.
        /// </summary>
        [CanBeNull]
        public Button DownButton { [UsedImplicitly] get; internal set; }

        /// <summary>
        /// The form in which the collection form is embedded.
        /// </summary>
        [NotNull]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public Form Form { get; private set; }

        /// <summary>
        /// The instance of <c>PropertyGrid</c> used to display items in the collection.
        /// </summary>
        [CanBeNull]
        public PropertyGrid PropertyGrid { [UsedImplicitly] get; internal set; }

        /// <summary>
        /// The Up <c>Button</c> of the collection editor.
        /// </summary>
        [CanBeNull]
        public Button UpButton { [UsedImplicitly] get; internal set; }
    }
}
