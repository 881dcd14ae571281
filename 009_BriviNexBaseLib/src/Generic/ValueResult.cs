using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib;

namespace BriviNex.BaseLib.Generic
{

/// <summary>
/// Represents a result of a generic operation producing a value.
/// </summary>
[Serializable]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public class ValueResult<T> : ValueResult
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueResult&lt;T&gt;"/> class.
    /// </summary>
    public ValueResult()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueResult&lt;T&gt;"/> class having the specified value.
    /// </summary>
    /// <param name="state">The state of the method generating the result.</param>
    /// <param name="value">The object this instance will represent.</param>
    public ValueResult([CanBeNull] object state, [CanBeNull] T value)
        : base(state, value)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueResult&lt;T&gt;"/> class having the specified exception
    /// and error code.
    /// </summary>
    /// <param name="state">The state of the method generating the result.</param>
    /// <param name="exception">The exception representing an error this instance will represent.</param>
    /// <param name="errorCode">The error code this instance will represent.</param>
    public ValueResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
        : base(state, exception, errorCode)
    {
        // An error result must carry an exception and a negative error code; zero and positive
        // codes are kept for results without an error.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(errorCode < 0);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueResult&lt;T&gt;"/> class having the specified
    /// exception, error code and value.
    /// </summary>
    /// <param name="state">The state of the method generating the result.</param>
    /// <param name="exception">The exception representing an error this instance will represent.</param>
    /// <param name="errorCode">The error code this instance will represent.</param>
    /// <param name="value">The object this instance will represent.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ValueResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object value)
        : base(state, exception, errorCode, value)
    {
        // Together these two checks require that an exception is present exactly when the code is
        // negative: (null, 0) and (exception, -1) pass, (null, -1) and (exception, 0) fail.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((exception == null) || (errorCode < 0));
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueResult&lt;T&gt;"/> class.
    /// </summary>
    /// <param name="info"><see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context"><see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
    /// <remarks>
    /// <para>This constructor is provided for correctness of design; however, a specific purpose is not defined here.</para>
    /// </remarks>
    protected ValueResult([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // Deserialization cannot proceed without the serialization data.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(info != null, "info");
    }

    /// <summary>
    /// Gets a copy of the contained object.
    /// </summary>
    /// <returns>
    /// A copy of the contained object.
    /// </returns>
    [CanBeNull]
    public new T Value
    {
        get
        {
            // This property hides the base Value with 'new', so code holding a non-generic
            // ValueResult reference reads and writes the untyped base value directly.
            object value = base.Value;
            // A stored null maps to default(T), so a value-type T reads as its zero value instead
            // of failing on the unboxing cast. A non-null value that is not a T still throws here;
            // CheckValue rejects such values.
            return (value != null) ? (T)value : default(T);
        }
        // The value is stored untyped in the base class, and the getter casts it back on each
        // read.
        set { base.Value = value; }
    }

    /// <summary>
    /// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information about the exception.
    /// </summary>
    /// <param name="info"><see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context"><see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        // The base serialization writes into info, so info must not be null.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(info != null, "info");

        // Pass the call to the base method.
        base.GetObjectData(info, context);
    }

    /// <summary>
    /// Checks the validity of the specified value.
    /// </summary>
    /// <param name="value">The value to check.</param>
    /// <remarks>
    /// This method is not atomic.
    /// </remarks>
    protected override void CheckValue(object value)
    {
        // Pass the call to the base method.
        base.CheckValue(value);

        // Check that the value is null or of the right type.
        if ((value != null) && (!(value is T)))
            throw new ArgumentException(Resource1.ValueResult_CheckValue_IncompatibleType, "value");
    }
}


}
