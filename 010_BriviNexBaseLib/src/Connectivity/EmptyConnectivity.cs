/*
 * IConnectivity with no state whose GetService answers null for every service type, so callers
 * always get no service from it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.Connectivity
{
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// An empty connectivity that provides no services.
/// </summary>
///////////////////////////////////////////////////////////////////////////////
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
[CLSCompliant(true)]
public class EmptyConnectivity : IConnectivity
{
    [CanBeNull]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    public object GetService([NotNull] Type serviceType)
    {
        // Null is returned even when serviceType is null, because the argument is never read.
        return null;
    }
}
}
