/*
 * Subclasses MonitoredItem so that derived types can write the base class's non-public
 * m_attributesModified field through reflection. The three constructors pass their arguments
 * straight to the matching base constructors. The hiding AttributesModified property reads the
 * base property and writes the private field through a FieldInfo that is looked up lazily and
 * cached in a static field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Sdk.Extensions;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    /// <summary>
    /// The internal <c>MonitoredItem</c> with access to its internal (protected) methods.
    /// </summary>
    [System.CLSCompliant(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    // See http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.comvisibleattribute.aspx
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SecurityCritical]
    public class MonitoredItemShim : MonitoredItem
    {
        #region Private static fields

        /// <summary>
        /// Starts as null and is filled on first use by AttributesModifiedFieldInfo. It is shared
        /// by every instance of the shim.
        /// </summary>
        [CanBeNull]
        private static FieldInfo _attributesModifiedFieldInfo;

        #endregion

        #region Construction

        /// <summary>
        /// Creates the object.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public MonitoredItemShim()
        {
        }

        /// <summary>
        /// Creates the object and copies the configuration from the template.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public MonitoredItemShim([CanBeNull] MonitoredItem template)
            : base(template)
        {
        }

        /// <summary>
        /// Creates the object and copies the configuration from the template.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public MonitoredItemShim([CanBeNull] MonitoredItem template, bool copyEventHandlers)
            : base(template, copyEventHandlers)
        {
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The suppression drops the non-null postcondition check. If GetField finds no field, this
        /// property returns null even though it is marked NotNull.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        private static FieldInfo AttributesModifiedFieldInfo
        {
            get
            {
                // Repeats the lookup on every call while the cached value is still null, so a
                // failed lookup is retried rather than remembered.
                if (_attributesModifiedFieldInfo == null)
                {
                    // Looks the field up on MonitoredItem, not on the shim, because private fields
                    // are not found through a derived type.
                    _attributesModifiedFieldInfo = typeof (MonitoredItem).GetField(
                        "m_attributesModified", BindingFlags.Instance | BindingFlags.NonPublic);
                }
                return _attributesModifiedFieldInfo;
            }
        }

        #endregion

        #region Public Properties (or private if there is nothing to accept them)

        /// <summary>
        /// Gets or sets whether the attributes of the monitored item have been modified.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public new bool AttributesModified
        {
            // Reads through base.AttributesModified. Code that holds this object as a
            // MonitoredItem reference reaches the base property, not this hiding one.
            get { return base.AttributesModified; }
            // Only derived types can set the value.
            protected set
            {
                // Writes the boxed bool straight into the base field, skipping any base-class
                // setter logic. This throws NullReferenceException if the field lookup returned
                // null.
                AttributesModifiedFieldInfo.SetValue(this, value);
            }
        }

        #endregion
    }
}
