/*
 * Window whose designer part binds a text box to the Demo.Ramp OPC item, read from cache at a
 * requested 1000 ms rate; binding goes online when the form is shown and offline when it starts
 * closing.
 */
namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.Windows.Forms;

    using BriviNex.BaseLib.Browsing;
    using BriviNex.BaseLib.LiveBinding;
    using BriviNex.EasyOpc;
    using BriviNex.EasyOpc.DataAccess;
    using BriviNex.EasyOpc.DataAccess.LiveBinding;

    #endregion

    /// <summary>Summary description for Form1.</summary>
    public partial class Form1: Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer part passed components to the binder, extender and item binding
                // constructors.
                if (disposing && (components != null))
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
