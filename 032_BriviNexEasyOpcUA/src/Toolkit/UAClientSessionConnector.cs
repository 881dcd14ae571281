using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Threading;

namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <summary>
/// Implements the functionality for connecting internal <see cref="UAClientSessionBase" /> client sessions.
/// </summary>
/// <remarks>
/// <para><b>Namespace:</b> <see cref="BriviNex.EasyOpc.UA.Toolkit" /></para>
/// <para><b>Base Types:</b> <see cref="SessionConnector" /></para>
/// <para><b>Assembly:</b> BriviNex.EasyOpcUAInternal (in BriviNex.EasyOpcUAInternal.dll)</para>
/// <para><b>Assembly Versions:</b> 5.35.1173.1</para>
/// </remarks>
/// <preliminary/>
internal class UAClientSessionConnector : SessionConnector
{
    /// <summary>
    /// Performs the operation in a guarded way.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="action">The action to perform.</param>
    protected override void PerformOperation(string name, Action action)
    {
        // Every connector operation runs under the engine's guard rather than being invoked
        // directly.
        UAEngineBase.PerformGuardedOperation(name, action);
    }
}

}
