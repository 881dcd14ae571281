namespace BriviNex.BaseLib.OperationModel;

#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

#endregion

/// <summary>
/// Arguments of an operation.
/// </summary>
[Serializable]
[ComDefaultInterface(typeof(_OperationArguments))]
[ClassInterface(ClassInterfaceType.None)]
[Guid("C0529222-B9AF-4A57-8E1E-ACF4CB29F37C")]
[CLSCompliant(true)]
[ComVisible(true)]
[TypeConverter(typeof(ExpandableObjectConverter))]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Instances("BriviNex.BaseLibFactory.OperationModel.OperationArgumentsInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Description("Holds arguments of an operation.")]
[Designable]
public class OperationArguments : _OperationArguments
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of this class.
    /// </summary>
    public OperationArguments()
        : this(null)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class with given state.
    /// </summary>
    public OperationArguments([CanBeNull] object state)
    {
        // Null is allowed and is the default, used by the parameterless constructor.
        State = state;
    }

    /// <summary> 
    /// Initializes a new instance of this class. 
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public OperationArguments([NotNull] OperationArguments args)
        : this(args.State)
    {
        ContractUtils.RequiresNotNull(args, nameof(args));
    }

    /// <summary> 
    /// Initializes a new instance of this class. 
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected OperationArguments([NotNull] SerializationInfo info, StreamingContext context)
    {
        // State is read back under the key that GetObjectData writes.
        ContractUtils.RequiresNotNull(info, nameof(info));
        State = info.GetValue("State", typeof(object));
    }

    #endregion

    #region Public static methods

    /// <summary>
    /// Determines whether specified instances of this class are equal.
    /// </summary>
    /// <returns><c>true</c> if specified instances are equal; otherwise, <c>false</c>.</returns>
    public static bool operator ==([CanBeNull] OperationArguments operationArguments1, [CanBeNull] OperationArguments operationArguments2)
    {
        // Catches the same instance and the both-null case before any Equals call.
        if (ReferenceEquals(operationArguments1, operationArguments2))
            return true;

        // Exactly one side is null at this point, and a null is never equal to an instance.
        if (ReferenceEquals(operationArguments1, null) || ReferenceEquals(operationArguments2, null))
            return false;

        // Calls the virtual Equals, so a derived type's override decides equality.
        return operationArguments1.Equals(operationArguments2);
    }

    /// <summary>
    /// Determines whether specified instances of this class are not equal.
    /// </summary>
    /// <returns><c>true</c> if specified instances are not equal; otherwise, <c>false</c>.</returns>
    public static bool operator !=([CanBeNull] OperationArguments operationArguments1, [CanBeNull] OperationArguments operationArguments2)
    {
        // Defined through == so the two operators can never disagree.
        return !(operationArguments1 == operationArguments2);
    }

    #endregion

    #region ISerializable Members

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SecurityCritical]
    public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
        info.AddValue("State", State);
    }

    #endregion

    #region Public instance properties

    /// <summary>
    /// Gets or sets the state, i.e. an arbitrary object associated with the operation.
    /// </summary>
    [DefaultValue(null)]
    [Description("An arbitrary object associated with the operation.")]
    [PropertyBehavior(true)]
    [ValidValue(null)]
    [ValidValue(1)]
    public object? State { get; set; } = default!;

    #endregion

    #region Public instance methods, overrides

    /// <summary> 
    /// Indicates whether this instance is equal to another instance.
    /// </summary>
    /// <returns><c>true</c> if the object is equal; <c>false</c> otherwise.</returns>
    public override bool Equals(object? obj)
    {
        // The exact runtime type must match, so a base instance is never equal to a derived one
        // even with equal State.
        if (obj == null)
            return false;
        if (GetType() != obj.GetType())
            return false;

        OperationArguments other = (OperationArguments)obj;
        // State is compared by ObjectUtilities.ValueEquals, not by reference.
        return ObjectUtilities.ValueEquals(other.State, State);
    }

    /// <summary> 
    /// Returns the hash code for this instance.
    /// </summary>
    public override int GetHashCode()
    {
        // The hash comes from State alone, so it changes whenever State is set; an instance whose
        // State changes while it sits in a hashed collection can no longer be found there.
        return ObjectUtilities.GetHashCode(State);
    }

    /// <summary> 
    /// Explicit implementation of the property. 
    /// </summary>
    System.String _OperationArguments.DisplayString
    {
        // Exposes ToString for COM clients through the class interface.
        get { return ToString(); }
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Determines whether the specified <see cref="OperationArguments"/> object is equal to this instance.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool Equals([NotNull] OperationArguments other)
    {
        ContractUtils.RequiresNotNull(other, nameof(other));
        // The cast to object routes to the virtual override, so the same type and State rules
        // apply.
        return Equals((object?)other);
    }

    #endregion

    #region Interface implementations

    /// <seealso cref="_OperationArguments.GetType"/>
    Type _OperationArguments.GetType()
    {
        // Lets COM clients, which cannot reach Object.GetType, get the runtime type.
        return GetType();
    }
    #endregion
}
