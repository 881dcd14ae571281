/*
 * Extension methods on IEasyDAClient, grouped by value type, that each take an item address and a
 * value and pass their reference arguments one at a time to ContractUtils.RequiresNotNull,
 * together with the parameter's name as a string. Most types have two overloads. One addresses the
 * item through a ServerDescriptor plus a DANodeDescriptor, and the other through the strings
 * machineName, serverClass and itemId. The checks run in parameter order: the client first, then
 * the address parts, then the value when it is an array. The methods share no state and need no
 * particular call order.
 */
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    public static partial class EasyDAClientExtension
    {

        /// <summary>
        /// Descriptor form for char arrays. The `this` modifier lets callers write
        /// client.WriteItemValueArrayOfChar(server, node, chars). JetBrains [NotNull] only informs
        /// static analysis and adds no runtime check, so the RequiresNotNull calls below are the
        /// only null tests at run time.
        /// </summary>
        public static void WriteItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] char[] value)
            {
            // The client is checked before anything else, so a call on a null client reports
            // "easyDAClient" even when other arguments are null too.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The name strings are plain literals, not nameof, so renaming a parameter will not
            // update them; keep each literal equal to its parameter name by hand.
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form. The three strings replace the descriptor pair, so each one is
        /// checked separately below.
        /// </summary>
        public static void WriteItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, [NotNull] char[] value)
            {
            // Same ordering rule as the descriptor form: client first, then machineName,
            // serverClass and itemId in declaration order, then the array.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Only the array reference is passed for checking. The body has no length test, so an
            // empty char[] reaches the end of the method the same way a filled one does.
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for decimal arrays. Each decimal is a 128-bit base-10 value, so an
        /// element such as 0.1m keeps its decimal digits exactly. A double[] would hold the nearest
        /// binary fraction instead.
        /// </summary>
        public static void WriteItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] decimal[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for decimal arrays. It checks the same arguments, in the same order,
        /// as the other string-address overloads.
        /// </summary>
        public static void WriteItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] decimal[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for double arrays, with elements in 64-bit IEEE 754 format. NaN and
        /// infinity are ordinary elements here, because nothing beyond the null check on the array
        /// is applied.
        /// </summary>
        public static void WriteItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] double[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for double arrays. Only the array reference is checked, never its
        /// elements.
        /// </summary>
        public static void WriteItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] double[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for short (Int16) arrays. Elements range from -32768 to 32767, and an
        /// int such as 40000 needs an explicit cast to fit, which wraps it to -25536.
        /// </summary>
        public static void WriteItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] short[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for Int16 arrays. The checks are the same four address and client
        /// checks, followed by the array check.
        /// </summary>
        public static void WriteItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] short[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for int (Int32) arrays. Elements range from -2147483648 to 2147483647.
        /// </summary>
        public static void WriteItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] int[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for Int32 arrays.
        /// </summary>
        public static void WriteItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] int[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for long (Int64) arrays, whose elements are 64-bit signed values.
        /// </summary>
        public static void WriteItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] long[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for Int64 arrays.
        /// </summary>
        public static void WriteItemValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] long[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for float (Single) arrays. A float keeps about 7 significant decimal
        /// digits, so 16777217 stored in one becomes 16777216.
        /// </summary>
        public static void WriteItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] float[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for Single arrays.
        /// </summary>
        public static void WriteItemValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] float[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for IntPtr arrays. Each element's width follows the process: 4 bytes in
        /// a 32-bit process and 8 in a 64-bit one, so the same numeric contents can occupy
        /// different sizes.
        /// </summary>
        public static void WriteItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] System.IntPtr[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for IntPtr arrays. As in every array overload, only the array
        /// reference is checked.
        /// </summary>
        public static void WriteItemValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] System.IntPtr[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for string arrays. Here two levels could be null: the array and each
        /// element inside it.
        /// </summary>
        public static void WriteItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] string[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Only the array reference is tested. Elements that are null or empty strings pass
            // through this body, because no loop over the contents exists.
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// String-address form for string arrays. Note that itemId, machineName and serverClass are
        /// checked for null only, and an empty string is not tested for in this body.
        /// </summary>
        public static void WriteItemValueArrayOfString([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] string[] value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            ContractUtils.RequiresNotNull(value, "value");
            }


        /// <summary>
        /// Descriptor form for a single bool. Because bool is a value type it can never be null, so
        /// only the client and the two descriptors are checked.
        /// </summary>
        public static void WriteItemValueBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            bool value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            // This is the last check, because the value parameter has nothing to check. The same
            // applies to every scalar overload below.
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single bool. It checks the client and the three address
        /// strings.
        /// </summary>
        public static void WriteItemValueBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            bool value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single byte, whose range is 0 to 255. An int such as 300 needs a
        /// cast, which wraps it to 44.
        /// </summary>
        public static void WriteItemValueByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            byte value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single byte. The value has no check because it is a value
        /// type.
        /// </summary>
        public static void WriteItemValueByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            byte value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single char, which is one UTF-16 code unit. 'A' is 65, and a
        /// character outside the Basic Multilingual Plane cannot fit in one char.
        /// </summary>
        public static void WriteItemValueChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            char value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single char. Compare it with the string-array overloads: a
        /// char has no null state, so it is not checked.
        /// </summary>
        public static void WriteItemValueChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            char value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single decimal, which is exact in base 10. Values such as 0.1m +
        /// 0.2m equal 0.3m exactly.
        /// </summary>
        public static void WriteItemValueDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            decimal value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single decimal.
        /// </summary>
        public static void WriteItemValueDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            decimal value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single double. NaN, infinities and negative zero are all valid
        /// arguments, since the value is not examined.
        /// </summary>
        public static void WriteItemValueDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            double value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single double.
        /// </summary>
        public static void WriteItemValueDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            double value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single short, ranging from -32768 to 32767.
        /// </summary>
        public static void WriteItemValueInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            short value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single short.
        /// </summary>
        public static void WriteItemValueInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            short value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single int. A literal such as 42 binds here rather than to the
        /// long overload, because int is an exact match.
        /// </summary>
        public static void WriteItemValueInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            int value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }


        /// <summary>
        /// String-address form for a single int. It checks the same client and address strings as
        /// the other string-address overloads.
        /// </summary>
        public static void WriteItemValueInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            int value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            }


        /// <summary>
        /// Descriptor form for a single long. A value such as 5000000000 has type long and so
        /// resolves to this overload rather than the int one.
        /// </summary>
        public static void WriteItemValueInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            long value)
            {
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            // This is the final check for this method. The long value itself is a value type and
            // is not checked.
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            }

        }
}
