/*
 * Supplies a new DAClassRegistrationDialog as the dialog for the base COM class registration
 * editor whenever that editor calls NewDialog.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms.Runtime;
using BriviNex.EasyOpc.DataAccess.Forms;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    [CLSCompliant(false)]
    public class DAClassRegistrationEditor : ComClassRegistrationEditor
    {
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override ComClassRegistrationDialog NewDialog()
        {
            return new DAClassRegistrationDialog();
        }
    }
}
