using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
/// <summary>
/// Base for operation argument objects; equality is by value of State and requires the exact same
/// runtime type.
/// </summary>
[Serializable]
[BriviNex.BaseLib.Testing.Instances("BriviNex.BaseLibFactory.OperationArgumentsInstances, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CLSCompliant(true)]
public class OperationArguments
{
/// <summary>
/// Initializes a new instance of the <see cref="OperationArguments"/> class.
/// </summary>
public OperationArguments()
{
}

/// <summary>
/// Initializes a new instance of the <see cref="OperationArguments"/> class.
/// </summary>
public OperationArguments([CanBeNull] object? state)
{
    // State is stored as given; a null state is allowed and compares equal to another null state.
    this.State = state;
}

/// <summary>
/// Copy constructor. Initializes a new instance of the <see cref="OperationArguments"/> class.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public OperationArguments([NotNull] OperationArguments args)
    : this(args.State)
{
    // The check runs after the chained constructor has already read args.State, so a null args
    // fails there first with a NullReferenceException.
    ContractUtils.RequiresNotNull(args, nameof(args));
}

/// <summary>
/// Deserialization constructor, called while deserializing an object previously serialized by calling <see cref="GetObjectData"/> method.
/// </summary>
[SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
protected OperationArguments([NotNull] SerializationInfo info, StreamingContext context)
{
    // State is read back under the key that GetObjectData writes.
    ContractUtils.RequiresNotNull(info, nameof(info));
    State = info.GetValue("State", typeof(object));
}

/// <summary>
/// Equality operator.
/// </summary>
public static bool operator ==([CanBeNull] OperationArguments? operationArguments1, [CanBeNull] OperationArguments? operationArguments2)
{
    // If left-hand side argument is null, test for reference equality (may be both nulls).
    if (ReferenceEquals(operationArguments1, operationArguments2))
        return true;

    // If only left-hand side argument is null, return false (handles the other null, too).
    if (ReferenceEquals(operationArguments1, null))
        return false;

    // Make the call through the non-static Equals method, which is overridden.
    return operationArguments1.Equals(operationArguments2);
}

/// <summary>
/// Inequality operator.
/// </summary>
public static bool operator !=([CanBeNull] OperationArguments? operationArguments1, [CanBeNull] OperationArguments? operationArguments2)
{
    // Defined through == so both operators always agree, including on nulls.
    return !(operationArguments1 == operationArguments2);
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
public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
{
    // Writes State; derived overrides call this first and then add their own values.
    ContractUtils.RequiresNotNull(info, nameof(info));
    info.AddValue("State", State);
}

/// <summary>
/// An arbitrary object associated with the operation.
/// </summary>
[CanBeNull]
[Description("An arbitrary object associated with the operation.")]
public object? State { get; set; }

/// <summary>
/// Determines whether the specified object is equal to the current object.
/// </summary><remarks>
/// This method tests for being of exactly the same type.
/// </remarks>
public override bool Equals([CanBeNull] object? obj)
{
    // Exact type match keeps Equals symmetric between a base instance and a derived one.
    if (obj == null || this.GetType() != obj.GetType())
        return false;

    // The cast cannot fail because the runtime types were just checked to be identical.
    OperationArguments other = (OperationArguments) obj;

    // Members
    return ObjectUtilities.ValueEquals(other.State, this.State);
}

/// <summary>
/// Determines whether the specified <see cref="OperationArguments"/> object is equal to the current object.
/// </summary>
public bool Equals([CanBeNull] OperationArguments? other)
{
    // Like the object overload, this requires the exact same runtime type, so a derived instance with
    // the same State does not compare equal here.
    if (ReferenceEquals(other, null) || this.GetType() != other.GetType())
        return false;

    // Members
    return ObjectUtilities.ValueEquals(other.State, this.State);
}

/// <summary>
/// Gets a hash code for the current <see cref="OperationArguments"/> instance.
/// </summary>
public override int GetHashCode()
{
    // Only State feeds the hash, matching the members compared in Equals.
    return ObjectUtilities.GetHashCode(this.State);
}
}

} // namespace BriviNex.BaseLib
