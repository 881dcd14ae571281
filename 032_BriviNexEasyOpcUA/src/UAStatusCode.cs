/*
 * Wraps a 32-bit OPC UA status code from the Opc.Ua SDK in a COM-visible, serializable class whose
 * properties read and write individual bit fields of that one stored value. The default and
 * severity constructors start the stored struct at zero. Severity, CodeBits, Condition, InfoType,
 * LimitInfo, Overflow and FlagBits each mask and shift a fixed bit range of it. Static factories
 * and implicit conversions from long and from UASeverity build instances, while internal helpers
 * convert to and from the SDK type. Equality uses the numeric value, and every ToString overload
 * funnels into one shared static formatter.
 */
namespace BriviNex.EasyOpc.UA
{
    [System.Serializable]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, " +
        "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterfaceAttribute(typeof(_UAStatusCode))]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("A status code that describes the result of a service or operation.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [System.Runtime.InteropServices.Guid("7E377F45-8FD7-4193-A3BD-090E04864AE5")]
    [BriviNex.BaseLib.Testing.InstancesAttribute("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1" +
        "173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.InstancesAttribute(typeof(BriviNex.EasyOpc.UA.UAStatusCode))]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173" +
        ".1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Cult" +
        "ure=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=" +
        "5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, " +
        "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, C" +
        "ulture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173." +
        "1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1" +
        ", Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, " +
        "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    public sealed partial class UAStatusCode :
        _UAStatusCode,
        System.IFormattable,
        System.Runtime.Serialization.ISerializable
    {
        #region Private Fields
        // The single 32-bit status value that the bit-field properties decode. Opc.Ua.StatusCode
        // is a struct, so the setters assign through this field: changing a member of the copy
        // returned by the SdkStatusCode getter would not persist.
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Opc.Ua.StatusCode _sdkStatusCode;
        // One formatter instance shared by all status codes. The three-argument ToString hands it
        // the format, this instance and the provider, and ClassInvariant states that it is never
        // null.
        [JetBrains.Annotations.NotNull]
        private static readonly BriviNex.EasyOpc.UA.Formatting.UAStatusCodeFormatter Formatter = new BriviNex.EasyOpc.UA.Formatting.UAStatusCodeFormatter();
        #endregion
        #region Construction
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode()
        {
            // Zero clears every bit, so Severity, CodeBits, Condition, FlagBits, InfoType and
            // LimitInfo read as 0 and Overflow reads false.
            this.SdkStatusCode = 0;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode(UASeverity severity)
        {
            // Starts from zero so that the Severity setter, which replaces only bits 30 and 31,
            // leaves every other bit clear.
            this.SdkStatusCode = 0;
            // For example, a severity whose enum value is 2 gives a code of 0x80000000.
            this.Severity = severity;
        }

        // Chains to the long constructor with the source's numeric value. That value always lies
        // between 0 and uint.MaxValue, so the range check there passes.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode([JetBrains.Annotations.NotNull] UAStatusCode statusCode) : this(statusCode.InternalValue)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(statusCode, nameof(statusCode));
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAStatusCode(long internalValue)
        {
            // Accepts only values a uint can hold: 0 and 4294967295 pass, while -1 and 4294967296
            // raise ArgumentOutOfRangeException.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(0 <= internalValue && internalValue <= uint.MaxValue);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        public UAStatusCode(int codeBits, int flagBits)
        {
            // Both arguments must fit in 16 bits, 0 to 65535, matching the two halves of the
            // 32-bit code.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(codeBits >= 0 && codeBits <= 0xFFFF, "value");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(flagBits >= 0 && flagBits <= 0xFFFF, "value");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UAStatusCode([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(info, nameof(info));
        }
        #endregion
        #region Operators
        // Value equality that tolerates null on either side.
        public static bool operator ==([JetBrains.Annotations.CanBeNull] BriviNex.EasyOpc.UA.UAStatusCode statusCode1, [JetBrains.Annotations.CanBeNull] BriviNex.EasyOpc.UA.UAStatusCode statusCode2)
        {
            // Covers the same instance and also two null references, which compare equal.
            if (System.Object.ReferenceEquals(statusCode1, statusCode2))
                return true;
            // At this point exactly one side is null, which is never equal.
            if (System.Object.ReferenceEquals(statusCode1, null) || System.Object.ReferenceEquals(statusCode2, null))
                return false;
            // Both sides are non-null here. This binds to the private Equals(UAStatusCode)
            // overload, which is accessible inside the class and compares InternalValue.
            return statusCode1.Equals(statusCode2);
        }

        public static bool operator !=([JetBrains.Annotations.CanBeNull] BriviNex.EasyOpc.UA.UAStatusCode statusCode1, [JetBrains.Annotations.CanBeNull] BriviNex.EasyOpc.UA.UAStatusCode statusCode2)
        {
            // Defined as the negation of ==, so its null handling matches.
            return !(statusCode1 == statusCode2);
        }

        // Lets a plain number such as 0x80000000L be used where a UAStatusCode is expected. The
        // range check runs here and again inside FromInt64.
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        public static implicit operator BriviNex.EasyOpc.UA.UAStatusCode(long internalValue)
        {
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(0 <= internalValue && internalValue <= uint.MaxValue);
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UAStatusCode>();
            return BriviNex.EasyOpc.UA.UAStatusCode.FromInt64(internalValue);
        }

        // Lets a UASeverity value be used directly as a status code whose only set bits are the
        // severity bits.
        [JetBrains.Annotations.NotNull]
        public static implicit operator UAStatusCode(UASeverity severity)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UAStatusCode>();
            return FromUASeverity(severity);
        }
        #endregion
        #region Public Static Methods
        // Static factory for COM and other callers that cannot use the implicit conversion. It
        // checks the range and then calls the long constructor.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [JetBrains.Annotations.NotNull]
        public static BriviNex.EasyOpc.UA.UAStatusCode FromInt64(long internalValue)
        {
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(0 <= internalValue && internalValue <= uint.MaxValue);
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UAStatusCode>();
            return new UAStatusCode(internalValue);
        }

        // Produces a code with only the severity bits set, through the severity constructor.
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static BriviNex.EasyOpc.UA.UAStatusCode FromUASeverity(UASeverity severity)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UAStatusCode>();
            return new UAStatusCode(severity);
        }

        // The uint Code widens to long, so overload resolution picks the long constructor. Any
        // uint lies inside its range of 0 to uint.MaxValue.
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal static BriviNex.EasyOpc.UA.UAStatusCode FromSdkStatusCode(Opc.Ua.StatusCode sdkStatusCode)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UAStatusCode>();
            return new UAStatusCode(sdkStatusCode.Code);
        }

        // Returns the stored struct by value, so changes the caller makes to the result do not
        // reach this instance.
        internal static Opc.Ua.StatusCode ToStatusCode([JetBrains.Annotations.NotNull] BriviNex.EasyOpc.UA.UAStatusCode statusCode)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(statusCode, nameof(statusCode));
            return statusCode.SdkStatusCode;
        }
        #endregion

        // Code Contracts invariant method, found through its attribute rather than called
        // directly. It asserts that the shared formatter exists.
        [JetBrains.Annotations.UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private static void ClassInvariant()
        {
            System.Diagnostics.Contracts.Contract.Invariant(Formatter != null);
        }
        #region Public Properties

        // Upper 16 bits of the code, bits 16 to 31, which overlap both Severity and Condition. The
        // test attributes list 0 to ushort.MaxValue as valid and values outside that range as
        // invalid.
        [System.ComponentModel.DefaultValue(0x0000)] 
        [BriviNex.BaseLib.Testing.ValidValue(0)]
        [BriviNex.BaseLib.Testing.ValidValue(1)]
        [BriviNex.BaseLib.Testing.ValidValue(2000)]
        [BriviNex.BaseLib.Testing.ValidValue((int) ushort.MaxValue)]
        [BriviNex.BaseLib.Testing.InvalidValue(-1, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(-2000, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue((int) ushort.MaxValue + 1, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(int.MaxValue, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(int.MinValue, typeof(System.ArgumentOutOfRangeException))]
        [System.ComponentModel.Description("The code bits of the status code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public int CodeBits
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Masks the top half and shifts it down: code 0x80340000 gives 0x8034, that is
                // 32820.
                return (int)((SdkStatusCode.Code & 0xFFFF0000) >> 16);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Keeps the low 16 bits and places the value above them: with code 0x0000FFFF and
                // value 0x8034, the result is 0x8034FFFF.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0x0000FFFF) | ((uint)value << 16);
            }
        }

        // Bits 16 to 27, which are the code bits without the top four. It therefore excludes the
        // two Severity bits and bits 28 and 29.
        [System.ComponentModel.DefaultValue(0)] 
        [BriviNex.BaseLib.Testing.ValidValue((short) 0)]
        [BriviNex.BaseLib.Testing.ValidValue((short) 0x00000001)]
        [BriviNex.BaseLib.Testing.ValidValue((short) 0x00000FFF)]
        [BriviNex.BaseLib.Testing.ValidValue((short) 0x000007D0)]
        [BriviNex.BaseLib.Testing.InvalidValue((short) -1, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue((short) -2000, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue((short) (0x0FFF + 1), typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(short.MinValue, typeof(System.ArgumentOutOfRangeException))]
        [System.ComponentModel.Description("The condition code contained in the status code.")] 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public short Condition
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Code 0x80340000 gives 0x0034, because the 0x8 in the top nibble is masked away.
                return (short) ((SdkStatusCode.Code & 0x0FFF0000) >> 16);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Mask 0xF000FFFF keeps bits 28 to 31 and the low half. Value 0x34 written to code
                // 0x80000000 gives 0x80340000.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xF000FFFF) | ((uint)value << 16);
            }
        }

        // Low 16 bits, which contain the InfoType, LimitInfo and Overflow fields, so writing
        // FlagBits replaces all of them at once.
        [System.ComponentModel.DefaultValue(0x0000)] 
        [BriviNex.BaseLib.Testing.ValidValue(0)]
        [BriviNex.BaseLib.Testing.ValidValue(1)]
        [BriviNex.BaseLib.Testing.ValidValue((int)ushort.MaxValue)]
        [BriviNex.BaseLib.Testing.ValidValue(0x000007D0)]
        [BriviNex.BaseLib.Testing.InvalidValue((int)ushort.MaxValue + 1, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(-1, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(-2000, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(int.MaxValue, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(int.MinValue, typeof(System.ArgumentOutOfRangeException))]
        [System.ComponentModel.Description("The flag bits of the status code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public int FlagBits
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Code 0x80340480 gives 0x0480.
                return (int)(_sdkStatusCode.Code & 0x0000FFFF);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Leaves the upper half untouched: value 0x0480 written to code 0x80340000 gives
                // 0x80340480.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xFFFF0000) | ((uint)value);
            }
        }

        // Read-only and derived only from InfoType, so it changes whenever the info-type bits
        // change.
        [System.ComponentModel.Category("Classification")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Indicates that the status code contains info bits are associated with a data value returned from the " + 
            "Server.")]
        public bool HasDataValueInfo
        {
            get
            {
                return InfoType == UAInfoType.DataValue;
            }
        }

        // Two bits, 10 and 11, so the stored number ranges from 0 to 3.
        [System.ComponentModel.DefaultValue(BriviNex.EasyOpc.UA.UAInfoType.NotUsed)]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(BriviNex.EasyOpc.UA.UAInfoType))]
        [System.ComponentModel.Description("The type of information contained in the info bits.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public BriviNex.EasyOpc.UA.UAInfoType InfoType
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // For code 0x00000480, 0x480 & 0xC00 is 0x400, and shifting right by 10 gives 1.
                return (BriviNex.EasyOpc.UA.UAInfoType)((SdkStatusCode.Code & 0x00000C00) >> 10);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Mask 0xFFFFF3FF clears bits 10 and 11 before the shifted enum value is ORed in.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xFFFFF3FF) | ((uint)value << 10);
            }
        }

        // The whole code as a long, from 0 to uint.MaxValue. Values with the top bit set stay
        // positive here, unlike in the int view exposed through _UAStatusCode.
        [BriviNex.BaseLib.Testing.ValidValue(1L)]
        [BriviNex.BaseLib.Testing.ValidValue(2000L)]
        [BriviNex.BaseLib.Testing.ValidValue(0L)]
        [BriviNex.BaseLib.Testing.ValidValue((long) uint.MaxValue)]
        [BriviNex.BaseLib.Testing.InvalidValue(-1L, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(-2000L, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(long.MinValue, typeof(System.ArgumentOutOfRangeException))]
        [BriviNex.BaseLib.Testing.InvalidValue(uint.MaxValue + 1L, typeof(System.ArgumentOutOfRangeException))]
        [System.ComponentModel.DefaultValue(0x00000000)]
        [System.ComponentModel.Description("The numerical (integer) value of the status code.")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public long InternalValue
        {
            get
            {
                // The uint widens to long without a sign change, so 0x80000000 reads as
                // 2147483648.
                return SdkStatusCode.Code;
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Only values a uint can hold satisfy this precondition.
                System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(0 <= value && value <= uint.MaxValue);
            }
        }

        // Two bits, 8 and 9, so the stored number ranges from 0 to 3.
        [System.ComponentModel.Description("The limit bits associated with the data value.")]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(BriviNex.EasyOpc.UA.UALimitInfo))]
        [System.ComponentModel.DefaultValue(BriviNex.EasyOpc.UA.UALimitInfo.None)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public BriviNex.EasyOpc.UA.UALimitInfo LimitInfo
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Code 0x00000300 gives 3, and code 0x00000100 gives 1.
                return (BriviNex.EasyOpc.UA.UALimitInfo)((SdkStatusCode.Code & 0x00000300) >> 8);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Clears bits 8 and 9 with mask 0xFFFFFCFF, then ORs in the value shifted left by
                // 8.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xFFFFFCFF) | ((uint)value << 8);
            }
        }

        // A single flag stored in bit 7 of the code.
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Indicates that not every detected change has been returned since the Server’s queue buffer for the " +
            "MonitoredItem reached its limit and had to purge out data.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_MonitoredItem")]
        [BriviNex.BaseLib.Testing.ValidValue(true)]
        [BriviNex.BaseLib.Testing.ValidValue(false)]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public bool Overflow
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Tests bit 7 only, so code 0x00000480 reads true.
                return (SdkStatusCode.Code & 0x00000080) != 0;
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Clears bit 7 first, then sets it from the bool: true ORs in 0x80, while false
                // leaves the bit cleared.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0xFFFFFF7F) | (uint)((value ? 1 : 0) << 7);
            }
        }

        // The two highest bits, 30 and 31, so its numeric value ranges from 0 to 3.
        [System.ComponentModel.DefaultValue(BriviNex.EasyOpc.UA.UASeverity.GoodOrSuccess)]
        [System.ComponentModel.Description("Indicates whether the StatusCode represents a good, bad or uncertain condition.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_StatusCode")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public BriviNex.EasyOpc.UA.UASeverity Severity
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Mask 0xC0000000 isolates those bits, so code 0x80340000 gives 2.
                return (BriviNex.EasyOpc.UA.UASeverity)((_sdkStatusCode.Code & 0xC0000000) >> 30);
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Mask 0x3FFFFFFF keeps the other 30 bits. Severity value 1 written to code
                // 0x00340000 gives 0x40340000.
                _sdkStatusCode.Code = (_sdkStatusCode.Code & 0x3FFFFFFF) | ((uint)value << 30);
            }
        }

        // Unlike the masked properties, this delegates to the SDK struct's own flag property and
        // reads and writes the stored field directly.
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Indicates that the semantics of the associated data value have changed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.ValidValue(true)]
        [BriviNex.BaseLib.Testing.ValidValue(false)]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public bool SemanticsChanged
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                return _sdkStatusCode.SemanticsChanged;
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                _sdkStatusCode.SemanticsChanged = value;
            }
        }

        // Read-only view that collapses the code into three states. It is excluded from XML
        // serialization.
        [System.ComponentModel.DefaultValue(BriviNex.BaseLib.Data.StatusInfo.Good)]
        [System.ComponentModel.Description("Status information.")]
        [System.Xml.Serialization.XmlIgnore]
        public BriviNex.BaseLib.Data.StatusInfo StatusInfo
        {
            get
            {
                // Bad is checked before Uncertain, and anything that is neither maps to Good.
                if (IsBad)
                    return BriviNex.BaseLib.Data.StatusInfo.Bad;
                if (IsUncertain)
                    return BriviNex.BaseLib.Data.StatusInfo.Uncertain;
                return BriviNex.BaseLib.Data.StatusInfo.Good;
            }
        }

        // Like SemanticsChanged, this delegates to the SDK struct's own flag property on the
        // stored field.
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Indicates that the structure of the associated data value has changed since the last Notification.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.ValidValue(true)]
        [BriviNex.BaseLib.Testing.ValidValue(false)]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public bool StructureChanged
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                return _sdkStatusCode.StructureChanged;
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                _sdkStatusCode.StructureChanged = value;
            }
        }
        #endregion
        #region Overridden methods
        // Any object that is not a UAStatusCode, including null, is unequal. Otherwise the private
        // overload compares InternalValue, so two instances with the same 32 bits are equal.
        public override bool Equals(object obj)
        {
            var other = obj as BriviNex.EasyOpc.UA.UAStatusCode;
            // This == is the overloaded operator. It settles comparisons with null using
            // ReferenceEquals, so it does not call back into Equals.
            if (other == null)
                return false;
            return Equals(other);
        }

        [System.Security.SecuritySafeCritical]
        public override int GetHashCode()
        {
            // The hash comes from the stored struct, which carries the same bits that Equals
            // compares.
            return SdkStatusCode.GetHashCode();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Security.SecurityCritical]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void GetObjectData([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Stores only the raw uint under the name SdkStatusCode.Code. Every property of this
            // class is a view of these bits or of the SDK struct's flags.
            info.AddValue("SdkStatusCode.Code", _sdkStatusCode.Code);
        }

        public long ToInt64()
        {
            // Same result as InternalValue, always within 0 to uint.MaxValue.
            return InternalValue;
        }

        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId="BriviNex.EasyOpc.UA.UAStatusCode.ToString(System.String)")]
        public override string ToString()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            // Passes a null format on, and the formatter decides what a null format produces.
            return ToString(null);
        }

        [JetBrains.Annotations.NotNull]
        public string ToString([JetBrains.Annotations.CanBeNull] string format)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            // Passes a null provider through to the formatter.
            return ToString(format, null);
        }
        #endregion
        #region IFormattable Members
        public string ToString([JetBrains.Annotations.CanBeNull] string format, [JetBrains.Annotations.CanBeNull] System.IFormatProvider formatProvider)
        {
            // Every ToString overload and DisplayString ends here, handing this instance to the
            // shared static formatter.
            return BriviNex.EasyOpc.UA.UAStatusCode.Formatter.Format(format, this, formatProvider);
        }
        #endregion
        #region _UAStatusCode Members
        // Gives COM clients the same text as the parameterless ToString().
        string _UAStatusCode.DisplayString
        {
            get
            {
                return ToString();
            }
        }

        // 32-bit signed view of the code for COM clients, implemented explicitly so it does not
        // clash with the public long property.
        [BriviNex.BaseLib.Testing.ValidValue(0L)]
        [BriviNex.BaseLib.Testing.ValidValue(1L)]
        [BriviNex.BaseLib.Testing.ValidValue(2000L)]
        [BriviNex.BaseLib.Testing.ValidValue((long) uint.MaxValue)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("The numerical (integer) value of the status code.")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        int _UAStatusCode.InternalValue
        {
            [System.Security.SecuritySafeCritical]
            get
            {
                // Reinterprets the uint as signed in an unchecked context: code 0x80340000, which
                // is 2150891520, reads as -2144075776.
                return (int)SdkStatusCode.Code;
            }
            [System.Security.SecuritySafeCritical]
            set
            {
                // Casting back restores the same bits, so -2144075776 stores 0x80340000 again. The
                // whole struct is replaced through the private setter.
                SdkStatusCode = (uint)value;
            }
        }
        #endregion
        // Internal access to the stored SDK struct. The getter returns a copy, and only this class
        // can replace the stored value.
        internal Opc.Ua.StatusCode SdkStatusCode
        {
            get
            {
                return _sdkStatusCode;
            }
            private set
            {
                _sdkStatusCode = value;
            }
        }

        #region Private Methods
        // Compares the full numeric values, so every bit counts, including the info and flag bits.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool Equals([JetBrains.Annotations.NotNull] BriviNex.EasyOpc.UA.UAStatusCode other)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, nameof(other));
            return this.InternalValue == other.InternalValue;
        }
        #endregion

        #region _UAStatusCode Methods

        // Explicit interface member for COM. The unqualified GetType() inside binds to
        // Object.GetType rather than back to this member, and it returns the runtime type.
        System.Type _UAStatusCode.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
