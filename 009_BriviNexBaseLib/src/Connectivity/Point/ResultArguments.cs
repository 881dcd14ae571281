using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents the specification of the result of an <see cref="IPointActor"/> operation.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [Designable(true)]
    public class ResultArguments
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public ResultArguments()
        {
            // The backing field starts as an empty string so ErrorMessage is never null, matching
            // its NotNull contract and its DefaultValue of "".
            this._errorMessage = "";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the numerical error code of the error.
        /// </summary>
        /// <value>The numerical error code of the error.</value>
        [Category("Result")]
        [Description("Gets or sets the numerical error code of the error.")]
        [DefaultValue(0)]
        [ArgumentDirections(ArgumentDirections.Result), PropertyBehavior(true)]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Kept non-null by the constructor and by the ErrorMessage setter, which rejects null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _errorMessage;

        /// <summary>
        /// Gets or sets a message that describes the current exception.
        /// </summary>
        /// <value>A message that describes the current exception.</value>
        /// <exception cref="System.ArgumentNullException"><c>ErrorMessage</c> is set to <b>null</b> (<b>Nothing</b> in Visual Basic).</exception>
        [Category("Result")]
        [Description("Gets or sets a message that describes the current exception.")]
        [DefaultValue("")]
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        [ArgumentDirections(ArgumentDirections.Result), PropertyBehavior(true)]
        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set
            {
                // Null is refused rather than turned into "", so callers that may hold a null
                // message must coalesce it themselves, as Assign does.
                if (value == null) throw new ArgumentNullException("value");
                this._errorMessage = value;
            }
        }

        /// <summary>
        /// Gets or sets the information about the reason of the failure of the operation.
        /// </summary>
        [Category("Result")]
        [Description("Gets or sets the information about the reason of the failure of the operation.")]
        [DefaultValue(null)]
        [CanBeNull, SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable", Justification = "Non-serializable type in the out/result direction. It gets serialized by BriviNex.BaseLib.")]
        [ArgumentDirections(ArgumentDirections.Result), PropertyBehavior(true)]
        public Exception Exception { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the specified operation event arguments to initialize this instance.
        /// </summary>
        /// <param name="eventArgs">An instance of the <see cref="OperationEventArgs"/> class.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] OperationEventArgs eventArgs)
        {
            // Checked before any field is touched, so a null argument leaves this instance
            // unchanged.
            if (eventArgs == null) throw new ArgumentNullException("eventArgs");

            this.Exception = eventArgs.Exception;
            this.ErrorCode = eventArgs.ErrorCode;
            // The source message may be null; coalescing to "" keeps the ErrorMessage setter from
            // throwing after Exception and ErrorCode are already copied.
            this.ErrorMessage = eventArgs.ErrorMessage ?? "";
        }

        /// <summary>
        /// Uses the specified operation result to initialize this instance.
        /// </summary>
        /// <param name="operationResult">An instance of the <see cref="OperationResult"/> class.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] OperationResult operationResult)
        {
            // Checked before any field is touched, so a null argument leaves this instance
            // unchanged.
            if (operationResult == null) throw new ArgumentNullException("operationResult");

            this.Exception = operationResult.Exception;
            this.ErrorCode = operationResult.ErrorCode;
            // Same coalescing as the other overload: a null source message becomes "" so the
            // non-null setter does not throw part-way through the copy.
            this.ErrorMessage = operationResult.ErrorMessage ?? "";
        }

        #endregion
    }
}
