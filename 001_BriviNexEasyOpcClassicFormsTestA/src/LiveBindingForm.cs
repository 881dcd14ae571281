/*
 * Window whose designer part binds the Value of the Demo.Ramp item point to a text box's Text
 * through a point binder and connectivity; the designer names and captions it Form1.
 */
namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.Windows.Forms;

    using BriviNex.BaseLib.LiveBinding;
    using BriviNex.EasyOpc.DataAccess.Connectivity;

    #endregion

    /// <summary>Summary description for LiveBindingForm.</summary>
    public partial class LiveBindingForm: Form
    {
        public LiveBindingForm()
        {
            InitializeComponent();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Covers the connectivity, binder, extender and binding constructed with this
                // container.
                if (disposing && (components != null))
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
