using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// A common dialog whose form is sized by <see cref="SizeFactor"/> when first shown (and after the factor changes);
    /// later the form keeps the size and place the user gave it.
    /// </summary>
    [DesignerCategory("Component")]
    public abstract class SizableCommonDialog : CommonDialog, _SizableCommonDialog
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
                AppearanceNeedsRefresh = !RetainAppearance;
            }
        } // ShowDialog

        /// <summary>Determines whether the dialog should retain its appearance (such as location and size) between invocations.</summary>
        [Category("Appearance")]
        [Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")]
        [DefaultValue(true)]
        public bool RetainAppearance { get; set; } = true;

        /// <summary>Reverts the dialog's appearance (such as its location and size) to the configured settings.</summary>
        public void RevertAppearance()
        {
            AppearanceNeedsRefresh = true;
        } // RevertAppearance

        /// <summary>Whether the form must be (re)sized and placed by default when shown.</summary>
        protected bool AppearanceNeedsRefresh { get; set; } = true;

        /// <summary>Shows a form modally over the owner window given by its handle.</summary>
        protected static DialogResult ShowForm([NotNull] Form form, IntPtr hwndOwner)
        {
            return form.ShowDialog(FormsUtilities.WindowFromHandle(hwndOwner));
        } // ShowForm

        private SizeF _sizeFactor;
    } // SizableCommonDialog


    /// <summary>The members of <see cref="SizableCommonDialog"/> that the dialogs' COM interfaces take over.</summary>
    [ComVisible(true)]
    public interface _SizableCommonDialog
    {
        [CanBeNull] object Tag { get; set; }

        void Reset();

        DialogResult ShowDialog([CanBeNull] IWin32Window owner);

        bool RetainAppearance { get; set; }

        void RevertAppearance();

        SizeF SizeFactor { get; set; }

        [CanBeNull] string SizeFactorName { get; set; }
    } // _SizableCommonDialog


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
