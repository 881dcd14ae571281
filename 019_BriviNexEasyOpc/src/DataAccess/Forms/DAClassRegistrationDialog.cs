/*
 * Lets the user edit an OPC Data Access server registration, which adds a vendor name to the COM
 * class registration that the base dialog handles. The base dialog gets its registration and form
 * through the two factory overrides, so the casts in the typed properties hold as long as those
 * overrides are kept. RunDialog copies the vendor into the form, runs the base dialog, and copies
 * the vendor back only on a true result when the dialog is not read-only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Forms.Runtime;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Forms
{
    /// <summary>
    /// Dialog that asks user to enter an OPC server's registration.
    /// </summary>
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComVisible(false)]
    public class DAClassRegistrationDialog : ComClassRegistrationDialog
    {
        /// <summary>
        /// Contains registration data of an OPC Data Access (OPC-DA) server.
        /// </summary>
        [Description("Contains registration data of an OPC Data Access (OPC-DA) server.")]
        [Category("Inputs/Outputs")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DAClassRegistration DAClassRegistration
        {
            get
            {
                // The cast throws InvalidCastException if ComClassRegistration was set to a
                // registration that is not a DAClassRegistration.
                return (DAClassRegistration) this.ComClassRegistration;
            }
            set
            {
                // Null is rejected here, before the value reaches the base property.
                Contract.Requires<ArgumentNullException>(value != null, "value != null");
                this.ComClassRegistration = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and property grid, so the same object is serialized once,
        /// through DAClassRegistration.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] // since we have DAClassRegistration
        [Browsable(false)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public new ComClassRegistration ComClassRegistration
        {
            get
            {
                return base.ComClassRegistration;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value != null");
                base.ComClassRegistration = value;
            }
        }

        /// <summary>
        /// The resulting form of the dialog.
        /// </summary>
        [NotNull]
        protected DAClassRegistrationForm DAClassRegistrationForm
        {
            get
            {
                // The cast relies on CreateForm below returning a DAClassRegistrationForm.
                return (DAClassRegistrationForm) this.ComClassRegistrationForm;
            }
        }

        protected override ComClassRegistration CreateComClassRegistration()
        {
            return new DAClassRegistration();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override ComClassRegistrationForm CreateForm()
        {
            return new DAClassRegistrationForm();
        }

        /// <summary>
        /// Runs the dialog.
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // Data

            this.DAClassRegistrationForm.Vendor = this.DAClassRegistration.Vendor;

            // Run the dialog
            bool? result = base.RunDialog(hwndOwner);
            // A null result counts as a cancel, the same as false, and the registration's vendor
            // is left unchanged.
            if (result != true)
            {
                return false;
            }

            // Data back: the vendor typed in the form (its text box is editable unless read-only)
            if (!this.ReadOnly)
                this.DAClassRegistration.Vendor = this.DAClassRegistrationForm.Vendor;

            // Done
            return true;
        }

        /// <summary>
        /// The designer finds this method and ShouldSerializeDAClassRegistration by their names,
        /// which follow the Reset and ShouldSerialize pattern for the DAClassRegistration property.
        /// Both delegate to the base members for ComClassRegistration.
        /// </summary>
        protected void ResetDAClassRegistration()
        {
            this.ResetComClassRegistration();
        }

        protected bool ShouldSerializeDAClassRegistration()
        {
            return this.ShouldSerializeComClassRegistration();
        }
    }
}
