using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Type editor that lets the user pick a named size factor (a <see cref="SizeF"/> value) from a drop-down list.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
    [CLSCompliant(false)]
    public class SizeFactorEditor : UITypeEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public SizeFactorEditor()
            : base()
        {
        }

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
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The service is kept in a field so the selection handler can close the drop-down.
            // Without it, the base EditValue returns the value unchanged.
            _editorService = provider.GetService<IWindowsFormsEditorService>();
            if (_editorService == null)
                return base.EditValue(context, provider, value);

            using (ListBox lb = new ListBox())
            {
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // The height is fixed at 64 pixels and the default width is kept.
                lb.Size = new System.Drawing.Size(lb.Size.Width, 64);
                // Choosing an item closes the drop-down, so a single click commits the choice.
                lb.SelectedIndexChanged += ListBox_ItemSelected;

                // List order follows SizeFactors.NamedValues.Names.
                foreach (var memberName in SizeFactors.NamedValues.Names)
                {
                    lb.Items.Add(memberName);
                }

                // A null or non-SizeF value leaves nothing preselected.
                var currentSizeFactor = value as SizeF?;
                if (currentSizeFactor != null)
                {
                    var sizeFactor = currentSizeFactor.Value;
                    string memberName;
                    if (SizeFactors.NamedValues.FindName(sizeFactor, out memberName))
                    {
                        // FindStringExact returns -1 for an unknown name, which leaves nothing
                        // selected.
                        lb.SelectedIndex = lb.FindStringExact(memberName);
                    }
                }

                _editorService.DropDownControl(lb);

                var memberName2 = (string)lb.SelectedItem;
                // If the drop-down closes with nothing selected, the original value is kept.
                if (memberName2 == null)
                    return value;

                object memberValue;
                if (SizeFactors.NamedValues.FindValue(memberName2, out memberValue))
                    return (SizeF)memberValue;

                // A listed name whose value cannot be found falls back to SizeFactors.Normal.
                return SizeFactors.Normal;
            }
        }

        /// <summary>
        /// Gets the editing style of the <see cref="M:EditValue"/> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"/> enumeration value that indicates the style of editor used by <see cref="M:EditValue"/>. If the <see cref="T:System.Drawing.Design.UITypeEditor"/> does not support this method, then <see cref="M:GetEditStyle"/> will return <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.None"/>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        private void ListBox_ItemSelected([NotNull] object sender, [NotNull] EventArgs e)
        {
            // The field may be null, so it is checked before closing.
            if (_editorService != null)
                _editorService.CloseDropDown();
        }

        [CanBeNull]
        private IWindowsFormsEditorService _editorService;
    }
}
