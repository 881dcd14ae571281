/*
 * Carries the outcome of an operation as a numeric error code, a message and an optional
 * exception. The two Assign overloads overwrite all three values from either an OperationEventArgs
 * or an OperationResult. The message is kept non-null on every write path. The constructor starts
 * it at "", the setter rejects null, and both Assign overloads turn a null source message into "".
 * ErrorCode starts at the language default of zero, and Exception starts at null, which matches
 * their DefaultValue attributes.
 */
#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Connectivity.Point;

/// <summary>
/// A class whose instances are used to declare result-based arguments for an operation.
/// </summary>
///
/// <remarks>Use derived classes to hold specific arguments.</remarks>
///
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BriviNex.BaseLib.Annotations.Designable(true)]
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
public class ResultArguments
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ResultArguments"/> class.
    /// </summary>
    public ResultArguments()
    {
        // Without this line the string field would start as null. The getter's non-null promise
        // and the invariant below would then fail before any message was set. The value "" also
        // matches the DefaultValue attribute on ErrorMessage.
        _errorMessage = "";
    }

    /// <summary>
    /// Numerical error code of the error.
    /// </summary>
    ///
    /// <value>Error code as a numeric value. Zero if no error occured.</value>
    ///
    [ArgumentDirections(ArgumentDirections.Result)]
    [System.ComponentModel.Category("Result")]
    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Description("Gets or sets the numerical error code of the error.")]
    [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
    public int ErrorCode { get; set; }

    /// <summary>
    /// Text of the error message.
    /// </summary>
    ///
    [ArgumentDirections(ArgumentDirections.Result)]
    [System.ComponentModel.Category("Result")]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Description("Gets or sets a message that describes the current exception.")]
    [JetBrains.Annotations.NotNull]
    [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
    [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
    public string ErrorMessage
    {
        get
        {
            // The getter can promise a non-null result because every path that writes the field
            // either checks for null or substitutes "" first.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            return _errorMessage;
        }
        set
        {
            // Null is refused here. The InvalidValue testing attribute on the property expects
            // ArgumentNullException for a null value. Callers copying from a source whose message
            // may be null must substitute "" first, as both Assign overloads do.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");
            _errorMessage = value;
        }
    }

    /// <summary>
    /// Exception object that describes the error.
    /// </summary>
    ///
    /// <design_doc doc="Core/ExceptionDesign.ddoc" />
    ///
    [ArgumentDirections(ArgumentDirections.Result)]
    [System.ComponentModel.Category("Result")]
    [System.ComponentModel.DefaultValue(null)]
    [System.ComponentModel.Description("Gets or sets the information about the reason of the failure of the operation.")]
    [JetBrains.Annotations.CanBeNull]
    [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
    public System.Exception? Exception { get; set; }

    /// <summary>Assigns a constructed result arguments from the event arguments.</summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void Assign([JetBrains.Annotations.NotNull] BriviNex.BaseLib.OperationModel.OperationEventArgs eventArgs)
    {
        // The argument is checked before any field is touched, so a rejected call leaves the
        // previous result values in place.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

        // The values are replaced, not merged. A source with a null Exception clears any exception
        // stored earlier, and its ErrorCode replaces the old one even when it is zero.
        Exception = eventArgs.Exception;
        ErrorCode = eventArgs.ErrorCode;
        // A null source message becomes "", so the non-null setter does not throw part-way through the copy.
        ErrorMessage = eventArgs.ErrorMessage ?? "";
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    /// <summary>Assigns a constructed result arguments from the operation result.</summary>
#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void Assign(
        [JetBrains.Annotations.NotNull] BriviNex.BaseLib.OperationModel.OperationResult operationResult)
    {
        // The argument is checked first, the same as in the event-args overload, so nothing is
        // overwritten when the argument is rejected.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(operationResult, "operationResult");

        // The copy runs in the same order and with the same overwrite behaviour as the other
        // overload. Both overloads therefore leave identical state for identical inputs.
        Exception = operationResult.Exception;
        ErrorCode = operationResult.ErrorCode;
        // For example, a result with ErrorCode 5 and a null message leaves ErrorCode 5 and
        // ErrorMessage "" here, and no exception is raised part-way through the copy.
        ErrorMessage = operationResult.ErrorMessage ?? "";
    }
#pragma warning restore 1591  // Missing XML comment for publicly visible type or member

    #region Class invariant

    /// <summary>
    /// Declares for code contracts tooling that the message field is never null. The constructor,
    /// the setter and the two Assign overloads together keep this true.
    /// </summary>
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    void ObjectInvariant()
    {
        System.Diagnostics.Contracts.Contract.Invariant(_errorMessage != null);
    }

    #endregion
    #region Private Data

    /// <summary>
    /// This is the backing field for ErrorMessage. It is written only in the constructor and the
    /// property setter, and both of those keep it non-null.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [JetBrains.Annotations.NotNull]
    string _errorMessage;

    #endregion
}
