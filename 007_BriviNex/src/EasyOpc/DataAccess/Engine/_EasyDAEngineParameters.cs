using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.Engine;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Drawing.Design;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAEngineParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("AE560559-10A0-3D91-A2FF-20D5BE930476")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAEngineParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int MaxClientAge { get; set; }

        int ClientLruSize { get; set; }

        int MaxTopicAge { get; set; }

        int TopicLruSize { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAEngineParameters
}
