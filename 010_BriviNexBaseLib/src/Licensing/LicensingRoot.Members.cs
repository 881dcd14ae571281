using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    // Members that Licensing calls on its base.
    public partial class LicensingRoot
    {
        /// <summary>
        /// Marks licensing as started.
        /// </summary>
        protected void StartLicensing()
        {
            LicensingStarted = true;
        }

        /// <summary>
        /// Marks licensing as stopped.
        /// </summary>
        protected void StopLicensing()
        {
            LicensingStarted = false;
        }

        /// <summary>
        /// Revokes the license, and clears the reference to it.
        /// </summary>
        protected static void RevokeLicense([CanBeNull] ref License license)
        {
            if (license == null)
                return;
            license.Revoke();
            license = null;
        }
    } // LicensingRoot
}
