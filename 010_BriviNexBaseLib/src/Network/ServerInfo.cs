using JetBrains.Annotations;
using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;
using System.Diagnostics.CodeAnalysis;
using SERVER_INFO_101 = BriviNex.BaseLib.Browsing.NetworkEnum.SERVER_INFO_101;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Information about a server.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    ComVisible(false)]
    public class ServerInfo
    {
        #region Construction

        /// <summary>
        /// Starts from a default SERVER_INFO_101, so Name and Comment are null and both versions
        /// are 0.
        /// </summary>
        public ServerInfo()
            : this(new SERVER_INFO_101())
        {
        }

        public ServerInfo([CanBeNull]string name) : this()
        {
            Name = name;
        }

        #endregion

        #region Internal Construction

        /// <summary>
        /// The struct is copied in, so later changes to the caller's value do not reach this
        /// instance.
        /// </summary>
        internal ServerInfo(SERVER_INFO_101 info)
        {
            _computerinfo = info;
        }

        #endregion

        #region Public Properties

        [CanBeNull]
        public string Name
        {
            get { return _computerinfo.sv101_name; }
            set { _computerinfo.sv101_name = value; }
        }

        /// <summary>
        /// A struct copy held by value; the setters change only this copy, never the source passed
        /// to the internal constructor.
        /// </summary>
        private SERVER_INFO_101 _computerinfo;

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string Comment
        {
            get { return _computerinfo.sv101_comment; }
            set { _computerinfo.sv101_comment = value; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public int VersionMajor
        {
            get { return _computerinfo.sv101_version_major; }
            set { _computerinfo.sv101_version_major = value; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public int VersionMinor
        {
            get { return _computerinfo.sv101_version_minor; }
            set { _computerinfo.sv101_version_minor = value; }
        }

        #endregion
    }
}
