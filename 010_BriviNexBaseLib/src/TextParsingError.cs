using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents an error in text parsing.
    /// </summary>
    [ComVisible(true), Guid("9ABC282A-1FE5-4C9B-B09B-F77A037678EA")]
    [ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_TextParsingError))]
    [MembersFrom(typeof(_GenericError))]
    [CLSCompliant(true)]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Represents an error in text parsing.")]
    public class TextParsingError : GenericError, _TextParsingError, ITextParsingError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextParsingError"/> class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// A null object will be created as the <see cref="GenericError.Code"/>.
        /// </para></remarks>
        public TextParsingError()
            : this(NullEnum)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextParsingError"/> class with the specified error.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> is <b>null</b>.</exception>
        public TextParsingError([NotNull] Enum code)
            : this(code, MakeDefaultMessage(code))
        {
            // The base chain checks the code first; this repeat only states the precondition for
            // the contract tools on this constructor.
            ContractUtils.RequiresNotNull(code, "code");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextParsingError"/> class with the specified error and additional text description.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <param name="message">The localized text description.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> or <paramref name="message"/> is <b>null</b>.</exception>
        public TextParsingError([NotNull] Enum code, [NotNull] String message)
            : this(code, message, null)
        {
            // Repeated here so the precondition is declared on this overload, even though the
            // chained constructor enforces it too.
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextParsingError"/> class with the specified error, inner exception and additional text description.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <param name="message">The localized text description.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <exception cref="ArgumentNullException"><paramref name="code"/> or <paramref name="message"/> is <b>null</b>.</exception>
        public TextParsingError([NotNull] Enum code, [NotNull] String message, [CanBeNull] Exception innerException)
            : base(code, message, innerException)
        {
            // Each overload restates its own preconditions because Code Contracts does not carry a
            // precondition over from a chained constructor into the caller's declared contract.
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">The left object in the comparison, or a <b>null</b> reference.</param>
        /// <param name="right">The right object in the comparison, or a <b>null</b> reference.</param>
        /// <returns>
        /// <b>true</b> if the specified objects are equal; <b>false</b> if they are not equal.
        /// </returns>
        public static bool operator ==([CanBeNull] TextParsingError left, [CanBeNull] TextParsingError right)
        {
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
        public static bool operator !=([CanBeNull] TextParsingError left, [CanBeNull] TextParsingError right)
        {
            return !Equals(left, right);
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
            // A null argument is never equal to an existing instance, so this check must come
            // before the type test, which would dereference it.
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact runtime type match keeps equality symmetric between a GenericError and a
            // TextParsingError holding the same code.
            if (obj.GetType() != GetType())
                return false;

            // The cast cannot fail because the types were just found to be identical.
            return Equals((TextParsingError)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="TextParsingError"/>.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Defers to the base hash, which depends only on Code, so equal errors of either class
            // hash alike.
            return base.GetHashCode();
        }

        /// <summary>
        /// Explicit COM member so COM clients get the message text without calling the
        /// ComVisible(false) ToString.
        /// </summary>
        String _TextParsingError.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Indicates whether the current error is equal to another error.
        /// </summary>
        /// <param name="other">An error to compare with this error.</param>
        /// <returns><b>true</b> if the current error is equal to the <paramref name="other"/> parameter; otherwise, <b>false</b>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is <b>null</b>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] TextParsingError other)
        {
            // Only reached from Equals(Object) after the null check, so the precondition holds on
            // that path.
            ContractUtils.RequiresNotNull(other, "other");
            return base.Equals(other);
        }

        /// <summary>
        /// Explicit so COM callers can read the runtime type; it returns the CLR type of the
        /// instance, including subclasses.
        /// </summary>
        Type _TextParsingError.GetType()
        {
            return this.GetType();
        }
    }
}
