/*
 * Adds typed write helpers to IEasyDAClient as static extension methods, covering arrays of
 * decimal, double, short, int, long, float, IntPtr and string, and single bool, byte, char,
 * decimal, double and short values. Most types come as a pair of overloads. The overload taking
 * machine name, server class and item id null-checks its strings, wraps the first two in a new
 * ServerDescriptor and calls the same-named overload that takes a ServerDescriptor. The descriptor
 * overload checks its references again and forwards to the generic WriteItemValue with the node
 * descriptor and the value. No state is kept between calls, and every call builds its own
 * descriptor.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;

// ReSharper disable UnassignedGetOnlyAutoProperty
// ReSharper disable CheckNamespace

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    #region Class EasyDAClientExtension

    public static partial class EasyDAClientExtension
    {
        #region Public Methods

        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfDecimal(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] decimal[] value)
        {
            // Each reference argument is checked before anything is built, so a null never reaches
            // the ServerDescriptor constructor or the write; when the Code Contracts rewriter is
            // applied, a failed Requires<ArgumentNullException> throws ArgumentNullException.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            // Only null is rejected here: an empty decimal array passes the check and is handed on
            // unchanged, and no element is inspected.
            Contract.Requires<ArgumentNullException>(value != null);

            // A fresh ServerDescriptor is built on every call from machineName and serverClass and
            // is not cached, so repeated writes to the same server create a new descriptor each
            // time.
            WriteItemValueArrayOfDecimal(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfDouble(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] double[] value)
        {
            // The descriptor overload checks the client, both descriptors and the array again,
            // because callers may invoke it directly without going through the string overload.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            // The array contents are not validated, so NaN or infinite doubles go through exactly
            // as given.
            Contract.Requires<ArgumentNullException>(value != null);

            // The whole double array goes to WriteItemValue as one argument; nothing here splits
            // it into writes for each element.
            WriteItemValue(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfDouble(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] double[] value)
        {
            // Same checks as the descriptor overload, with machineName, serverClass and itemId
            // standing in for the two descriptors.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // The ServerDescriptor built here carries only machineName and serverClass; itemId
            // goes through separately with value to the WriteItemValueArrayOfDouble overload that
            // takes a ServerDescriptor.
            WriteItemValueArrayOfDouble(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt16(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] short[] value)
        {
            // Null checks on the client, both descriptors and the short array; an empty array is
            // accepted.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Passes the short array as a single argument, with the generic type inferred from the
            // array type.
            WriteItemValue(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt16(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] short[] value)
        {
            // A null itemId is caught here, before the ServerDescriptor is created.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // The only work besides the checks is building the descriptor from machineName and
            // serverClass; the short array itself is handed on untouched.
            WriteItemValueArrayOfInt16(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt32(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] int[] value)
        {
            // Same pattern as the other descriptor overloads: reject null references, then
            // forward.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Forwards the int array unchanged; its length and values are not checked, so any
            // count, including zero, goes through.
            WriteItemValue(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt32(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] int[] value)
        {
            // An empty machineName or serverClass is not null and therefore passes; only null is
            // rejected.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Builds the ServerDescriptor and calls the ServerDescriptor-taking
            // WriteItemValueArrayOfInt32 with itemId and the array.
            WriteItemValueArrayOfInt32(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt64(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] long[] value)
        {
            // Null checks for the long-array write, made before any call leaves this method.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // The long array is forwarded as is, with no narrowing or range check on its elements.
            WriteItemValue(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfInt64(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] long[] value)
        {
            // The same four string and client checks as every string overload, plus the array
            // check because long[] is a reference type.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Delegates to the ServerDescriptor-taking WriteItemValueArrayOfInt64, so that
            // overload repeats the client and array checks on the same arguments.
            WriteItemValueArrayOfInt64(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfSingle(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] float[] value)
        {
            // Null checks for the float-array write; NaN and infinite elements are not rejected.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // The explicit type argument float[] fixes T, so only a generic WriteItemValue with
            // one type parameter can bind here, and the array is passed as that type.
            WriteItemValue<float[]>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfSingle(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] float[] value)
        {
            // Rejects a null client, strings or array before the descriptor is built.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Wraps machineName and serverClass into a new ServerDescriptor and calls the
            // ServerDescriptor-taking WriteItemValueArrayOfSingle with itemId and the float array.
            WriteItemValueArrayOfSingle(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>Writes a value to a specified OPC item.</summary>

        public static void WriteItemValueArrayOfIntPtr(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] IntPtr[] value)
        {
            // Null checks for the IntPtr-array write; the elements themselves, including
            // IntPtr.Zero, pass without inspection.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // IntPtr is the size of a native pointer, 4 bytes in a 32-bit process and 8 in a
            // 64-bit one, so the values forwarded here are sized by the running process; the
            // explicit type argument pins T to IntPtr[].
            WriteItemValue<IntPtr[]>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>Writes a value to a specified OPC item.</summary>

        public static void WriteItemValueArrayOfIntPtr(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] IntPtr[] value)
        {
            // Same string and array checks as the other string overloads, before the descriptor is
            // created.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Builds the ServerDescriptor and calls the ServerDescriptor-taking
            // WriteItemValueArrayOfIntPtr with itemId and the array.
            WriteItemValueArrayOfIntPtr(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfString(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] string[] value)
        {
            // Only the string array reference is checked: null or empty strings inside it are
            // passed on unchanged.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Forwards the string array as a single argument; element nulls reach WriteItemValue
            // as they are.
            WriteItemValue(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueArrayOfString(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            [NotNull] string[] value)
        {
            // Null checks first, so a null array fails here rather than after the ServerDescriptor
            // has been created.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // Calls the ServerDescriptor-taking WriteItemValueArrayOfString with the new
            // descriptor, itemId and the array.
            WriteItemValueArrayOfString(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueBoolean(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            bool value)
        {
            // No check on value: bool is a value type and cannot be null, so only the client and
            // the two descriptors are checked.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The explicit type argument keeps value typed as bool for the generic call.
            WriteItemValue<bool>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueBoolean(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            bool value)
        {
            // Scalar string overloads check four arguments instead of five, since the value cannot
            // be null.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Builds the descriptor and calls the ServerDescriptor-taking WriteItemValueBoolean
            // with itemId and the bool.
            WriteItemValueBoolean(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueByte(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            byte value)
        {
            // Any byte from 0 to 255 is accepted; only the references are checked.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The explicit byte type argument keeps the value typed as byte rather than letting it
            // widen to int on the way through.
            WriteItemValue<byte>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueByte(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            byte value)
        {
            // Null checks on the client and the three strings; the byte value needs none.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Same forwarding path as the other string overloads, ending in the
            // ServerDescriptor-taking WriteItemValueByte.
            WriteItemValueByte(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueChar(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            char value)
        {
            // A char can hold any UTF-16 code unit, including '\0' or a lone surrogate, and none
            // is filtered here.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The explicit char type argument keeps the value typed as a char instead of letting
            // it be treated as its numeric code.
            WriteItemValue<char>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueChar(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            char value)
        {
            // Checks the client, machineName, serverClass and itemId; the char value cannot be
            // null.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Creates the descriptor and calls the ServerDescriptor-taking WriteItemValueChar with
            // itemId and the char.
            WriteItemValueChar(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueDecimal(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            decimal value)
        {
            // Only references are checked; a decimal has no null, so zero or negative values pass.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The decimal keeps its full precision on the way to WriteItemValue; nothing here
            // rounds it or converts it to double.
            WriteItemValue<decimal>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueDecimal(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            decimal value)
        {
            // The four null checks shared by every scalar string overload.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Builds the ServerDescriptor and calls the ServerDescriptor-taking
            // WriteItemValueDecimal.
            WriteItemValueDecimal(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueDouble(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            double value)
        {
            // Checks only the client and descriptors; NaN and infinities in value are passed
            // through.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The explicit double type argument keeps the call on the generic WriteItemValue with
            // T fixed to double.
            WriteItemValue<double>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueDouble(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            double value)
        {
            // Rejects null client and strings before the descriptor is built.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Calls the ServerDescriptor-taking WriteItemValueDouble with the new descriptor,
            // itemId and the double.
            WriteItemValueDouble(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueInt16(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            short value)
        {
            // Any short from -32768 to 32767 is accepted; only references are checked.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);

            // The explicit short type argument keeps a 16-bit value from being widened to int by
            // inference from a literal or expression of type int.
            WriteItemValue<short>(easyDAClient, serverDescriptor,
                nodeDescriptor, value);
        }
        /// <summary>
        /// Writes a value to a specified OPC item.
        /// </summary>
        public static void WriteItemValueInt16(
            [NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass,
            [NotNull] string itemId,
            short value)
        {
            // Last string overload in the class; it applies the same four null checks as the other
            // scalar string overloads.
            Contract.Requires<ArgumentNullException>(easyDAClient != null);
            Contract.Requires<ArgumentNullException>(machineName != null);
            Contract.Requires<ArgumentNullException>(serverClass != null);
            Contract.Requires<ArgumentNullException>(itemId != null);

            // Builds the ServerDescriptor from machineName and serverClass and calls the
            // ServerDescriptor-taking WriteItemValueInt16 with itemId and the short.
            WriteItemValueInt16(easyDAClient,
                new ServerDescriptor(machineName, serverClass), itemId, value);
        }
        #endregion
    }

    #endregion
}
