/*
 * Defines a general exception for shell operations that carries only a message and an optional
 * inner exception. The parameterless constructor takes the message from resources. The
 * serialization pair defers entirely to Exception, because the class adds no fields of its own.
 */
namespace BriviNex.BaseLib.Shell;

#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using Resources = BriviNex.BaseLib.Shell.Resource1;

#endregion

[Serializable]
[CLSCompliant(true)]
[ComVisible(false)]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class ShellException : Exception
{
    #region Construction

    /// <summary>
    /// Delegates to the message constructor with the resource default, so the message is never
    /// null.
    /// </summary>
    public ShellException()
        : this(Resources.ShellException_DefaultMessage)
    {
    }

    public ShellException([NotNull] [LocalizationRequired] string message)
        : base(message)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
    }

    /// <summary>
    /// A null inner exception is allowed and leaves InnerException null.
    /// </summary>
    public ShellException([NotNull] [LocalizationRequired] string message, [CanBeNull] Exception innerException)
        : base(message, innerException)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
    }

    /// <summary>
    /// Everything restored here comes from Exception's data, because nothing else is written.
    /// </summary>
    protected ShellException([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
    }

    #endregion

    #region Public instance methods, overrides

    [SecurityCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
        // Only base data is written, which matches what the serialization constructor reads back.
        base.GetObjectData(info, context);
    }

    #endregion
}
