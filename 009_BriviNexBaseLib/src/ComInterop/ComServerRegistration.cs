using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// Describes the registration entries for a COM server.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class ComServerRegistration
    {
        /// <summary>
        ///     A unique identifier that associates DCOM settings located in the registry with an executable file.
        /// </summary>
        public Guid AppId { get; set; }

        /// <summary>
        ///     The full path to and name of an executable file.
        /// </summary>
        /// <value>
        ///   A full path to and name of an executable file, or a <c>null</c> string.
        /// </value>
        [CanBeNull]
        public string LocalServer32 { get; set; }
    }
}
