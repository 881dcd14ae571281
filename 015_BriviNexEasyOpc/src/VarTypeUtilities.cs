using JetBrains.Annotations;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Contains utility methods for <see cref="VarType"/>.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
    public static class VarTypeUtilities
    {
        /// <summary>
        /// Array flag that is OR-ed onto the element's variant type; it must stay outside the bits
        /// used by the scalar types.
        /// </summary>
        private const short VTArrayFlag = 0x2000;

        /// <summary>
        /// Returns the corresponding <see cref="VarType"/> value given a data type (.NET)
        /// </summary>
        /// <param name="type">The data type (.NET).</param>
        /// <returns>
        /// The corresponding <see cref="VarType"/> value.
        /// If there is no matching value, returns <see cref="VarType.Empty"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// An OPC server typically advertises in a static type description
        /// the VarType of allowed values for a particular item.
        /// </para>
        /// </remarks>
        /// <example>
        /// <para>
        /// If the static type description says that that a particular item can have values of one of the following types:
        /// </para>
        /// <list type="bullet">
        /// <item> <see cref="VarType.I2"/></item>
        /// <item> <see cref="VarType.I4"/></item>
        /// <item> <see cref="VarType.UI1 "/></item>
        /// </list>
        /// Then using the respective values of <see cref="System.Int16"/>, <see cref="System.Int32"/> and <see cref="System.Byte"/>
        /// as the argument to <see cref="FromType"/> would yield <see cref="VarType.I2"/>, <see cref="VarType.I4"/> and <see cref="VarType.UI1"/> respectively.
        /// Result of type <see cref="VarType.Empty"/> indicates that the respective type is outside the advertised set of VarTypes.
        /// </example>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static VarType FromType([NotNull] System.Type type)
        {
            if (type == null)
                throw new System.ArgumentNullException(nameof(type));

            if (type.IsArray)
            {
                VarType elementVarType = VarType.Empty;
                System.Type elementType = type.GetElementType();
                // Jagged arrays are not mapped: an element that is itself an array stays Empty, so
                // int[][] gives Empty | 0x2000 and recursion stops after one level.
                if (elementType != null && !elementType.IsArray)
                    elementVarType = FromType(elementType);
                // The element type is OR-ed with the array flag, so an unsupported or nested-array
                // element still yields a result carrying the flag, never plain Empty; e.g. int[]
                // gives I4 | 0x2000.
                return (VarType)((short)elementVarType | VTArrayFlag);
            }
            // Types are compared for exact identity, so enums, nullable types and subclasses of
            // these types fall through to Empty.
            if (type == typeof(System.Boolean))
                return VarType.Boolean;
            if (type == typeof(System.Byte))
                return VarType.UI1;
            // Char maps to I1, not to an unsigned or string type, so a char value is checked
            // against the one-byte signed type.
            if (type == typeof(System.Char))
                return VarType.I1;
            if (type == typeof(System.DateTime))
                return VarType.Date;
            if (type == typeof(System.Decimal))
                return VarType.Decimal;
            if (type == typeof(System.Double))
                return VarType.R8;
            if (type == typeof(System.Int16))
                return VarType.I2;
            if (type == typeof(System.Int32))
                return VarType.I4;
            if (type == typeof(System.Int64))
                return VarType.I8;
            if (type == typeof(System.IntPtr))
                return VarType.IntPtr;
            if (type == typeof(System.Single))
                return VarType.R4;
            if (type == typeof(System.String))
                return VarType.String;

            // Any type not listed above, including UInt16, UInt32, UInt64, SByte and Object, gives
            // Empty.
            return VarType.Empty;
        }
    }
}
