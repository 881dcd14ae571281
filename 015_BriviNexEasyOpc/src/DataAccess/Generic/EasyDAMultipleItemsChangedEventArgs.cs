using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Generic
{

/// <summary>
/// Contains information about a change of one or more DA items that resulted in calling a code that handles an event.
/// See <see cref="EasyDAMultipleItemsChangedEventArgs"/> for details.
/// </summary>
/// <remarks>
/// <para>
/// This is a generic wrapper around <see cref="EasyDAMultipleItemsChangedEventArgs"/>. The difference is that this class
/// uses the <see cref="EasyDAItemChangedEventArgs{T}"/> generic wrapper around
/// <see cref="EasyDAItemChangedEventArgs"/> instead of <see cref="EasyDAItemChangedEventArgs"/> itself.
/// </para>
/// </remarks>
/// <seealso cref="EasyDAMultipleItemsChangedEventArgs"/>
/// <seealso cref="EasyDAItemChangedEventArgs{T}"/>
/// <seealso cref="EasyDAItemChangedEventArgs"/>
[Serializable]
[TypeConverter(typeof (ExpandableObjectConverter))]
public class EasyDAMultipleItemsChangedEventArgs<T> : EasyDAMultipleItemsChangedEventArgs
{
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="EasyDAMultipleItemsChangedEventArgs{T}"/> class.
    /// </summary>
    public EasyDAMultipleItemsChangedEventArgs()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EasyDAMultipleItemsChangedEventArgs{T}"/> class with serialized data.
    /// </summary>
    /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
    protected EasyDAMultipleItemsChangedEventArgs([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // Redundant after base(info, context) has already run, but kept as the contract for this
        // constructor.
        if (info == null)
            throw new ArgumentNullException("info");
        Contract.EndContractBlock();

    }

    #endregion // Constructor

    #region Public instance properties

    /// <summary>
    /// Gets or sets an array of <see cref="EasyDAItemChangedEventArgs{T}"/> objects.
    /// </summary>
    /// <value>
    /// An array of <see cref="EasyDAItemChangedEventArgs{T}"/> objects.
    /// </value>
    /// <exception cref="ArgumentNullException">The <paramref name="value"/> is a null reference.</exception>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [NotNull]
    public EasyDAItemChangedEventArgs<T>[] TypedArgsArray
    {
        get
        {
            // Every element is cast, so a single element of a different type throws
            // InvalidCastException; null elements pass through as null.
            return Array.ConvertAll(ArgsArray, args => (EasyDAItemChangedEventArgs<T>) args);
        }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // During deserialization null elements are allowed, because the array may be filled
            // before its elements are.
            if (!(Deserializing || Contract.ForAll(0, value.Length, i => value[i] != null)))
                throw new ArgumentException("At least one EasyDAItemChangedEventArgs<T> is a null reference.", "value");
            Contract.EndContractBlock();

            // Convert type
            var baseValue = (EasyDAItemChangedEventArgs[]) value;
            // The non-null assumption holds only outside deserialization, matching the check
            // above.
            if (!Deserializing)
                Contract.Assume(Contract.ForAll(0, baseValue.Length, i => baseValue[i] != null));
            // The base setter is expected to run CheckArgsArray, which enforces that each element
            // has the type T.
            ArgsArray = baseValue;
        }
    }

    #endregion // Public instance properties

    #region Base class overrides

    #region Public instance methods

    /// <summary>
    /// Runs requested checks on values of the objects in the <see cref="EasyDAMultipleItemsChangedEventArgs.ArgsArray"/> array.
    /// </summary>
    /// <param name="argsArray">The array of arguments.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected override void CheckArgsArray([CanBeNull] EasyDAItemChangedEventArgs[] argsArray)
    {
        // Null entries are left to base.CheckArgsArray; this override only rejects elements of the
        // wrong type.
        if (argsArray == null)
            throw new ArgumentNullException("argsArray");
        Contract.EndContractBlock();

        // Base checks run first, so their exceptions take priority over the type check.
        base.CheckArgsArray(argsArray);

        // We need to check contents...
        for (int i = 0; i < argsArray.Length; i++)
        {
            EasyDAItemChangedEventArgs args = argsArray[i];
            if (args != null)
            {
                // An element of the non-generic base type, or of a wrapper for another T, fails;
                // the parameter name reports the offending index, such as "argsArray[2]".
                if (!(args is EasyDAItemChangedEventArgs<T>))
                {
                    throw new ArgumentException(Resource1.EasyDAMultipleItemsChangedEventArgs_CheckArgsArray_IncompatibleType,
                        string.Format(CultureInfo.InvariantCulture, "argsArray[{0}]", i));
                }
            }
        }
    }

    #endregion // Public instance methods

    #endregion // Base class overrides
}

}
