using System;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.ComInterop
{

/// <summary>
/// Describes a COM server implementation.
/// </summary>
/// <remarks>
/// <para>Typical examples of COM servers are COM+ servers or COM servers created in .NET.</para>
/// </remarks>
[ComVisible(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class ComServerRegistration
{
    /// <summary>
    /// Gets or sets the <see cref="ComServerRegistration.AppId"/>.
    /// </summary>
    public Guid AppId { get; set; }

    /// <summary>
    /// Gets or sets the <see cref="ComServerRegistration.LocalServer32"/>.
    /// </summary>
    [CanBeNull]
    public string LocalServer32 { get; set; }
}

}
