using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// User control that is used for asking user whether to add an endpoint domain to list of allowed domains.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
    [ToolboxItem(false)]
    internal partial class AllowEndpointDomainControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AllowEndpointDomainControl"/> class.
        /// </summary>
        public AllowEndpointDomainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the domain which will be added to list of allowed domains.
        /// </summary>
        /// <value>The endpoint domain which will be allowed when user clicks OK.</value>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public string Domains
        {
            get
            {
                // The text boxes return an empty string rather than null for no text, which is
                // what lets this postcondition hold.
                ContractUtils.EnsuresNotNullResult<string>();
                return domainsTextBox.Text;
            }
            // A null value is rejected here instead of letting the text box turn it into an empty
            // string.
            set { ContractUtils.RequiresNotNull(value, nameof(value)); domainsTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the endpoint URL.
        /// </summary>
        /// <value>The endpoint URL.</value>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public string EndpointUrl
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return endpointUrlTextBox.Text;
            }
            // The text box is read-only in the designer, so this setter is the only way the URL
            // changes.
            set { ContractUtils.RequiresNotNull(value, nameof(value)); endpointUrlTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether the changes are remembered to configuration file.
        /// </summary>
        /// <value>Whether the changes are remembered to configuration file.</value>
        public bool Remember
        {
            // The designer starts this check box checked, so Remember is true until set otherwise.
            get {return rememberCheckBox.Checked; }
            set { rememberCheckBox.Checked = value; }
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // The designer fields are assigned only in InitializeComponent, which the constructor
            // calls first, so these hold for the control's lifetime.
            Contract.Invariant(domainsTextBox != null);
            Contract.Invariant(endpointUrlTextBox != null);
            Contract.Invariant(rememberCheckBox != null);
        }
    }
}
