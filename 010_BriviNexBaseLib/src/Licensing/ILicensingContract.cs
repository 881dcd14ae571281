/*
 * Contract class for ILicensing. After PassivateLicense returns, every implementation must leave
 * License null; the other members carry no conditions.
 */
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    [ContractClassFor(typeof(ILicensing))]
    internal abstract class ILicensingContract : ILicensing
    {
        public abstract License License { get; }

        public void PassivateLicense()
        {
            Contract.Ensures(License == null);
        }

        public abstract void Start();

        public abstract void Stop();
    }

}
