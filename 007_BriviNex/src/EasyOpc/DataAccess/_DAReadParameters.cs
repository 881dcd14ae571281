using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// COM dual interface of <see cref="DAReadParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("045E5166-0BBA-3325-8712-236BB7BDDA11")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAReadParameters
    {
        void CopyTo(object target);

        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        DADataSource DataSource { get; set; }

        int ValueAge { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _DAReadParameters
}
