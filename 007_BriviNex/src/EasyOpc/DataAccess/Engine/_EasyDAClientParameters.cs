using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.Engine;
using BriviNex.EasyOpc;
using JetBrains.Annotations;
using Microsoft.Win32;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAClientParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("BDACD18E-C1DC-36A2-9845-BD0794343377")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAClientParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int ExecutionContext { get; set; }

        int RequestQueueSize { get; set; }

        int LinkCallbackQueueSize { get; set; }

        int ResponseQueueSize { get; set; }

        int BrowseNodesChunk { get; set; }

        int TopicRetrialPeriod { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAClientParameters
}
