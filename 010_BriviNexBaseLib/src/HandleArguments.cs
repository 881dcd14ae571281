using System;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib
{

/// <summary>
/// Operation arguments that also carry an integer handle, the index of the item within an array.
/// </summary>
[Serializable]
[Instances("BriviNex.BaseLibFactory.HandleArgumentsInstances, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CLSCompliant(true)]
public class HandleArguments : OperationArguments
{
/// <summary>
/// Default constructor. Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
public HandleArguments()
{
    // Handle already defaults to 0, so this only makes that starting value explicit.
    this.Construct();
}

/// <summary>
/// Copy constructor. Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public HandleArguments([NotNull] HandleArguments handleArguments) : base((OperationArguments) handleArguments)
{
    ContractUtils.RequiresNotNull(handleArguments, nameof(handleArguments));
    // The base copy constructor copies State; only Handle is copied here.
    this.Handle = handleArguments.Handle;
}

/// <summary>
/// Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
public HandleArguments(int handle)
{
    // Any int is accepted, including negatives; no range check is applied.
    this.Handle = handle;
}

/// <summary>
/// Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
public HandleArguments(int handle, [CanBeNull] object? state) : base(state)
{
    this.Handle = handle;
}

/// <summary>
/// Conversion constructor. Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
public HandleArguments([NotNull] OperationArguments operationArguments)
    : base(operationArguments)
{
    // Handle is left at its default of 0 when converting from plain operation arguments.
    ContractUtils.RequiresNotNull(operationArguments, nameof(operationArguments));
}

/// <summary>
/// Conversion constructor. Initializes a new instance of the <see cref="HandleArguments"/> class.
/// </summary>
public HandleArguments([NotNull] OperationArguments operationArguments, int handle)
    : base(operationArguments)
{
    ContractUtils.RequiresNotNull(operationArguments, nameof(operationArguments));
    this.Handle = handle;
}

/// <summary>
/// Deserialization constructor, called while deserializing an object previously serialized by calling <see cref="GetObjectData"/> method.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
protected HandleArguments([NotNull] SerializationInfo info, StreamingContext context)
    : base(info, context)
{
    // Handle is read back from info under the key written by GetObjectData.
    ContractUtils.RequiresNotNull(info, nameof(info));
    this.Handle = info.GetInt32("Handle");
}

/// <summary>
/// Equality operator.
/// </summary>
public static bool operator ==([CanBeNull] HandleArguments? args1, [CanBeNull] HandleArguments? args2)
{
    // If left-hand side argument is null, test for reference equality (may be both nulls).
    if (ReferenceEquals(args1, args2))
        return true;

    // If only left-hand side argument is null, return false (handles the other null, too).
    if (ReferenceEquals(args1, null) || ReferenceEquals(args2, null))
        return false;

    // Make the call through the non-static Equals method, which is overridden.
    return args1.Equals((object) args2);
}

/// <summary>
/// Inequality operator.
/// </summary>
public static bool operator !=([CanBeNull] HandleArguments? args1, [CanBeNull] HandleArguments? args2)
{
    return !(args1 == args2);
}

/// <summary>
/// Sets the SerializationInfo object with the information needed to serialize the current object, when <see cref="System.Runtime.Serialization"/> is supported by the platform.
/// </summary>
/// <remarks>
/// The implementation must be called from the derived classes when an overriding method
/// is implemented in those derived classes.
/// </remarks>
[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
{
    // Base data is written first so the base and derived entries are both present before Handle is
    // added under the key "Handle".
    base.GetObjectData(info, context);
    info.AddValue("Handle", this.Handle);
}

/// <summary>
/// Gets or sets the zero-based index of the item within array, associated with this handle.
/// </summary>
public int Handle { get; set; }

/// <summary>
/// Determines whether the specified object is equal to the current object.
/// </summary><remarks>
/// This method tests for being of exactly the same type.
/// </remarks>
public override bool Equals([CanBeNull] object? obj)
{
    if (obj == null || this.GetType() != obj.GetType())
        return false;

    // Safe cast because the runtime types were checked to be identical above.
    HandleArguments other = (HandleArguments) obj;

    // Members
    return Equals((OperationArguments) other)
        && other.Handle == this.Handle;
}

/// <summary>
/// Gets a hash code for the current <see cref="HandleArguments"/> instance.
/// </summary>
public override int GetHashCode()
{
    // XOR with Handle keeps equal objects hashing equally, since equality compares State and
    // Handle. Example: a State hash of 6 and a Handle of 3 give 5.
    return base.GetHashCode()
        ^ this.Handle
        ;
}

/// <summary>
/// Returns a <see cref="System.String"/> that represents the current <see cref="HandleArguments"/>
/// object.
/// </summary>
[NotNull]
public override string ToString()
{
    // Only the handle is shown; State is not included in the text.
    return this.Handle.ToString(CultureInfo.CurrentCulture);
}

/// <summary>
/// Shared setup for the default constructor; leaves Handle at 0.
/// </summary>
private void Construct()
{
    this.Handle = 0;
}
}

} // namespace BriviNex.BaseLib
