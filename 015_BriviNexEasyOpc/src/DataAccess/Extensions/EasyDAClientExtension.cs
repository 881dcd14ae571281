/*
 * Typed read and write helpers over IEasyDAClient. Each generic method checks its arguments, then
 * funnels into a few core overloads that attach a data type derived from T to the item and
 * delegate to the untyped IEasyDAClientExtension calls. String-based overloads build a
 * ServerDescriptor from machine name and server class and hand the item ID to another overload.
 * Overloads without read parameters supply DAReadParameters.Default. Reads either cast the untyped
 * result to DAVtq<T> or convert the untyped value to T through OpcUtilities.ConvertToNonNull, and
 * the ArrayOfBoolean and ArrayOfByte methods set T to bool[] or byte[]. No state is held: every
 * method is static and works only on its arguments.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        /// Reads with DAReadParameters.Default. The typed work, including the data type taken from
        /// T, happens in the four-argument overload it calls.
        /// </summary>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Each Contract.Requires names the exception type and parameter reported when an
            // argument breaks the precondition. The same checks are repeated in every overload, so
            // each public entry point states its own preconditions even when it only forwards.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            return ReadItem<T>(easyDAClient, serverDescriptor, nodeDescriptor, DAReadParameters.Default);
        }

        /// <summary>
        /// Core typed read. The item descriptor is the node descriptor plus the data type
        /// VarTypeUtilities.VarTypeFromType gives for typeof(T), so the server is asked for T's
        /// type. The untyped result is cast to DAVtq&lt;T&gt;; if the returned object is of another
        /// type, the cast throws InvalidCastException rather than yielding null.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // readParameters is checked here as well, because this overload is public and can be
            // called directly, not only through the three-argument form.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

#pragma warning disable 612
            // Warning 612, raised for use of members marked Obsolete without a message, is
            // silenced only around this call and restored right after it.
            return (DAVtq<T>)IEasyDAClientExtension.ReadItem(easyDAClient, serverDescriptor,
                new DAItemDescriptor(nodeDescriptor, VarTypeUtilities.VarTypeFromType(typeof(T))), readParameters);
#pragma warning restore 612
        }

        /// <summary>
        /// Wraps machine name and server class into a ServerDescriptor and passes the item ID on to
        /// the ReadItem&lt;T&gt; overload taking those, so string-based callers end up on the same
        /// path as descriptor-based ones.
        /// </summary>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            return ReadItem<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Like the three-string overload, but also passes valueAge. A value for which
        /// DAUtilities.IsValidValueAge returns false is declared out of range before any descriptor
        /// is built.
        /// </summary>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return ReadItem<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Reads only the value, with DAReadParameters.Default. See the four-argument overload for
        /// how T reaches the server and shapes the result.
        /// </summary>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            return ReadItemValue<T>(easyDAClient, serverDescriptor, nodeDescriptor, DAReadParameters.Default);
        }

        /// <summary>
        /// Core typed value read. Example with T = byte[]: the item descriptor carries
        /// VarTypeFromType(typeof(byte[])), the untyped ReadItemValue returns an object, and
        /// OpcUtilities.ConvertToNonNull&lt;byte[]&gt; turns it into the byte[] that is returned.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

#pragma warning disable 612
            object value = IEasyDAClientExtension.ReadItemValue(easyDAClient, serverDescriptor,
                new DAItemDescriptor(nodeDescriptor, VarTypeUtilities.VarTypeFromType(typeof(T))), readParameters);
#pragma warning restore 612
            // The object from the untyped read is not cast directly but passed through
            // ConvertToNonNull<T>. The method's NotNull annotation tells callers to expect a
            // non-null T.
            return OpcUtilities.ConvertToNonNull<T>(value);
        }

        /// <summary>
        /// Builds the ServerDescriptor from machine name and server class and forwards the item ID
        /// to the ReadItemValue&lt;T&gt; overload taking those.
        /// </summary>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            return ReadItemValue<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Same forwarding with valueAge added. valueAge is checked with
        /// DAUtilities.IsValidValueAge before anything else runs.
        /// </summary>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return ReadItemValue<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Core typed write of a value with timestamp and quality. The node descriptor is rewrapped
        /// with the data type taken from T, and the DAVtq&lt;T&gt; is passed as it stands to the
        /// untyped WriteItem.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAVtq<T> vtq)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(vtq != null, "vtq");

            IEasyDAClientExtension.WriteItem(easyDAClient, serverDescriptor,
                new DAItemDescriptor(nodeDescriptor, VarTypeUtilities.VarTypeFromType(typeof(T))), vtq);
        }

        /// <summary>
        /// String-based write. The item ID is wrapped in a DAItemDescriptor and, with a
        /// ServerDescriptor built from machine name and server class, handed to the
        /// WriteItem&lt;T&gt; overload that takes descriptors and a DAVtq&lt;T&gt;.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAVtq<T> vtq)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(vtq != null, "vtq");

            WriteItem<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(itemId), vtq);
        }

        /// <summary>
        /// Writes from a separate value, timestamp and quality. Unlike the other WriteItem&lt;T&gt;
        /// overloads, the item descriptor here is built from the item ID alone, with no data type
        /// taken from T. The value goes into a non-generic DAVtq and may be null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [CanBeNull] T value,
            System.DateTime timestamp, [NotNull] DAQuality quality)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            // The timestamp must pass DAUtilities.IsValidTime; a failure is reported as an
            // ArgumentException on timestamp.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidTime(timestamp), "timestamp");
            Contract.Requires(DAUtilities.IsValidTime(timestamp));
            Contract.Requires<ArgumentNullException>(quality != null, "quality");

            IEasyDAClientExtension.WriteItem(easyDAClient, new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(itemId), new DAVtq(value, timestamp, quality));
        }

        /// <summary>
        /// Writes only a value. The server descriptor, the node descriptor and T's data type are
        /// what reach the untyped call. value is the one argument not checked for null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteItemValue<T>([NotNull] this IEasyDAClient easyDAClient, 
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [CanBeNull] T value)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // The data type derived from T is attached to the item descriptor. The untyped
            // WriteItemValue overload takes the value boxed. A null value is
            // passed on unchanged.
            IEasyDAClientExtension.WriteItemValue(easyDAClient, serverDescriptor,
                new DAItemDescriptor(nodeDescriptor, VarTypeUtilities.VarTypeFromType(typeof(T))), value);
        }

        /// <summary>
        /// Builds a ServerDescriptor from machine name and server class and forwards the item ID
        /// and value to the WriteItemValue&lt;T&gt; overload taking those. value may be null and is
        /// not checked here.
        /// </summary>
        public static void WriteItemValue<T>([NotNull] this IEasyDAClient easyDAClient, 
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [CanBeNull] T value)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            WriteItemValue<T>(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, value);
        }

        // Convenience overloads

        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Sets T to bool[]. The value is read through ReadItemValue<bool[]> with default read
            // parameters, so the item is requested with the data type VarTypeFromType gives for
            // typeof(bool[]). The result comes back through ConvertToNonNull<bool[]>.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            return ReadItemValue<bool[]>(easyDAClient, serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Same as the three-argument form, but the caller's read parameters replace the defaults
        /// and reach the untyped read unchanged.
        /// </summary>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            return ReadItemValue<bool[]>(easyDAClient, serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// String form. The ServerDescriptor is built here, and the item ID goes to the
        /// ReadItemValueArrayOfBoolean overload that takes them.
        /// </summary>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            return ReadItemValueArrayOfBoolean(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// As the three-string form, plus valueAge, which must pass DAUtilities.IsValidValueAge
        /// before anything is forwarded.
        /// </summary>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return ReadItemValueArrayOfBoolean(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Byte-array counterpart of ReadItemValueArrayOfBoolean, with T set to byte[]. Trace: this
        /// call goes to ReadItemValue&lt;byte[]&gt;(client, server, node), which adds
        /// DAReadParameters.Default. That reaches the core overload, which tags the item with the
        /// data type for typeof(byte[]).
        /// </summary>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            return ReadItemValue<byte[]>(easyDAClient, serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Passes the caller's read parameters to ReadItemValue&lt;byte[]&gt; instead of the
        /// defaults.
        /// </summary>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            return ReadItemValue<byte[]>(easyDAClient, serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Builds the ServerDescriptor from machine name and server class and forwards the item ID
        /// to the byte-array overload taking those.
        /// </summary>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            return ReadItemValueArrayOfByte(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Adds valueAge, declared out of range when DAUtilities.IsValidValueAge rejects it, then
        /// forwards like the three-string form.
        /// </summary>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return ReadItemValueArrayOfByte(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }
    }
}
