/*
 * Shows an endpoint URL and a domain list in read-only boxes, together with a remember check box,
 * and exposes them as string and bool properties that read and write the child controls directly.
 * The Yes and No buttons carry the dialog result.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Yes/No control for asking whether the specified domains should be accepted or not
    /// because of various kinds of server certificate validation errors.
    /// </summary>
    [ToolboxItem(false)]
    [SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
    internal partial class AllowEndpointDomainControl : UserControl
    {
        public AllowEndpointDomainControl()
        {
            // Must run before any property is used, because every property goes through a control
            // that is created here.
            InitializeComponent();
        }

        [NotNull, InvalidValue(null, typeof (System.ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string Domains
        {
            // Falls back to an empty string, so callers never receive null from this NotNull
            // property; EndpointUrl does the same.
            get { return this.domainsTextBox.Text ?? ""; }
            set { this.domainsTextBox.Text = value; }
        }

        [NotNull, InvalidValue(null, typeof (System.ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]        
        public string EndpointUrl
        {
            get { return this.endpointUrlTextBox.Text ?? ""; }
            set { this.endpointUrlTextBox.Text = value; }
        }

        public bool Remember
        {
            get { return this.rememberCheckBox.Checked; }
            // Starts out checked, as set up in InitializeComponent.
            set { this.rememberCheckBox.Checked = value; }
        }
    }
}
