using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// A common dialog whose form is sized by <see cref="SizeFactor"/> when first shown (and after the factor changes);
    /// later the form keeps the size and place the user gave it.
    /// </summary>
    [DesignerCategory("Component")]
    public abstract class SizableCommonDialog : CommonDialog
    {
        protected SizableCommonDialog()
        {
            _sizeFactor = SizeFactors.Normal;
        } // SizableCommonDialog

        /// <summary>Determines the (initial) size of the dialog.</summary>
        [Category("Appearance")]
        [Description("Determines the (initial) size of the dialog.")]
        public SizeF SizeFactor
        {
            get { return _sizeFactor; }
            set
            {
                if (value != _sizeFactor)
                    AppearanceNeedsRefresh = true;
                _sizeFactor = value;
            }
        }

        /// <summary>The name of the size factor. Empty if none of the standard factors.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public string SizeFactorName
        {
            get { return SizeFactors.FindName(SizeFactor) ?? ""; }
            set
            {
                SizeF sizeFactor;
                if (!SizeFactors.Find(value, out sizeFactor))
                    throw new ArgumentException("Unknown size factor name.", nameof(value));
                SizeFactor = sizeFactor;
            }
        }

        /// <summary>Shows the dialog; afterwards the form keeps its size and place until the size factor changes.</summary>
        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        } // ShowDialog

        /// <summary>Shows the dialog with the given owner; afterwards the form keeps its size and place until the size factor changes.</summary>
        public new DialogResult ShowDialog([CanBeNull] IWin32Window owner)
        {
            try
            {
                return base.ShowDialog(owner);
            }
            finally
            {
                AppearanceNeedsRefresh = false;
            }
        } // ShowDialog

        /// <summary>Whether the form must be (re)sized and placed by default when shown.</summary>
        protected bool AppearanceNeedsRefresh { get; set; } = true;

        /// <summary>Shows a form modally over the owner window given by its handle.</summary>
        protected static DialogResult ShowForm([NotNull] Form form, IntPtr hwndOwner)
        {
            return form.ShowDialog(FormsUtilities.WindowFromHandle(hwndOwner));
        } // ShowForm

        private SizeF _sizeFactor;
    } // SizableCommonDialog


    internal static class FormsUtilities
    {
        /// <summary>The control of the handle (or null), usable as a dialog owner.</summary>
        [CanBeNull]
        public static IWin32Window WindowFromHandle(IntPtr handle)
        {
            return (handle == IntPtr.Zero) ? null : Control.FromHandle(handle);
        } // WindowFromHandle
    } // FormsUtilities
} // BriviNex.BaseLib.Forms
