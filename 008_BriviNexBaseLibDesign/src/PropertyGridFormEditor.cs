using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Forms;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// An editor that displays a <see cref="PropertyGridForm"/> showing properties of the specified object.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class PropertyGridFormEditor : UITypeEditor
    {
        #region Public Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridFormEditor"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public PropertyGridFormEditor()
        {
            // The title must be non-null because CreatePropertyGridForm copies it into the form.
            // Derived constructors overwrite it after this runs.
            FormTitle = "Object Editor";
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// Gets or sets the title of the form.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string FormTitle
        {
            get { return _formTitle; }
            set
            {
                // Rejecting null keeps FormTitle non-null from construction on.
                Contract.Requires(value != null);
                _formTitle = value;
            }
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// Edits the given value using an UI.
        /// It is expected that the value returned from this method is the same object as the input parameter.
        /// </summary>
        /// <returns>
        /// Edited object.
        /// </returns>
        /// <param name="context">A formatting context.</param>
        /// <param name="provider">A service provider.</param>
        /// <param name="value">Value to be edited.</param>
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No provider
            if (provider == null)
                return value;

            // No object, nothing to do
            var gridObject = GetGridObject(value);
            // GetGridObject may substitute another object, such as an adapter. Null means there is
            // nothing to show, and the value goes back untouched without a dialog.
            if (gridObject == null)
                return value;

            // Initialize dialog
            var windowsFormsEditorService = provider.GetService<IWindowsFormsEditorService>();
            // A new form is built on every edit, so it picks up the current FormTitle.
            var form = CreatePropertyGridForm();
            form.GridObject = gridObject;

            // Run dialog
            if (windowsFormsEditorService != null)
            {
                // Parent dialog
                windowsFormsEditorService.ShowDialog(form);
            }
            else
            {
                // Standalone dialog
                form.ShowDialog();
            }

            // The same reference always comes back. Changes are made in place through the grid
            // object, not by replacing the value.
            return value;
        }

        /// <summary>
        /// Gets the editing style of the <see cref="M:EditValue"/> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"/> enumeration value that indicates the style of editor used by <see cref="M:EditValue"/>. If the <see cref="T:System.Drawing.Design.UITypeEditor"/> does not support this method, then <see cref="M:GetEditStyle"/> will return <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.None"/>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // The modal button is offered only when the grid has an owning instance. Otherwise the
            // base style applies.
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.Modal;
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Creates new instance of <see cref="PropertyGridForm"/>;
        /// </summary>
        /// <returns>
        /// New instance of <see cref="PropertyGridForm"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [NotNull]
        protected virtual PropertyGridForm CreatePropertyGridForm()
        {
            // The title is read when the form is created, so a later FormTitle change affects only
            // later dialogs.
            return new PropertyGridForm { Text = FormTitle };
        }

        /// <summary>
        /// Returns the object that will be grid-edited (i.e. the selected object of the <see cref="Property Grid"/>).
        /// </summary>
        /// <param name="value"> The value argument passed to the EditValue method.</param>
        /// <returns>
        /// The object that will be grid-edited.
        /// </returns>
        [CanBeNull]
        protected virtual object GetGridObject([CanBeNull] object value)
        {
            // The value itself is edited by default. Subclasses override this to wrap it.
            return value;
        }

        #endregion

        #region Private Fields

        private string _formTitle;

        #endregion
    }
}
