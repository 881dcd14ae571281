using System;
using System.CodeDom;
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
    /// Represents an error in string parsing.
    /// </summary>
    [CLSCompliantAttribute(true)]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [ComDefaultInterface(typeof(_StringParsingError))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C71A621B-BDC2-4631-921F-77D3E489BDD6")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [MembersFrom(typeof(_TextParsingError))]
    [Description("Represents an error in string parsing.")]
    public class StringParsingError : TextParsingError, _StringParsingError, IStringParsingError
    {
        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StringParsingError()
            : this(GenericError.NullEnum)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StringParsingError([NotNull] System.Enum code)
            : this(code, GenericError.MakeDefaultMessage(code))
        {
            // The constructors chain, so each repeats its own argument checks. These are contract
            // checks, not run-time logic.
            ContractUtils.RequiresNotNull(code, "code");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StringParsingError([NotNull] System.Enum code, [NotNull] string message)
            : this(code, message, null)
        {
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StringParsingError([NotNull] System.Enum code, [NotNull] string message, [CanBeNull] Exception innerException)
            : base(code, message, innerException)
        {
            ContractUtils.RequiresNotNull(code, "code");
            ContractUtils.RequiresNotNull(message, "message");
        }

        #endregion

        #region Operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] StringParsingError left, [CanBeNull] StringParsingError right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] StringParsingError left, [CanBeNull] StringParsingError right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region object override

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="obj">An object to compare with this object.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact runtime type match is required, so a subclass instance never equals a plain
            // StringParsingError.
            if (obj.GetType() != GetType()) return false;

            return Equals((StringParsingError) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashing is delegated to the base class, which keeps it consistent with Equals, since
            // that also defers to the base comparison.
            return base.GetHashCode();
        }

        #endregion

        #region _StringParsingError Members

        string _StringParsingError.DisplayString
        {
            get { return ToString(); }
        }

        #endregion

        #region Helpers

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] StringParsingError other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Equality adds no fields of its own and relies entirely on the base comparison.
            return base.Equals(other);
        }

        #endregion

        #region _StringParsingError Members

        /// <summary>
        /// This explicit interface member exposes the runtime type to COM clients, which cannot
        /// call Object.GetType directly.
        /// </summary>
        Type _StringParsingError.GetType()
        {
            return this.GetType();
        }

        #endregion
    }
}
