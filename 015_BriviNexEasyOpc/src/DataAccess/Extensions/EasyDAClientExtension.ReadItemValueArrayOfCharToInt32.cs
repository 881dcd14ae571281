using System;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Provides convenience extension methods to <see cref="IEasyDAClient"/>.
    /// </summary>
    public static partial class EasyDAClientExtension
    {
        #region Convenience methods with explicit value type

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // An extension method can be called on a null reference without a
            // NullReferenceException at the call site, so the client is checked explicitly like
            // any other argument. Every check here runs before a descriptor is built or any server
            // is contacted.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is rejected. An empty machine name, server class or item ID passes and is
            // handed on as is.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Machine name and server class are combined into a ServerDescriptor. The call then
            // goes to the overload taking a server descriptor and an item ID, so every
            // string-based read of char arrays runs down that path.
            return easyDAClient.ReadItemValueArrayOfChar(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // Each check names its own parameter, so the exception tells the caller which
            // descriptor was null.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // The type argument fixes the element type of the result and must stay in step with
            // the declared return type. Arrays of different value types do not convert to each
            // other, so a mismatch fails to compile. The result is returned as is, because
            // [NotNull] is an analysis hint, not a runtime check.
            return easyDAClient.ReadItemValue<char[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            // Read parameters are required here. A caller with none uses the overload without them
            // rather than passing null.
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters are passed through untouched. This method neither copies nor
            // inspects them.
            return easyDAClient.ReadItemValue<char[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID and a value age.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <param name="valueAge">Maximum age of the value that is acceptable to the caller, in milliseconds.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            #region Contracts

            // The null checks come before the range check. A call with both a null argument and a
            // bad value age therefore raises ArgumentNullException, not
            // ArgumentOutOfRangeException.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Empty strings pass, just as in the overload without a value age. Only null is
            // refused.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // The range of accepted value ages is decided only by DAUtilities.IsValidValueAge.
            // Anything it rejects raises ArgumentOutOfRangeException naming valueAge, before any
            // read starts.
            if (!DAUtilities.IsValidValueAge(valueAge)) throw new ArgumentOutOfRangeException("valueAge");

            #endregion

            // This is written in static form, which binds exactly as the extension form would. It
            // goes to the overload taking a server descriptor, an item ID and a value age.
            // valueAge is passed on unchanged and is still in milliseconds.
            return ReadItemValueArrayOfChar(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // The client is checked first because, as the extension target, it may be null without
            // any exception at the call site.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is rejected for the three strings. Empty values go on to the
            // descriptor-based overload.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Builds the server descriptor from the two names and delegates to the overload taking
            // a server descriptor and an item ID. Validation here is limited to the checks above.
            return easyDAClient.ReadItemValueArrayOfDateTime(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // The same three null checks as for char arrays. Keep the parameter names in step with
            // the signature, since they are reported in the exception.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // The element type is fixed by the type argument DateTime[], which has to match the
            // return type. The value comes back unchecked, so [NotNull] remains a hint only.
            return easyDAClient.ReadItemValue<DateTime[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            // All four arguments are required. A null readParameters is refused, not treated as
            // "no parameters".
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters go through unchanged to the generic read.
            return easyDAClient.ReadItemValue<DateTime[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID and a value age.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <param name="valueAge">Maximum age of the value that is acceptable to the caller, in milliseconds.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            #region Contracts

            // Null checks run first, so a null argument takes precedence over an invalid value
            // age.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // DAUtilities.IsValidValueAge alone decides which ages are acceptable. This method
            // adds no bounds of its own.
            if (!DAUtilities.IsValidValueAge(valueAge)) throw new ArgumentOutOfRangeException("valueAge");

            #endregion

            // Static-form call to the DateTime overload taking a server descriptor, an item ID and
            // a value age. valueAge is forwarded unchanged.
            return ReadItemValueArrayOfDateTime(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // The client needs its own check, since an extension method runs even when its target
            // is null.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is refused. Empty names and item IDs are passed on to the descriptor-based
            // overload.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Combines machine name and server class into a ServerDescriptor, then delegates to
            // the decimal overload taking a server descriptor and an item ID.
            return easyDAClient.ReadItemValueArrayOfDecimal(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // Each parameter is checked separately so the exception names the exact argument that
            // was null.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // decimal[] as the type argument fixes the element type of the result and must match
            // the declared return type. The result is returned without a null check.
            return easyDAClient.ReadItemValue<decimal[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            // readParameters is mandatory here. Callers without parameters use the three-argument
            // overload.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters are forwarded as given.
            return easyDAClient.ReadItemValue<decimal[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID and a value age.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <param name="valueAge">Maximum age of the value that is acceptable to the caller, in milliseconds.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static decimal[] ReadItemValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            #region Contracts

            // The null checks precede the value-age check, so which exception is raised depends on
            // this order.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // The valid range comes from DAUtilities.IsValidValueAge. A rejected age raises
            // ArgumentOutOfRangeException before any descriptor is created.
            if (!DAUtilities.IsValidValueAge(valueAge)) throw new ArgumentOutOfRangeException("valueAge");

            #endregion

            // Static-form call to the decimal overload with a server descriptor, an item ID and a
            // value age. The age is forwarded unchanged, in milliseconds.
            return ReadItemValueArrayOfDecimal(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // The client is validated explicitly, since as the extension target it can arrive as
            // null.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is refused. Empty strings are accepted and passed on.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Wraps the two names in a ServerDescriptor and delegates to the double overload
            // taking a server descriptor and an item ID.
            return easyDAClient.ReadItemValueArrayOfDouble(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // The three checks match the other descriptor-based overloads. Each reports its own
            // parameter name.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // double[] must stay in step with the return type. The value from the generic read is
            // returned as is.
            return easyDAClient.ReadItemValue<double[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            // All four arguments must be non-null, including readParameters.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters are handed through to the generic read without change.
            return easyDAClient.ReadItemValue<double[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID and a value age.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <param name="valueAge">Maximum age of the value that is acceptable to the caller, in milliseconds.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static double[] ReadItemValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            #region Contracts

            // Null checks are done before the value age is looked at, so a null argument wins over
            // an invalid age.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // No bounds are coded here. DAUtilities.IsValidValueAge alone decides which ages are
            // accepted.
            if (!DAUtilities.IsValidValueAge(valueAge)) throw new ArgumentOutOfRangeException("valueAge");

            #endregion

            // Static-form call to the double overload taking a server descriptor, an item ID and a
            // value age. valueAge is passed on unchanged.
            return ReadItemValueArrayOfDouble(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // The extension target is checked like any other argument, because a null client does
            // not fail at the call site.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is rejected. Empty values go on to the descriptor-based overload.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Builds the ServerDescriptor from machine name and server class and delegates to the
            // Int16 overload taking a server descriptor and an item ID.
            return easyDAClient.ReadItemValueArrayOfInt16(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // Each descriptor is checked on its own, so the exception names the one that was null.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // short[] as the type argument sets the element type, and must match the return type
            // declared above.
            return easyDAClient.ReadItemValue<short[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            // readParameters is required here. Null is refused, not read as "no parameters".
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters are forwarded untouched.
            return easyDAClient.ReadItemValue<short[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID and a value age.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <param name="valueAge">Maximum age of the value that is acceptable to the caller, in milliseconds.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static short[] ReadItemValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            #region Contracts

            // The null checks come before the range check, which sets the exception raised when
            // both fail.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");
            // DAUtilities.IsValidValueAge defines the accepted range. A rejected age raises
            // ArgumentOutOfRangeException naming valueAge.
            if (!DAUtilities.IsValidValueAge(valueAge)) throw new ArgumentOutOfRangeException("valueAge");

            #endregion

            // Static-form call to the Int16 overload with a server descriptor, an item ID and a
            // value age. The age is passed on unchanged.
            return ReadItemValueArrayOfInt16(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId, valueAge);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by an item ID.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="machineName">Name of the machine to execute the operation on.
        /// </param>
        /// <param name="serverClass">Class (Prog ID) of the server to execute the operation on.
        /// </param>
        /// <param name="itemId">Native identifier (Item ID) of the custom item within the server's address space.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId)
        {
            #region Contracts

            // The client is checked first, since an extension method can be invoked on a null
            // target.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            // Only null is refused. Empty strings are accepted and passed on.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (itemId == null) throw new ArgumentNullException("itemId");

            #endregion

            // Combines the two names into a ServerDescriptor and delegates to the Int32 overload
            // taking a server descriptor and an item ID.
            return easyDAClient.ReadItemValueArrayOfInt32(new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            #region Contracts

            // The same three checks as in the other descriptor-based overloads. Each names its own
            // parameter.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");

            #endregion

            // int[] fixes the element type of the result and must match the declared return type.
            // The value is returned without a null check.
            return easyDAClient.ReadItemValue<int[]>(serverDescriptor, nodeDescriptor);
        }

        /// <summary>
        /// Performs the "Read Item" read operation on a single data access item specified by a data access item node descriptor
        /// and a bag of additional read parameters.
        /// </summary>
        /// <param name="easyDAClient">An <see cref="IEasyDAClient"/> instance that provides access to data access servers.
        /// </param>
        /// <param name="serverDescriptor">Descriptor that identifies the server to execute the operation on.
        /// </param>
        /// <param name="nodeDescriptor">Descriptor that identifies the data access item to operate on.
        /// </param>
        /// <param name="readParameters">Additional read parameters.
        /// </param>
        /// <returns>Value of the item.</returns>
        [NotNull]
        public static int[] ReadItemValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAReadParameters readParameters)
        {
            #region Contracts

            // All four arguments must be non-null, readParameters included.
            if (easyDAClient == null) throw new ArgumentNullException("easyDAClient");
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");

            #endregion

            // The read parameters go through to the generic read exactly as given.
            return easyDAClient.ReadItemValue<int[]>(serverDescriptor, nodeDescriptor, readParameters);
        }

        #endregion
    }
}
