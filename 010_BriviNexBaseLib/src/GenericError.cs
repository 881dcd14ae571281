using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents a generic error.
    /// </summary>
    [ComVisible(true), Guid("A4EF2286-061D-448D-90BE-A1CA919837BB")]
    [ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_GenericError))]
    [CLSCompliant(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Represents a generic error.")]
    public class GenericError : _GenericError, IGenericError
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// <para>
        /// A <i>null</i> object will be created as the <see cref="Code"/>.
        /// </para>
        /// </remarks>
        public GenericError()
            : this(NullEnum)
        {
        }

        /// <summary>
        /// A constructor that specifies an error information without describing it.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> is <b>null</b>. </exception>
        public GenericError([NotNull] Enum code)
            : this(code, MakeDefaultMessage(code))
        {
            // MakeDefaultMessage in the initializer runs before this body, so the precondition is
            // also declared there.
            ContractUtils.RequiresNotNull(code, "code");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericError"/> class with the specified error and additional text description.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <param name="message">The localized text description.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> or <paramref name="message"/> is <b>null</b>.</exception>
        public GenericError([NotNull] Enum code, [NotNull, LocalizationRequired] String message)
            : this(code, message, null)
        {
            // Stated per overload so contract tools see it on this signature, not only on the
            // chained one.
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericError"/> class with the specified error, additional text description, and inner exception.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <param name="message">The localized text description.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> or <paramref name="message"/> is <b>null</b>.</exception>
        public GenericError([NotNull] Enum code, [NotNull, LocalizationRequired] String message, [CanBeNull] Exception innerException)
        {
            // This overload is the end of the chain; every other constructor reaches these checks.
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");

            Code = code;
            Message = message;
            InnerException = innerException;
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">The left object in the comparison, or a <b>null</b> reference.</param>
        /// <param name="right">The right object in the comparison, or a <b>null</b> reference.</param>
        /// <returns>
        /// <b>true</b> if the specified objects are equal; <b>false</b> if they are not equal.
        /// </returns>
        public static bool operator ==([CanBeNull] GenericError left, [CanBeNull] GenericError right)
        {
            // Static Object.Equals handles null on either side before calling the virtual Equals,
            // so two null operands compare equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="left">The left object in the comparison, or a <b>null</b> reference.</param>
        /// <param name="right">The right object in the comparison, or a <b>null</b> reference.</param>
        /// <returns>
        /// <b>true</b> if the specified objects are not equal; <b>false</b> if they are equal.
        /// </returns>
        public static bool operator !=([CanBeNull] GenericError left, [CanBeNull] GenericError right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Gets a special <i>null</i> enumeration value.
        /// </summary>
        /// <value>
        /// The value of <see cref="NullEnum"/> property.
        /// </value>
        /// <remarks>
        /// <para>To be used as an initializer for the generic type parameter.</para>
        /// </remarks>
        [NotNull]
        protected static Enum NullEnum
        {
            get
            {
                // Postcondition promises a non-null result, which the invariant on Code relies on
                // for the parameterless constructors.
                ContractUtils.EnsuresNotNullResult<Enum>();
                return NullCode.Null;
            }
        }

        /// <summary>
        /// Creates a default description given an error code.
        /// </summary>
        /// <param name="code">An error code.</param>
        /// <returns>
        /// The default description corresponding to the error code.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> is <b>null</b>.</exception>
        [NotNull, LocalizationRequired]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected static String MakeDefaultMessage([NotNull] Enum code)
        {
            // The message is built from the code, so a null code has nothing to describe.
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.EnsuresNotNullResult<String>();
            return code.ToString();
        }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>
        /// The value of <see cref="Code"/> property.
        /// </value>
        public Enum Code { get; private set; }

        /// <summary>
        /// Gets the type of the <see cref="Code"/> enumeration.
        /// </summary>
        /// <value>
        /// The value of <see cref="CodeType"/> property.
        /// </value>
        public Type CodeType
        {
            get
            {
                // The code type always exists because the invariant keeps Code non-null.
                ContractUtils.EnsuresNotNullResult<Type>();
                return Code.GetType();
            }
        }

        /// <summary>
        /// Gets the inner exception.
        /// </summary>
        /// <value>
        /// The value of <see cref="InnerException"/> property.
        /// </value>
        public Exception InnerException { get; private set; }

        /// <summary>
        /// Gets the text description for the error.
        /// </summary>
        /// <value>
        /// The value of <see cref="Message"/> property.
        /// </value>
        public String Message { get; private set; }

        /// <summary>
        /// Checked by Code Contracts after every public member; Code and Message must never be null
        /// once construction ends.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        // ReSharper disable once UnusedMember.Local
        private void ObjectInvariant()
        {
            Contract.Invariant(this.Code != null);
            Contract.Invariant(this.Message != null);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object; <b>false</b> otherwise.
        /// </returns>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            // Null is never equal to an instance; this must precede GetType on the argument.
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Requires identical runtime types, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != GetType())
                return false;

            return Equals((GenericError)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="GenericError"/>.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Uses only Code, so two errors with the same code but different messages hash alike,
            // which equality must respect.
            return Code.GetHashCode() * 397;
        }

        /// <summary>
        /// Converts this object to a <see cref="String"/>.
        /// </summary>
        [ComVisible(false)]
        public override String ToString()
        {
            // Returns the message as is; the invariant guarantees it is not null.
            return Message;
        }

        /// <summary>
        /// Explicit interface member gives COM clients the text, since ToString is hidden from COM.
        /// </summary>
        String _GenericError.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Indicates whether the current error is equal to another error.
        /// </summary>
        /// <param name="other">An error to compare with this error.</param>
        /// <returns><b>true</b> if the current error is equal to the <paramref name="other"/> parameter; otherwise, <b>false</b>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is <b>null</b>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] GenericError other)
        {
            // Callers reach this after the null and type checks in Equals(Object).
            ContractUtils.RequiresNotNull(other, "other");
            return Equals(Code, other.Code) && String.Equals(Message, other.Message);
        }

        /// <summary>
        /// Explicit so the runtime type is reachable through the COM interface.
        /// </summary>
        Type _GenericError.GetType()
        {
            return this.GetType();
        }

        /// <summary>
        /// The enumeration that gives the <see cref="NullEnum"/> value.
        /// </summary>
        private enum NullCode
        {
            Null
        }
    }
}
