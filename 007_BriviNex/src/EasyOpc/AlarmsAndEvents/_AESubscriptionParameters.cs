using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Diagnostics;
using System.Drawing.Design;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// COM dual interface of <see cref="AESubscriptionParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("1C2EF01F-34A4-35DA-A87A-9654C64866F4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _AESubscriptionParameters
    {
        void CopyTo(Object target);

        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        bool Active { get; set; }

        int NotificationRate { get; set; }

        AESubscriptionFilter Filter { get; set; }

        AEAttributeSetDictionary ReturnedAttributesByCategory { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _AESubscriptionParameters
}
