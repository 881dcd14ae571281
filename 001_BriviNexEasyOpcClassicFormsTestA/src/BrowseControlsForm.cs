/*
 * Window showing three OPC browse controls stacked vertically; the designer part sets the lower
 * two to the Item and Analog kinds.
 */
namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    public partial class BrowseControlsForm: Form
    {
        public BrowseControlsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer part never assigns components, so this check normally skips.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
