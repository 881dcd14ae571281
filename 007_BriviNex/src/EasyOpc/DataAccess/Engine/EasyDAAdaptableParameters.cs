namespace BriviNex.EasyOpc.DataAccess.Engine
{
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

/// <summary>
/// Adaptable parameters for non-isolated client objects.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Description("Adaptable parameters for non-isolated client objects.")]
[Designable]
[ComVisible(true)]
[Guid("61E463D7-E66B-429C-89FC-C8EEAA086A73")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_EasyDAAdaptableParameters))]
[CLSCompliant(true)]
[Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAAdaptableParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(EasyDAAdaptableParameters))]
[MembersFrom(typeof(_Parameters))]
#region Testing Attributes

[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#endregion
public class EasyDAAdaptableParameters : Parameters, _EasyDAAdaptableParameters, INotifyPropertyChanged
{
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// Initializes a new instance of this class, using the default constructor values.
    /// </summary>
    public EasyDAAdaptableParameters()
    {
    }

    /// <summary>
    /// A copy constructor.
    /// Initializes a new instance of this class, using the specified other instance of this type, by copying its
    /// property values.
    /// </summary>
    /// <param name="adaptableParameters">
    /// Instance of this type to copy the property values from.
    /// </param>
    public EasyDAAdaptableParameters([NotNull] EasyDAAdaptableParameters adaptableParameters)
    {
        // Only null is rejected. With no properties to copy, the new instance already equals the
        // source.
        Contract.Requires<ArgumentNullException>(adaptableParameters != null, nameof(adaptableParameters));
    }
    #endregion


    /// <summary>
    /// Returns an instance of <see cref="EasyDAAdaptableParameters"/> with all default values.
    /// </summary>
    [NotNull]
    public static EasyDAAdaptableParameters Default {
        // Returns a new instance on each call, so changing one caller's copy cannot alter
        // another's.
        get { return new EasyDAAdaptableParameters(); }
    }

    #region Operators

#pragma warning disable IDE1006

    /// <summary>
    /// Determines whether one of instance of <see cref="EasyDAAdaptableParameters"/> is equivalent to another.
    /// </summary>
    /// <param name="left">The instance to the left of the operator.</param>
    /// <param name="right">The instance to the right of the operator.</param>
    /// <returns>
    /// <b>true</b> if <paramref name="left"/> and <paramref name="right"/> are equal, <b>false</b>, otherwise.
    /// </returns>
    public static bool operator ==([CanBeNull] EasyDAAdaptableParameters left, [CanBeNull] EasyDAAdaptableParameters right)
    {
        // Resolves to the static object.Equals. That handles the same reference and nulls first,
        // then calls the Equals override below.
        return Equals(left, right);
    }

    /// <summary>
    /// Determines whether one of instance of <see cref="EasyDAAdaptableParameters"/> is not equivalent to another.
    /// </summary>
    /// <param name="left">The instance to the left of the operator.</param>
    /// <param name="right">The instance to the right of the operator.</param>
    /// <returns>
    /// <b>true</b> if <paramref name="left"/> and <paramref name="right"/> are not equal, <b>false</b>, otherwise.
    /// </returns>
    public static bool operator !=([CanBeNull] EasyDAAdaptableParameters left, [CanBeNull] EasyDAAdaptableParameters right)
    {
        // Uses the same path as ==, so the two operators always give opposite answers.
        return !Equals(left, right);
    }

#pragma warning restore IDE1006

    #endregion


    #region Other methods

    /// <inheritdoc/>
    public override bool Equals([CanBeNull] object obj)
    {
        // Null is never equal. This check must come first, because obj.GetType() below would throw
        // on null.
        if (ReferenceEquals(null, obj)) {
            return false;
        }

        // Same reference needs no member comparison.
        if (ReferenceEquals(this, obj)) {
            return true;
        }

        // Exact type match: a derived instance never equals a base instance.
        if (obj.GetType() != GetType()) {
            return false;
        }

        // There are no members to compare, so any two instances of the same type are equal.
        return MembersEqual((EasyDAAdaptableParameters) obj);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        unchecked
        {
            // A constant hash stays consistent with Equals, because all instances of one type
            // compare equal.
            return 0;
        }
    }

    /// <summary>
    /// Sets the values of all the properties to their preset defaults.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public void Reset()
    {
    }

    /// <inheritdoc/>
    [NotNull]
    public override string ToString()
    {
        // Default is a plain EasyDAAdaptableParameters. A plain instance therefore always prints
        // "(Default)", while a derived instance fails the type check in Equals and falls through.
        if (this == Default) return "(Default)";
        // Output comes from Parameters' ToString.
        return base.ToString();
    }
    #endregion


    #region Events

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    [Description("Occurs when a property value changes.")]
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion


    #region Explicit interface implementation for Interface "_EasyDAAdaptableParameters"

    // COM clients get the same text as ToString.
    string _EasyDAAdaptableParameters.DisplayString {
        get { return ToString(); }
    }

    /// <inheritdoc/>
    string _EasyDAAdaptableParameters.StandardName
    {
        // Stored through the _Parameters implementation, so both interfaces share one
        // StandardName.
        get { return ((_Parameters)this).StandardName; }
        set { ((_Parameters)this).StandardName = value; }
    }

    #endregion


    #region Other overridable methods

    /// <inheritdoc/>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] EasyDAAdaptableParameters other)
    {
        // Precondition: other must not be null.
        Contract.Requires<ArgumentNullException>(other != null, nameof(other));
        // With no members to compare, the result is always true for a non-null argument.
        return true;
    }

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property whose value changed.</param>
    [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
    {
        // The handler list is read once, so a subscriber removed between the test and the call
        // causes no null dereference.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion


    #region GetType

    // COM clients cannot reach Object.GetType, so it is exposed here. base.GetType still returns
    // the runtime type, because GetType is not virtual.
    Type _EasyDAAdaptableParameters.GetType()
    {
        return base.GetType();
    }
    #endregion
}
}
