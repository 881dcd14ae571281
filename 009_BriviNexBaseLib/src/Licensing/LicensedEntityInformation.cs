// ReSharper disable UnusedAutoPropertyAccessor.Global
namespace BriviNex.BaseLib.Licensing
{
    using System;
    using System.Runtime.InteropServices;
    using BriviNex.BaseLib.Testing;

#region LicensedEntityInformation
    /// <summary>
    /// Compared with VersionNumberCovered and ReleaseDateCovered. ReleaseDate uses the same UTC
    /// FileTime scale as the license date fields.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class LicensedEntityInformation
    {
        /// <summary>
        /// The release date.
        /// </summary>
        /// <value>
        /// A <see cref="T:System.Int64"/> value that represents the release date in UTC.
        /// </value>
        public long ReleaseDate { get; set; }

        /// <summary>
        /// The version number.
        /// </summary>
        /// <value>
        /// A <see cref="T:System.Int64"/> value that represents the version number.
        /// </value>
        public long VersionNumber { get; set; }
    }
#endregion
}
// ReSharper restore UnusedAutoPropertyAccessor.Global
