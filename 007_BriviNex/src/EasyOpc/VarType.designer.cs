using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Represents a variant type, such as a VARIANT data type or an integer number.
    /// </summary>
    [Serializable]
    [Designable]
    [TypeConverter(typeof(VarTypeConverter))]
    // For Visual Studio .NET:
    [Editor("BriviNex.EasyOpc.Design.VarTypeEditor, BriviNex.EasyOpcClassicForms, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public sealed class VarType : INotifyPropertyChanged, ISerializable
    {
        /// <summary>Represents the string used to default properties of this type. This is a constant field.</summary>
        public const string DefaultAsString = "Empty";
        
        /// <summary>Represents the value used to default properties of this type. This is a constant field.</summary>
        public const short DefaultInternalValue = Empty;

        #region Constants

        /// <summary>
        /// Indicates that variant type is empty (VT_EMPTY). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_EMPTY</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Empty = 0;

        /// <summary>
        /// Indicates that variant type is null (VT_NULL). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_NULL</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Null = 1;

        /// <summary>
        /// Indicates that variant type is 16-bit signed integer (VT_I2). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_I2</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short I2 = 2;

        /// <summary>
        /// Indicates that variant type is 32-bit signed integer (VT_I4). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_I4</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short I4 = 3;

        /// <summary>
        /// Indicates that variant type is 32-bit floating point number (VT_R4). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_R4</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short R4 = 4;

        /// <summary>
        /// Indicates that variant type is 64-bit floating point number (VT_R8). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_R8</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short R8 = 5;

        /// <summary>
        /// Indicates that variant type is currency (VT_CY). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_CY</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1706:ShortAcronymsShouldBeUppercase")]
        public const short Cy = 6;

        /// <summary>
        /// Indicates that variant type is date (VT_DATE). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_DATE</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Date = 7;

        /// <summary>
        /// Indicates that variant type is string (VT_BSTR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BSTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public const short BStr = 8;

        /// <summary>
        /// Indicates that variant type is OLE automation object (VT_DISPATCH). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_DISPATCH</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Dispatch = 9;

        /// <summary>
        /// Indicates that variant type is error value (VT_ERROR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_ERROR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Error = 10;

        /// <summary>
        /// Indicates that variant type is Boolean value (VT_BOOL). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BOOL</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Bool = 11;

        /// <summary>
        /// Indicates that variant type is VARIANT structure (VT_VARIANT). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_VARIANT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Variant = 12;

        /// <summary>
        /// Indicates that variant type is IUnknown object (VT_UNKNOWN). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UNKNOWN</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Unknown = 13;

        /// <summary>
        /// Indicates that variant type is VT_DECIMAL (VT_DECIMAL). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_DECIMAL</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Decimal = 14;

        /// <summary>
        /// Indicates that variant type is 8-bit signed integer (VT_I1). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_I1</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short I1 = 16;

        /// <summary>
        /// Indicates that variant type is 8-bit unsigned integer (VT_UI1). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UI1</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UI1 = 17;

        /// <summary>
        /// Indicates that variant type is 16-bit unsigned integer (VT_UI2). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UI2</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UI2 = 18;

        /// <summary>
        /// Indicates that variant type is 32-bit unsigned integer (VT_UI4). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UI4</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UI4 = 19;

        /// <summary>
        /// Indicates that variant type is 64-bit signed integer (VT_I8). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_I8</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short I8 = 20;

        /// <summary>
        /// Indicates that variant type is 64-bit unsigned integer (VT_UI8). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UI8</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UI8 = 21;

        /// <summary>
        /// Indicates that variant type is C-style signed integer (VT_INT). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_INT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public const short Int = 22;

        /// <summary>
        /// Indicates that variant type is C-style unsigned integer (VT_UINT). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UINT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public const short UInt = 23;

        /// <summary>
        /// Indicates that variant type is C-style void. This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_VOID</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Void = 24;

        /// <summary>
        /// Indicates that variant type is HRESULT value. This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_HRESULT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short HResult = 25;

        /// <summary>
        /// Indicates that variant type is C-style pointer. This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_PTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Ptr = 26;

        /// <summary>
        /// Indicates that variant type is SAFEARRAY pointer. This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_SAFEARRAY</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short SafeArray = 27;

        /// <summary>
        /// Indicates that variant type is C array. This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_CARRAY</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short CArray = 28;

        /// <summary>
        /// Indicates that variant type is user-defined type (non-standard). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_USERDEFINED</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UserDefined = 29;

        /// <summary>
        /// Indicates that variant type is null-terminated ANSI (8-bit) string (VT_LPSTR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_LPSTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public const short LPStr = 30;

        /// <summary>
        /// Indicates that variant type is null-terminated Unicode (16-bit) string (VT_LPWSTR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_LPWSTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        public const short LPWStr = 31;

        /// <summary>
        /// Indicates that variant type is user-defined type of COM structures (VT_RECORD). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_RECORD</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Record = 36;

        /// <summary>
        /// Indicates that variant type is INT_PTR (VT_INT_PTR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_INT_PTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short IntPtr = 37;

        /// <summary>
        /// Indicates that variant type is unsigned INT_PTR (VT_UINT_PTR). This is a constant field.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_UINT_PTR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short UIntPtr = 38;

        /// <summary>
        /// Indicates that variant type is FILETIME.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_FILETIME</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short FileTime = 64;

        /// <summary>
        /// Indicates that variant type is length prefixed binary data.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BLOB</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Blob = 65;

        /// <summary>
        /// Indicates that variant type is 8-bit unsigned integer length prefixed stream.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_STREAM</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Stream = 66;

        /// <summary>
        /// Indicates that variant type is length prefixed stream of 8-bit unsigned integers
        /// preceded by class identifier.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_STORAGE</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Storage = 67;

        /// <summary>
        /// Indicates that variant type is serialized form of an OLE object.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_STREAMED_OBJECT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short StreamedObject = 68;

        /// <summary>
        /// Indicates that variant type is a storage object containing an OLE object.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_STORED_OBJECT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short StoredObject = 69;

        /// <summary>
        /// Indicates that variant type is length prefixed binary data representing the object class id.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BLOB_OBJECT</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short BlobObject = 70;

        /// <summary>
        /// Indicates that variant type is clipboard format. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_CF</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1706:ShortAcronymsShouldBeUppercase")]
        public const short Cf = 71;

        /// <summary>
        /// Indicates that variant type is class identifier (CLSID). 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_CLSID</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Clsid = 72;

        /// <summary>
        /// Indicates that variant type is simple stream containing a string serialization
        /// of an object. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_VERSIONED_STREAM</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short VersionedStream = 73;

        /// <summary>
        /// Indicates that variant type is not valid. Only lower 12 bits are taken into account.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BSTR_BLOB</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public const short BStrBlob = 0x0FFF;

        /// <summary>
        /// Indicates that variant type is a vector. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_VECTOR</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Vector = 0x1000;

        /// <summary>
        /// Indicates that variant type is an array. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_ARRAY</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Array = 0x2000;

        /// <summary>
        /// Indicates that variant type is a by-reference type. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_BYREF</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short ByRef = 0x4000;

        /// <summary>
        /// Indicates that variant type is reserved. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_RESERVED</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Reserved = unchecked((short) 0x8000);

        /// <summary>
        /// Indicates that variant type is illegal. 
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_ILLEGAL</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short Illegal = -1;

        /// <summary>
        /// Indicates that variant type is illegal due to having erroneous masked values. Lower 12 bits are valid, though.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_ILLEGALMASKED</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short IllegalMasked = (short) (Illegal & TypeMask);

        /// <summary>
        /// Types (with modifier flags stripped). See Table 3, MSDN.
        /// </summary>
        /// <remarks>
        /// This member corresponds to the <strong>VT_TYPEMASK</strong> enumeration value and can be used in validation
        /// contracts.
        /// </remarks>
        public const short TypeMask = 0x0FFF;

        #endregion

        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        private short _internalValue;

        /// <summary>
        /// Initializes a new instance of the <strong>VarType</strong> class
        /// and assigns default values to all its public properties.
        /// </summary>
        public VarType()
        {
            _internalValue = DefaultInternalValue;
        }

        /// <summary>
        /// Initializes a new instance of the <strong>VarType</strong> class.
        /// </summary>
        /// <param name="varType">Another <strong>VarType</strong> object to copy properties from.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public VarType([NotNull] VarType varType)
        {
            Contract.Requires<ArgumentNullException>(varType != null);

            _internalValue = (short) varType;
        }

        /// <summary>
        /// Initializes a new instance of the <strong>VarType</strong> class.
        /// </summary>
        /// <param name="value">Value assigned to the <strong>InternalValue</strong> property.</param>
        /// <remarks>
        ///   <para>
        ///   This constructor can also be used to implicitly convert between the <strong>VarType</strong> class and
        ///   the 16-bit signed integer type.
        ///   </para>
        /// </remarks>
        public VarType(short value)
        {
            _internalValue = value;
        }

        private VarType([NotNull] SerializationInfo info, StreamingContext context)
        {
            InternalValue = info.GetInt16("InternalValue");
        }

        #region Operator overloads and member methods

        /// <summary>
        /// Equality operator. Compare this object with another for equality.
        /// </summary>
        /// <param name="left">Left operand of the operator.</param>
        /// <param name="right">Right operand of the operator.</param>
        /// <returns>
        /// true if <b>left</b> equals <b>right</b>, false otherwise.
        /// </returns>
        public static bool operator ==([CanBeNull] VarType left, [CanBeNull] VarType right)
        {
            // Handle easy cases
            if (ReferenceEquals(left, right)) // The same (may be both null)
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // Call the virtual member function
            return left.Equals(right);
        }

        ///<summary>
        /// Inequality operator. Compare this object with another for inequality.
        ///</summary>
        /// <param name="left">Left operand of the operator.</param>
        /// <param name="right">Right operand of the operator.</param>
        ///<returns>
        /// true if this object does not equal <b>other</b>, false otherwise.
        /// </returns>
        public static bool operator !=([CanBeNull] VarType left, [CanBeNull] VarType right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Implicit conversion from the <strong>VarType</strong> class to the 16-bit signed integer type.
        /// </summary>
        /// <param name="varType">The source <strong>VarType</strong> object to convert to the 16-bit signed integer type.</param>
        /// <returns>
        /// 16-bit signed integer value with the same value as the <paramref name="varType"/> parameter.
        /// This value corresponds to the <strong>InternalValue</strong> property of the <strong>VarType</strong> class.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "var")]
        public static implicit operator short([CanBeNull] VarType varType)
        {
            return ToInt16(varType);
        }

        /// <summary>
        /// Explicit conversion from the 16-bit signed integer type to the <strong>VarType</strong> class.
        /// </summary>
        /// <param name="value">The source 16-bit signed integer value to convert to the <strong>VarType</strong> class.</param>
        /// <returns>
        /// A new <strong>VarType</strong> object which has the <strong>InternalValue</strong> property set to the same value
        /// as the <paramref name="value"/> parameter.
        /// </returns>
        [NotNull]
        public static implicit operator VarType(short value)
        {
            return new VarType(value);
        }

        /// <summary>
        /// Converts an object to the 16-bit signed integer type.
        /// </summary>
        /// <param name="value">The source value to convert to the 16-bit signed integer type.</param>
        /// <returns>
        /// 16-bit signed integer value with the same value as the <paramref name="value"/> parameter.
        /// </returns>
        [NotNull]
        public static VarType FromInt16(short value)
        {
            return (VarType) value;
        }

        /// <summary>
        /// Converts an object of the <strong>VarType</strong> class to the 16-bit signed integer type.
        /// </summary>
        /// <param name="varType">Object of the <strong>VarType</strong> class.</param>
        /// <returns>
        /// 16-bit signed integer value corresponding to the <paramref name="varType"/> parameter.
        /// This value corresponds to the <strong>InternalValue</strong> property of the <strong>VarType</strong> class.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "var")]
        public static short ToInt16([CanBeNull] VarType varType)
        {
            return varType != null ? varType._internalValue : DefaultInternalValue;
        }

        /// <summary>
        /// Converts an integer to a friendly string representation of the variant (VARIANT) type.
        /// </summary>
        /// <param name="type">An integer value representing the variant (VARIANT) type.</param>
        /// <returns>
        /// A string representation of the variant (VARIANT) type.
        /// </returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmantainableCode")]
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static string TypeToString(short type)
        {
            switch (type)
            {
                case Empty:
                    return DefaultAsString;
                case Null:
                    return "Null";
                case I2:
                    return "I2";
                case I4:
                    return "I4";
                case R4:
                    return "R4";
                case R8:
                    return "R8";
                case Cy:
                    return "Cy";
                case Date:
                    return "Date";
                case BStr:
                    return "BStr";
                case Dispatch:
                    return "Dispatch";
                case Error:
                    return "Error";
                case Bool:
                    return "Bool";
                case Variant:
                    return "Variant";
                case Unknown:
                    return "Unknown";
                case Decimal:
                    return "Decimal";
                case I1:
                    return "I1";
                case UI1:
                    return "UI1";
                case UI2:
                    return "UI2";
                case UI4:
                    return "UI4";
                case I8:
                    return "I8";
                case UI8:
                    return "UI8";
                case Int:
                    return "Int";
                case UInt:
                    return "UInt";
                case Void:
                    return "Void";
                case HResult:
                    return "HResult";
                case Ptr:
                    return "Ptr";
                case SafeArray:
                    return "SafeArray";
                case CArray:
                    return "CArray";
                case UserDefined:
                    return "UserDefined";
                case LPStr:
                    return "LPStr";
                case LPWStr:
                    return "LPWStr";
                case Record:
                    return "Record";
                case IntPtr:
                    return "IntPtr";
                case UIntPtr:
                    return "UIntPtr";
                case FileTime:
                    return "FileTime";
                case Blob:
                    return "Blob";
                case Stream:
                    return "Stream";
                case Storage:
                    return "Storage";
                case StreamedObject:
                    return "StreamedObject";
                case StoredObject:
                    return "StoredObject";
                case BlobObject:
                    return "BlobObject";
                case Cf:
                    return "Cf";
                case Clsid:
                    return "Clsid";
                case VersionedStream:
                    return "VersionedStream";
                case BStrBlob:
                    return "BStrBlob";
                default:
                    return type.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Implementation of <see cref="ISerializable"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);

            info.AddValue("InternalValue", InternalValue);
        }

        #endregion // Operator overloads and member methods

        #region Properties

        /// <summary>
        /// Numerical (integer) value of the data type.
        /// </summary>
        [DefaultValue(DefaultInternalValue)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The numerical (integer) value of the data type.")]
        public short InternalValue
        {
            get { return _internalValue; }
            set
            {
                if (value == _internalValue)
                    return;
                _internalValue = value;
                var eventHandler = _propertyChanged;
                if (eventHandler != null)
                    eventHandler(this, new PropertyChangedEventArgs("InternalValue"));
            }
        }

        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler modified;
                do
                {
                    original = _propertyChanged;
                    modified = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                }
                while (Interlocked.CompareExchange(ref _propertyChanged, modified, original) != original);
            }
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler modified;
                do
                {
                    original = _propertyChanged;
                    modified = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                }
                while (Interlocked.CompareExchange(ref _propertyChanged, modified, original) != original);
            }
        }

        #endregion // Properties

        #region Overridden methods

        public override bool Equals([CanBeNull] object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            var varType = (VarType) obj;
            return (varType._internalValue == _internalValue);
        }

        public override int GetHashCode()
        {
            return _internalValue.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            const short vtIllegal = Illegal;
            const short vtTypeMask = TypeMask;
            const short vtReserved = Reserved;
            const short vtByref = ByRef;
            const short vtArray = Array;
            const short vtVector = Vector;

            if (_internalValue == vtIllegal)
                return "Illegal";

            var type = (short) (_internalValue & vtTypeMask);
            string text = TypeToString(type);

            if ((_internalValue & vtReserved) != Empty)
                text = "Reserved | " + text;
            if ((_internalValue & vtByref) != Empty)
                text = "ByRef | " + text;
            if ((_internalValue & vtArray) != Empty)
                text = "Array | " + text;
            if ((_internalValue & vtVector) != Empty)
                text = "Vector | " + text;
            return text;
        }

        #endregion // Overridden methods
    }
}
