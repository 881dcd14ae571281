/*
 * Specializes TextParsingError for string parsing without adding any state. Every constructor
 * forwards its error code, message and optional inner exception to the base class. Equality is
 * overridden only to require the exact same runtime type before deferring to the base comparison,
 * and hashing is left to the base so that it stays consistent with that equality. The explicit
 * interface members expose ToString text and the runtime type to COM clients.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1591
// ReSharper disable PartialMethodWithSinglePart
// ReSharper disable VirtualMemberNeverOverridden.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable UnusedParameter.Global

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents an error in string parsing.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Guid(GuidStrings.StringParsingError)]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_StringParsingError))]
    [CLSCompliant(true), Description("Represents an error in string parsing."),]
    [SuppressMessage("Microsoft.Contracts", "CC1080")]
    [MembersFrom(typeof(_TextParsingError))]
    public partial class StringParsingError : TextParsingError, _StringParsingError
    {
        /// <summary>
        /// Delegates to the code-only constructor with GenericError.NullEnum.
        /// </summary>
        public StringParsingError() :
            this(GenericError.NullEnum)
        {
        }

        /// <summary>
        /// Forwards with no inner exception; the code and message must be non-null.
        /// </summary>
        public StringParsingError([NotNull] Enum code, [NotNull] string message) :
            this(code, message, null)
        {
            Contract.Requires<ArgumentNullException>(code != null, "code");
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        public StringParsingError([NotNull] Enum code, [NotNull] string message, [CanBeNull] Exception innerException)
            : base(code, message, innerException)
        {
            Contract.Requires<ArgumentNullException>(code != null, "code");
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        public static bool operator ==([CanBeNull] StringParsingError left, [CanBeNull] StringParsingError right)
        {
            // ReSharper disable once PossibleNullReferenceException
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] StringParsingError left, [CanBeNull] StringParsingError right)
        {
            // ReSharper disable once PossibleNullReferenceException
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a plain TextParsingError or another
            // subclass never equals this type even with identical data.
            if (obj.GetType() != GetType()) return false;
            return Equals((StringParsingError) obj);
        }

        public override int GetHashCode()
        {
            // Delegates to the base hash because equality is decided by the base comparison and no
            // extra fields exist here.
            return base.GetHashCode();
        }

        string _StringParsingError.DisplayString
        {
            get { return ToString(); }
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] StringParsingError other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The cast selects the base class's typed Equals overload, so the comparison covers
            // only the state held in TextParsingError.
            return base.Equals((TextParsingError) other);
        }

        Type _StringParsingError.GetType()
        {
            return GetType();
        }
    }
}
