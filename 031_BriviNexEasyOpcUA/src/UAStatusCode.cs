using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Formatting;
using BriviNex.EasyOpc.UA.Toolkit;
using SdkStatusCodeClass = Opc.Ua.StatusCode;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A status code that describes the result of a service or operation.
    /// </summary>
    /// <seealso cref="T:BriviNex.EasyOpc.UA.UADataValue"/>
    /// <seealso cref="T:BriviNex.EasyOpc.UA.UAValue"/>
    /// <seealso cref="T:BriviNex.EasyOpc.UA.UAServices"/>

    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UAStatusCode))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7E377F45-8FD7-4193-A3BD-090E04864AE5")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [Description("A status code that describes the result of a service or operation.")]
    [SecuritySafeCritical]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAStatusCode))]
    [Instances("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    public sealed class UAStatusCode : _UAStatusCode, IFormattable, ISerializable
    {
        // The whole status code lives in this one field; every property below is a view onto bit
        // ranges of its 32-bit Code, so setters must preserve the bits they do not own.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SdkStatusCodeClass _sdkStatusCode;
        // Shared by every instance for ToString; it is static and readonly, so it is never
        // replaced after type initialization.
        [NotNull]
        private static readonly UAStatusCodeFormatter Formatter = new UAStatusCodeFormatter();

        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusCode"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode()
        {
            // Zero is all fields clear: severity Good, no code bits, no flags, info type NotUsed,
            // limit None, no overflow.
            SdkStatusCode = 0;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusCode"/> class.
        /// </summary>
        /// <param name="severity">The severity 2-bit code.</param>
        /// <remarks>The other fields are set to zero (no codes).</remarks>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode(UASeverity severity)
        {
            // The value is cleared first so that only the two severity bits come from the argument
            // and everything else stays zero.
            SdkStatusCode = 0;
            // Severity occupies bits 30-31, so for example a severity of 2 yields an internal
            // value of 0x80000000.
            Severity = severity;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusCode"/> class.
        /// </summary>
        /// <param name="internalValue">The 32-bit unsigned integer which is the internal value of UAStatusCode.</param>
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode(long internalValue)
        {
            // The range is that of an unsigned 32-bit integer, because the value is taken as long
            // only so that all of UInt32 fits in a signed type COM clients can pass.
            Contract.Requires<ArgumentOutOfRangeException>((0 <= internalValue) && (internalValue <= UInt32.MaxValue));
            // Going through InternalValue repeats the same range check and casts to uint,
            // replacing the whole code in one step.
            InternalValue = internalValue;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusCode"/> class.
        /// </summary>
        /// <param name="codeBits">The basic code.</param>
        /// <param name="flagBits">The flag bits.</param>
        /// <remarks>Severity is set to Good, unless the codeBits is non-zero.
        /// Info type is <c>UAInfoType.NotUsed</c>;
        /// LimitInfo is set to <c>UALimitInfo.None</c>;
        /// Overflow is set to false;
        /// </remarks>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public UAStatusCode(int codeBits, int flagBits)
        {
            // Both halves are 16 bits wide, so each argument must fit in 0..0xFFFF; the message
            // names "value" rather than the parameter.
            Contract.Requires<ArgumentOutOfRangeException>((codeBits >= 0) && (codeBits <= 0xFFFF), "value");
            Contract.Requires<ArgumentOutOfRangeException>((flagBits >= 0) && (flagBits <= 0xFFFF), "value");

            // Clearing first matters because CodeBits and FlagBits each preserve the other half of
            // the code when set.
            SdkStatusCode = 0;

            // CodeBits is the high 16 bits, which include the two severity bits, so a non-zero
            // codeBits can change Severity away from Good.
            CodeBits = codeBits;
            // FlagBits is the low 16 bits and carries info type, limit and overflow, so those take
            // whatever the flagBits argument holds.
            FlagBits = flagBits;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusCode"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UAStatusCode([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The name must match the key written by GetObjectData, or deserialization throws for
            // a missing member.
            SdkStatusCode = info.GetUInt32("SdkStatusCode.Code");
        }


        /// <summary>
        /// Returns a value representing equality of two values.
        /// </summary>
        /// <param name="statusCode1">The first value.</param>
        /// <param name="statusCode2">The second value.</param>
        /// <returns>True if the instances are equal, false otherwise.</returns>
        public static bool operator ==([CanBeNull] UAStatusCode statusCode1, [CanBeNull] UAStatusCode statusCode2)
        {
            // Do the quick if-es first...
            if (ReferenceEquals(statusCode1, statusCode2))
            {
                // Covers the case of both operands being null, which then compare equal.
                return true;
            }
            // Exactly one side is null here, since the reference check above already handled both
            // being null.
            if (ReferenceEquals(statusCode1, null) || ReferenceEquals(statusCode2, null))
            {
                // A null and a non-null status code are never equal, even when the non-null one is
                // zero.
                return false;
            }
            // Equality is by the 32-bit value, not by identity.
            return statusCode1.Equals(statusCode2);
        }


        /// <summary>
        /// Returns a value representing non-equality of two values.
        /// </summary>
        /// <param name="statusCode1">The first value.</param>
        /// <param name="statusCode2">The second value.</param>
        /// <returns>True if the instances are unequal, false otherwise.</returns>
        public static bool operator !=([CanBeNull] UAStatusCode statusCode1, [CanBeNull] UAStatusCode statusCode2)
        {
            // Defined through == so the two operators can never disagree, including for null
            // operands.
            return !(statusCode1 == statusCode2);
        }


        /// <summary>
        /// Converts a given 32-bit internal value to an equivalent <see cref="UAStatusCode"/> value.
        /// </summary>
        /// <param name="internalValue">The 32-bit unsigned integer which is the internal value of UAStatusCode.</param>
        /// <returns>The converted value.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        public static implicit operator UAStatusCode(long internalValue)
        {
            // Same unsigned 32-bit range as the constructor; negative values and anything above
            // 0xFFFFFFFF are rejected.
            Contract.Requires<ArgumentOutOfRangeException>((0 <= internalValue) && (internalValue <= UInt32.MaxValue));
            // Always a new instance, so two conversions of the same number compare equal by value
            // but not by reference.
            return FromInt64(internalValue);
        }


        /// <summary>
        /// Converts a given <see cref="UASeverity"/> value to an equivalent <see cref="UAStatusCode"/> value.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns>The converted value.</returns>
        [NotNull]
        public static implicit operator UAStatusCode(UASeverity severity)
        {
            // A severity alone gives a code whose other bits are all zero.
            return FromUASeverity(severity);
        }


        /// <summary>
        /// Converts a given 32-bit internal value to an equivalent <see cref="UAStatusCode"/> value.
        /// </summary>
        /// <param name="internalValue">The 32-bit unsigned integer which is the internal value of UAStatusCode.</param>
        /// <returns>The converted value.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAStatusCode FromInt64(long internalValue)
        {
            // The contract duplicates the constructor's check so the violation is reported at this
            // public entry point.
            Contract.Requires<ArgumentOutOfRangeException>((0 <= internalValue) && (internalValue <= UInt32.MaxValue));
            return new UAStatusCode(internalValue);
        }


        /// <summary>
        /// Converts a given severity value to an equivalent <c>UAStatusCode</c> value.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns>The converted value.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAStatusCode FromUASeverity(UASeverity severity)
        {
            // Each call creates a new instance; nothing is cached.
            return new UAStatusCode(severity);
        }


        // ReSharper disable InconsistentNaming
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        internal static UAStatusCode FromSdkStatusCode(SdkStatusCodeClass sdkStatusCode)
        {
            // Only the numeric Code is carried over, so the result depends on nothing else in the
            // SDK value.
            return new UAStatusCode(sdkStatusCode.Code);
        }
        // ReSharper restore InconsistentNaming


        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Converts the current <c>UAStatusCode</c> to a corresponding object of the class defined in the OPC UA .NET Standard Library.
        /// </summary>
        internal static SdkStatusCodeClass ToStatusCode([NotNull] UAStatusCode statusCode)
        {
            // The SDK status code is a value type, so the caller gets its own copy and cannot
            // modify this instance through it.
            return statusCode.SdkStatusCode;
        }
        // ReSharper restore InconsistentNaming


        /// <summary>
        /// Gets or sets the code bits of the status code.
        /// </summary>
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(0xFFFF)]
        [ValidValue(2000)]
        [InvalidValue(unchecked((int)0x80000000), typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0x7FFFFFFF, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0x10000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [DefaultValue(0)]
        [Description("The code bits of the status code.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public int CodeBits
        {
            // CodeBits spans bits 16-31, covering severity, the reserved bits and the condition.
            [SecuritySafeCritical]
            get
            {
                // Worked example: code 0x80340000 gives (0x80340000 >> 16) = 0x8034.
                return (int)((SdkStatusCode.Code & 0xFFFF0000) >> 0x10);
            }

            // The setter keeps the low 16 flag bits and replaces all of the high half, including
            // severity.
            [SecuritySafeCritical]
            set
            {
                // Range 0..0xFFFF is enforced; larger values would spill past bit 31 after the
                // shift.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFFF), "value");
                // The cast to uint before shifting keeps the sign bit from sign-extending when
                // value is 0x8000 or above.
                _sdkStatusCode.Code = (SdkStatusCode.Code & 0x0000FFFF) | (uint)value << 0x10;
            }
        }


        /// <summary>
        /// Gets or sets the condition code contained in the status code.
        /// </summary>
        [ValidValue((short)0)]
        [ValidValue((short)1)]
        [ValidValue((short)0xFFF)]
        [ValidValue((short)2000)]
        [InvalidValue(unchecked((short)0x8000), typeof(ArgumentOutOfRangeException))]
        [InvalidValue((short)0x1000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue((short)-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue((short)-2000, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [DefaultValue(0)]
        [Description("The condition code contained in the status code.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public short Condition
        {
            // Condition is the lower 12 bits of the high half, bits 16-27, leaving the top four
            // bits (severity and reserved) out.
            [SecuritySafeCritical]
            get
            {
                // Example: 0x80340000 masked with 0x0FFF0000 and shifted gives 0x034.
                return (short)((SdkStatusCode.Code & 0x0FFF0000) >> 0x10);
            }

            // The setter must keep bits 28-31 and the entire low half intact.
            [SecuritySafeCritical]
            set
            {
                // Only 12 bits are available, so values above 0xFFF are rejected before they could
                // overwrite the severity bits.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFF), "value");
                // The mask 0xF000FFFF clears just bits 16-27 so the shifted value can be ORed in.
                _sdkStatusCode.Code = (SdkStatusCode.Code & 0xF000FFFF) | (uint)value << 0x10;
            }
        }


        /// <summary>
        /// Gets or sets the flag bits of the status code.
        /// </summary>
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(0xFFFF)]
        [ValidValue(2000)]
        [InvalidValue(unchecked((int)0x80000000), typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0x10000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0x7FFFFFFF, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [DefaultValue(0)]
        [Description(@"The flag bits of the status code.")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public int FlagBits
        {
            // FlagBits is the low 16 bits, holding info type, limit, overflow and any other low
            // flags.
            [SecuritySafeCritical]
            get
            {
                // Example: 0x80340480 gives flags 0x0480.
                return (int)(SdkStatusCode.Code & 0x0000FFFF);
            }

            // Setting the flags leaves code bits and severity untouched.
            [SecuritySafeCritical]
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFFF), "value");
                // Replacing the low half also overwrites InfoType, LimitInfo and Overflow, which
                // live inside it.
                _sdkStatusCode.Code = (SdkStatusCode.Code & 0xFFFF0000) | (uint)value;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the status code contains info bits are associated with a data value returned from the Server.
        /// </summary>
        [DefaultValue(false)]
        [Category("Classification")]
        [Description("Indicates that the status code contains info bits are associated with a data value returned from the Server.")]
        public bool HasDataValueInfo
        {
            // Derived from InfoType alone; there is no separate stored bit for this.
            get
            {
                return (InfoType == UAInfoType.DataValue);
            }
        }


        /// <summary>
        /// Gets or sets the type of information contained in the info bits.
        /// </summary>
        [ValidValues(typeof(UAInfoType))]
        [PropertyBehavior(true)]
        [DefaultValue(UAInfoType.NotUsed)]
        [Description("The type of information contained in the info bits.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAInfoType InfoType
        {
            // Info type occupies bits 10-11, giving four possible values 0..3.
            [SecuritySafeCritical]
            get
            {
                // Example: flags 0x0400 give (0x0400 & 0x0C00) >> 10 = 1.
                return (UAInfoType)((SdkStatusCode.Code & 0x00000C00) >> 0xA);
            }

            // Other enum values outside 0..3 would not fit in the two bits, hence the contract.
            [SecuritySafeCritical]
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(((int)value >= 0) && ((int)value <= 3), "value");
                // Mask 0xFFFFF3FF clears only bits 10 and 11 before the new value is ORed in.
                _sdkStatusCode.Code = ((SdkStatusCode.Code & 0xFFFFF3FF) | (uint)((int)value << 0xA));
            }
        }


        /// <summary>
        /// Gets or sets the numerical (integer) value of the status code.
        /// </summary>
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(2000L)]
        [ValidValue(4294967295L)]
        [InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-9223372036854775808L, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [DefaultValue(0)]
        [Description("The numerical (integer) value of the status code.")]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public long InternalValue
        {
            // The getter widens the unsigned code to long, so the result is never negative.
            [SecuritySafeCritical]
            get
            {
                // Example: a Bad severity code 0x80000000 reads back as 2147483648, not as a
                // negative number.
                return SdkStatusCode.Code;
            }

            // Assigning replaces every field of the status code at once.
            [SecuritySafeCritical]
            set
            {
                // Any long outside 0..UInt32.MaxValue is rejected, so the cast below cannot
                // truncate silently.
                Contract.Requires<ArgumentOutOfRangeException>((0 <= value) && (value <= UInt32.MaxValue));
                SdkStatusCode = (uint)value;
            }
        }


        /// <summary>
        /// Determines whether the status code is bad
        /// </summary>
        [Category("Classification")]
        [Description(@"Determines whether the status code is bad.")]
        [DefaultValue(true)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public bool IsBad
        {
            // The check runs through the engine's SDK call wrapper, which returns any exception
            // instead of throwing it.
            get
            {
                // Stays false if the SDK call fails, so a failed check reports "not bad" rather
                // than throwing.
                bool returnValue = false;
                Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "StatusCode.IsBad",
                    delegate()
                    {
                        #pragma warning disable 612
                        // Warning 612 is about the SDK member being marked obsolete; it is
                        // suppressed only around this call.
                        returnValue = SdkStatusCodeClass.IsBad(SdkStatusCode);
                        #pragma warning restore 612
                    }
                    );
                // The returned exception is not inspected; only the captured flag is used.
                return returnValue;
            }
        }


        /// <summary>
        /// Determines whether the status code is good.
        /// </summary>
        [Category("Classification")]
        [Description(@"Determines whether the status code is good.")]
        [DefaultValue(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public bool IsGood
        {
            // Unlike IsBad and IsUncertain, this call also records diagnostic details before and
            // after the SDK call.
            get
            {
                // Defaults to false when the SDK call fails, so a failure never reports the code
                // as good.
                bool returnValue = false;
                Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "StatusCode.IsGood",
                    delegate(Call diagnostics)
                    {
                        // Runs before the action, recording the input code with invariant culture
                        // so the text does not vary by locale.
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture, @"code = ""{0}""", SdkStatusCode);
                    },
                    delegate(Call diagnostics)
                    {
                        // Runs after the action, recording the computed result.
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture, @"@ = {0}", returnValue);
                    },
                    delegate()
                    {
                        #pragma warning disable 612
                        returnValue = SdkStatusCodeClass.IsGood(SdkStatusCode);
                        #pragma warning restore 612
                    }
                    );
                return returnValue;
            }
        }


        /// <summary>
        /// Determines whether the status code is uncertain.
        /// </summary>
        [Category("Classification")]
        [Description(@"Determines whether the status code is uncertain.")]
        [DefaultValue(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public bool IsUncertain
        {
            // Same pattern as IsBad: an SDK failure leaves the result false.
            get
            {
                bool returnValue = false;
                Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "StatusCode.IsUncertain",
                    delegate()
                    {
                        #pragma warning disable 612
                        returnValue = SdkStatusCodeClass.IsUncertain(SdkStatusCode);
                        #pragma warning restore 612
                    }
                    );
                return returnValue;
            }
        }


        /// <summary>
        /// Gets or sets the limit bits associated with the data value.
        /// </summary>
        [ValidValues(typeof(UALimitInfo))]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [PropertyBehavior(true)]
        [DefaultValue(UALimitInfo.None)]
        [Description(@"The limit bits associated with the data value.")]
        public UALimitInfo LimitInfo
        {
            // Limit info occupies bits 8-9.
            [SecuritySafeCritical]
            get
            {
                // Example: flags 0x0300 give (0x0300 >> 8) = 3.
                return unchecked((UALimitInfo)((SdkStatusCode.Code & 0x00000300) >> 8));
            }

            [SecuritySafeCritical]
            set
            {
                // Only values 0..3 fit in the two limit bits.
                Contract.Requires<ArgumentOutOfRangeException>(((int)value >= 0) && ((int)value <= 3), "value");
                // Mask 0xFFFFFCFF clears bits 8 and 9 only, leaving overflow and info type as they
                // were.
                _sdkStatusCode.Code = ((SdkStatusCode.Code & 0xFFFFFCFF) | (uint)((int)value << 8));
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether that not every detected change has been returned <c>since</c> the Server’s queue buffer for the MonitoredItem reached its limit and had to purge out data.
        /// </summary>
        [ValidValue(true)]
        [ValidValue(false)]
        [PropertyBehavior(true)]
        [DefaultValue(false)]
        [Description(@"Indicates that not every detected change has been returned since the Server’s queue buffer for the MonitoredItem reached its limit and had to purge out data.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
        public bool Overflow
        {
            // Overflow is the single bit 7 of the flags.
            [SecuritySafeCritical]
            get
            {
                // Reads the field directly rather than through the property; both give the same
                // Code.
                return ((_sdkStatusCode.Code & 0x00000080) != 0);
            }

            [SecuritySafeCritical]
            set
            {
                // Clears bit 7, then sets it from the boolean, so setting false on a set bit turns
                // it off.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xFFFFFF7F) | (uint)((value ? 1 : 0) << 7);
            }
        }


        /// <summary>
        /// Indicates whether the StatusCode represents a good, bad or uncertain condition.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(UASeverity.GoodOrSuccess)]
        [Description(@"Indicates whether the StatusCode represents a good, bad or uncertain condition.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_StatusCode")]
        public UASeverity Severity
        {
            // Severity is the top two bits, 30 and 31.
            [SecuritySafeCritical]
            get
            {
                // Example: 0x80000000 >> 30 = 2 and 0x40000000 >> 30 = 1.
                return (UASeverity)((SdkStatusCode.Code & 0xC0000000) >> 0x1E);
            }

            [SecuritySafeCritical]
            set
            {
                // Values must fit in two bits, 0..3; larger ones would be shifted past bit 31.
                Contract.Requires<ArgumentOutOfRangeException>(((int)value >= 0) && ((int)value <= 3), "value");
                // Mask 0x3FFFFFFF keeps everything except the two severity bits.
                _sdkStatusCode.Code = ((SdkStatusCode.Code & 0x3FFFFFFF) | (uint)((int)value << 0x1E));
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether indicates that the semantics of the associated data value have changed.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(false)]
        [ValidValue(false)]
        [ValidValue(true)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [Description("Indicates that the semantics of the associated data value have changed.")]
        public bool SemanticsChanged
        {
            [SecuritySafeCritical]
            get
            {
                // The bit position is left to the SDK type rather than masked here.
                return SdkStatusCode.SemanticsChanged;
            }

            [SecuritySafeCritical]
            set
            {
                // Writes through the field, not the property, because the SDK status code is a
                // value type and changing a copy returned by the property would be lost.
                _sdkStatusCode.SemanticsChanged = value;
            }
        }


        /// <summary>
        /// Returns status information.
        /// </summary>
        [XmlIgnore]
        [Description("Status information.")]
        public StatusInfo StatusInfo
        {
            // Bad is tested first, then Uncertain; anything else, including an SDK failure in both
            // checks, is reported as Good.
            get
            {
                if (IsBad)
                {
                    return StatusInfo.Error;
                }
                if (IsUncertain)
                {
                    return StatusInfo.Warning;
                }
                return StatusInfo.Normal;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether indicates that the structure of the associated data value has changed since the last Notification.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(false)]
        [ValidValue(true)]
        [ValidValue(false)]
        [Description("Indicates that the structure of the associated data value has changed since the last Notification.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public bool StructureChanged
        {
            [SecuritySafeCritical]
            get
            {
                // Bit position left to the SDK type, as for SemanticsChanged.
                return SdkStatusCode.StructureChanged;
            }

            [SecuritySafeCritical]
            set
            {
                // Writes to the field directly so the change lands in this instance rather than in
                // a copy.
                _sdkStatusCode.StructureChanged = value;
            }
        }


        /// <summary>
        /// Determines whether the specified object is equal to the current <c>UAStatusCode</c>.
        /// </summary>
        /// <param name="obj">The object to compare with the current <c>UAStatusCode</c>.</param>
        /// <returns><B>True</B> if the specified object is equal to the current <c>UAStatusCode</c>; otherwise, <B>false</B>.</returns>
        public override bool Equals(object obj)
        {
            // Objects of any other type, and null, give false rather than an exception.
            UAStatusCode other = obj as UAStatusCode;
            if (other == null)
            {
                return false;
            }
            // Calls the private typed overload, which compares the 32-bit values.
            return Equals(other);
        }


        /// <summary>
        /// Serves as a hash function for a given <c>UAStatusCode</c>.
        /// </summary>
        /// <returns>A hash code for the current <c>UAStatusCode</c>.</returns>
        [SecuritySafeCritical]
        public override int GetHashCode()
        {
            // Hashing the same SDK value that equality compares keeps equal instances hashing
            // alike.
            return SdkStatusCode.GetHashCode();
        }


        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination context for this serialization.</param>
        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Null info is a contract violation rather than a silent no-op.
            Contract.Requires(info != null);
            // Only the raw code is stored; the deserializing constructor reads it back under the
            // same key.
            info.AddValue("SdkStatusCode.Code", SdkStatusCode.Code);
        }


        /// <summary>
        /// Returns the internal value as a 64-bit signed integer.
        /// </summary>
        /// <returns>Returns the internal value as a 64-bit signed integer.</returns>
        public long ToInt64()
        {
            // Same value as InternalValue, offered as a method for callers that prefer one.
            return InternalValue;
        }


        /// <summary>
        /// Returns the fully qualified type name of this instance.
        /// </summary>
        /// <returns>The fully qualified type name.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "BriviNex.EasyOpc.UA.UAStatusCode.ToString(System.String)")]
        public override string ToString()
        {
            // A null format selects the formatter's default layout.
            return ToString(null);
        }


        /// <summary>
        /// Returns a formatted string.
        /// </summary>
        /// <param name="format">The optional format.</param>
        /// <returns>Formatted string.</returns>
        [NotNull]
        public string ToString([CanBeNull] string format)
        {
            // A null provider leaves culture choice to the shared formatter.
            return ToString(format, null);
        }


        /// <summary>
        /// Returns a formatted string.
        /// </summary>
        /// <param name="format">The optional format.</param>
        /// <param name="formatProvider">The optional format provider.</param>
        /// <returns>Formatted string.</returns>
        public string ToString([CanBeNull] string format, [CanBeNull] IFormatProvider formatProvider)
        {
            // All formatting goes through the one shared formatter instance.
            return Formatter.Format(format, this, formatProvider);
        }


        /// <summary>
        /// Displayable string.
        /// </summary>
        string _UAStatusCode.DisplayString
        {
            // Exposes the default string form to COM clients.
            get { return ToString(); }
        }


        /// <summary>
        /// Gets or sets the numerical (integer) value of the status code.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(0)]
        [Description("The numerical (integer) value of the status code.")]
        [XmlIgnore]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(2000L)]
        [ValidValue(4294967295L)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        int _UAStatusCode.InternalValue
        {
            [SecuritySafeCritical]
            get
            {
                // COM sees a signed int, so codes with bit 31 set, such as Bad severity, read as
                // negative numbers here.
                return (int)SdkStatusCode.Code;
            }

            [SecuritySafeCritical]
            set
            {
                // The cast reinterprets the bits, so a negative int becomes a code with bit 31
                // set; no range check is done on this path.
                SdkStatusCode = (uint)value;
            }
        }


        /// <summary>
        /// Gets the SDK <c>StatusCode</c> object which is encapsulated by this instance.
        /// </summary>
        internal SdkStatusCodeClass SdkStatusCode
        {
            // Returns a copy of the value-type field, which is why setters elsewhere modify the
            // field directly.
            get { return _sdkStatusCode; }
            private set { _sdkStatusCode = value; }
        }


        /// <summary>
        /// Determines whether the specified <c>UAStatusCode</c> is equal to this instance.
        /// </summary>
        /// <param name="other">Other object to compare.</param>
        /// <returns>True if the specified <c>UAStatusCode</c> is equal to this instance.</returns>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool Equals([NotNull] UAStatusCode other)
        {
            // Compares the wrapped SDK values, so two instances with the same 32-bit code are
            // equal.
            return SdkStatusCode == other.SdkStatusCode;
        }


        /// <summary>
        /// Returns the fully qualified type name of this instance.
        /// </summary>
        /// <returns>The fully qualified type name.</returns>
        Type _UAStatusCode.GetType()
        {
            // Gives COM clients access to the runtime type through the interface.
            return GetType();
        }
    }
}
