using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib.Xml;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyClientParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("376D6587-063F-39A5-9A77-96E7A6B886CC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyClientParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int ExecutionContext { get; set; }

        int ClientReconnectDelay { get; set; }

        int ServerFailedReconnectDelay { get; set; }

        int ServerShutdownReconnectDelay { get; set; }

        int ServerStatusCheckPeriod { get; set; }

        bool TurnOffActivationSecurity { get; set; }

        bool TurnOffCallSecurity { get; set; }

        bool UseCustomSecurity { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyClientParameters
}
