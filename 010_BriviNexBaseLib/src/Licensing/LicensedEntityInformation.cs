using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Licensing
{
    #region Declarations

    /// <summary>
    /// Defines the information pertaining to the "licensed entity" - typically the component that the license applies to.
    /// </summary>
    [ComVisible(false), Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class LicensedEntityInformation
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the license release date.
        /// </summary>
        /// <value>The release date value.</value>
        public long ReleaseDate
        {
            // Neither property is set by the default constructor, so an unset instance reports 0
            // for both.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the license version number.
        /// </summary>
        /// <value>The version value.</value>
        public long VersionNumber
        {
            get;
            set;
        }

        #endregion
    }

    #endregion
}
