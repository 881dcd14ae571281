using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// COM dual interface of <see cref="DAGroupParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("F7B081F5-72CE-39E5-A703-35530136B08C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAGroupParameters
    {
        void CopyTo(object target);

        [DispId(0)]
        string DisplayString { get; }

        int Locale { get; set; }

        string StandardName { get; set; }

        int RequestedUpdateRate { get; set; }

        float PercentDeadband { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _DAGroupParameters
}
