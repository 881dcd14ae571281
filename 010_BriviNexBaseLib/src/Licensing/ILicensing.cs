using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// A licensing component: holds the license in use, and starts and stops licensing.
    /// </summary>
    [ContractClass(typeof(ILicensingContract))]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface ILicensing
    {
        /// <summary>The license in use, or null when there is none.</summary>
        [CanBeNull]
        License License { get; }

        /// <summary>Gives up the license in use.</summary>
        void PassivateLicense();

        /// <summary>Starts licensing.</summary>
        void Start();

        /// <summary>Stops licensing.</summary>
        void Stop();
    } // ILicensing
}
