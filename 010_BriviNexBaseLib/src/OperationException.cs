using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
/// <summary>
/// Operation failure carrying an error code that the invariant keeps negative.
/// </summary>
[Serializable]
[CLSCompliant(true)]
public class OperationException : Exception
{
/// <summary>
/// Default constructor. Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
public OperationException()
{
    // A default exception gets -1 so the negative error code invariant holds without a caller
    // supplying one.
    this.ErrorCode = -1;
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
public OperationException([NotNull] [LocalizationRequired(true)] string message) : base(message)
{
    // ErrorCode gets -1 here so the negative error code invariant holds without a caller
    // supplying one.
    ContractUtils.RequiresNotNull(message, nameof(message));
    this.ErrorCode = -1;
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
public OperationException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception? innerException)
    : base(message, innerException)
{
    ContractUtils.RequiresNotNull(message, nameof(message));
    this.ErrorCode = -1;
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
public OperationException([NotNull] [LocalizationRequired(true)] string message, int errorCode)
    : this(message, errorCode, null)
{
    // Chains to the three-argument constructor, which applies the same errorCode check and stores
    // the value.
    ContractUtils.RequiresNotNull(message, nameof(message));
    // This code contract avoids explicit check inside the constructor.
    Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, nameof(errorCode));
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
public OperationException([NotNull] [LocalizationRequired(true)] string message, int errorCode, [CanBeNull] Exception? innerException)
    : this(message, innerException)
{
    ContractUtils.RequiresNotNull(message, nameof(message));
    // This code contract avoids explicit check inside the constructor.
    Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, nameof(errorCode));
    // Only negative codes reach this line, given the precondition above.
    this.ErrorCode = errorCode;
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationException"/> class.
/// </summary>
/// <param name="info">The data needed to serialize or deserialize an object.</param>
/// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
public OperationException([NotNull] SerializationInfo info, StreamingContext context)
    : base(info, context)
{
    // ErrorCode is restored from info when present; otherwise it gets -1.
    ContractUtils.RequiresNotNull(info, nameof(info));
    this.ErrorCode = -1;
    foreach (SerializationEntry entry in info)
    {
        if (entry.Name == "ErrorCode" && entry.Value is int storedCode)
        {
            this.ErrorCode = storedCode;
        }
    }
}
public int ErrorCode { get; private set; }

/// <summary>
/// Sets the SerializationInfo object with the information needed to serialize the current object.
/// </summary>
[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
{
    ContractUtils.RequiresNotNull(info, nameof(info));
    // ErrorCode is added to info along with the base exception data.
    base.GetObjectData(info, context);
    info.AddValue("ErrorCode", this.ErrorCode);
}

[UsedImplicitly]
[ContractInvariantMethod]
private void ObjectInvariant()
{
    // Checked by Code Contracts after each public member runs; every constructor must leave
    // ErrorCode below zero.
    Contract.Invariant(this.ErrorCode < 0);
}
}

} // namespace BriviNex.BaseLib
