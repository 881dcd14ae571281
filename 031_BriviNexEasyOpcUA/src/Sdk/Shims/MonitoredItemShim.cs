namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    #region Using Directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua.Client;

    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Temporary shim class that mocks the counterpart in the OPC UA SDK.
    /// </summary>
    /// <preliminary/>
    [SecurityCritical]
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes", Justification = "Implementation")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(false)]
    public class MonitoredItemShim : MonitoredItem
    {
        /// <summary>
        /// Cached lazily; unsynchronized, but concurrent initialization stores the same FieldInfo.
        /// </summary>
        [CanBeNull]
        private static FieldInfo _attributesModifiedFieldInfo;

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Helpers")]
        public MonitoredItemShim()
        {
        }

        /// <summary>
        /// Initializes from another instance.
        /// </summary>
        /// <param name="template">The template.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        public MonitoredItemShim([CanBeNull] MonitoredItem template)
            : base(template)
        {
        }

        /// <summary>
        /// Initializes from another instance.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <param name="copyEventHandlers">if set to <c>true</c> copies event handlers.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        public MonitoredItemShim([CanBeNull] MonitoredItem template, bool copyEventHandlers)
            : base(template, copyEventHandlers)
        {
        }

        #region Private Properties

        /// <summary>
        /// Relies on a private SDK field name; if the SDK renames it, GetField returns null and the
        /// setter throws NullReferenceException.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        private static FieldInfo AttributesModifiedFieldInfo
        {
            get { return _attributesModifiedFieldInfo ?? (_attributesModifiedFieldInfo = typeof(MonitoredItem).GetField("m_attributesModified", BindingFlags.Instance | BindingFlags.NonPublic)); }
        }
        #endregion

        /// <remarks>
        /// <para>Resolves conflicting member definition.</para>
        /// <para>The new member hides the inherited member and suppresses the compilation warning CS0108, which would otherwise inform you about the hiding.</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Helpers")]
        public new bool AttributesModified
        {
            // Reads go through the public base property; only writes need reflection, because the
            // base offers no setter.
            get { return base.AttributesModified; }
            // Protected so only derived shims can force the modified flag.
            protected set { AttributesModifiedFieldInfo.SetValue(this, value); }
        }
    }
}
