using System;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Provides extension methods to the <see cref="IEasyDAClient"/> interface for ease of reading and writing values.
    /// </summary>
    /// <completionlist cref="EasyDAClientExtension"/>
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Double"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static double ReadItemValueDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // Parameter [NotNull] marks are hints for analysis tools and do not stop a null at run
            // time, so every argument is tested here before anything else runs. The tests follow
            // parameter order, so when several arguments are null the earliest one is the one
            // named.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // readParameters is required in this overload. The descriptor overloads that take no
            // read settings leave it out instead of accepting null.
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(double);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="Double"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Double"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static double ReadItemValueDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // This is the path form: machine name, server ProgID and item ID stand in for the two
            // descriptors. As an extension method it can be called as
            // client.ReadItemValueDouble(...) on a null client without failing at the call site,
            // which is why the client is tested like any other argument.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(double);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Double"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static double ReadItemValueDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // Null tests run before the age test, so a null string is reported even when valueAge
            // is also out of range.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // This Code Contracts precondition must stay at the head of the method with the other
            // checks, ahead of any ordinary statement, or the rewriter stops treating it as part
            // of the contract. The age is in milliseconds. DAUtilities.IsValidValueAge alone
            // decides which values pass, and a refused value surfaces as
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(double);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int16"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int16 ReadItemValueInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int16 spans -32768 to 32767, so an item value outside that span has no exact Int16
            // form. A reading of 40000, for example, cannot be held.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            return default(Int16);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int16"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int16 ReadItemValueInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The first three tests match the overload without read settings. The fourth keeps the
            // settings object from being null.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(Int16);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="Int16"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int16"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int16 ReadItemValueInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // nameof ties each reported name to the parameter declaration, so renaming a parameter
            // also renames the name passed to its check.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(Int16);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int16"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int16 ReadItemValueInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The checks and their order match the other age-limited overloads. The strings are
            // tested first, then the age.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // This uses the same validity test as every other age-limited overload. Any change to
            // the accepted range therefore applies to all of them at once.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(Int16);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int32"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int32 ReadItemValueInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int32 spans -2147483648 to 2147483647. A reading of 3000000000 is beyond it.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            return default(Int32);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int32"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int32 ReadItemValueInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The read settings must be supplied here. The shorter descriptor overload is the one
            // to use without them.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(Int32);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="Int32"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int32"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int32 ReadItemValueInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // [Pure] tells the analyzer the call has no visible side effect, so calling it and
            // discarding the result draws a warning.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(Int32);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int32"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int32 ReadItemValueInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The path strings are tested before the age, which keeps the reported argument stable
            // when more than one is bad.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // The age is in milliseconds and is refused with ArgumentOutOfRangeException when
            // IsValidValueAge rejects it.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(Int32);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int64"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int64 ReadItemValueInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Int64 spans -9223372036854775808 to 9223372036854775807. It is the widest integer
            // overload here, wide enough for any Int32 or Int16 reading.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            return default(Int64);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Int64"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int64 ReadItemValueInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The settings argument is tested last, after the client and both descriptors.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(Int64);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="Int64"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int64"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int64 ReadItemValueInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // An empty machineName, serverClass or itemId is still a non-null string. Only null is
            // turned away by these tests.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(Int64);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Int64"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Int64 ReadItemValueInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // This is the same contract block as the other age-limited reads, with four null tests
            // followed by the range test.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(Int64);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="IntPtr"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static IntPtr ReadItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one, so the range of
            // this result depends on the process. 3000000000 fits in a 64-bit IntPtr but not in a
            // 32-bit one.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            return default(IntPtr);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="IntPtr"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static IntPtr ReadItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // Beyond the three argument tests of the shorter overload, only readParameters is
            // added.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(IntPtr);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="IntPtr"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="IntPtr"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static IntPtr ReadItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // Because this is an extension method, a null client reaches the body instead of
            // failing at the call site. The first test catches it.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(IntPtr);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="IntPtr"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static IntPtr ReadItemValueIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The order is client, machine name, server class, item ID, then age.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // The milliseconds value must satisfy IsValidValueAge, the same test used by every
            // age-limited overload.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(IntPtr);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Single"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Single ReadItemValueSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Single carries about 7 significant decimal digits. 16777217 has no exact Single
            // form, and the nearest value is 16777216.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            return default(Single);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="Single"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Single ReadItemValueSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // readParameters must not be null. The shorter overload serves callers with no
            // settings.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));

            return default(Single);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="Single"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Single"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Single ReadItemValueSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // [Pure] here lets the analyzer flag a call whose result is ignored.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));

            return default(Single);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="Single"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI, JetBrains.Annotations.Pure]
        public static Single ReadItemValueSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The null tests precede the age test, so the first bad string is reported ahead of a
            // bad age.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // The age is in milliseconds. Values rejected by IsValidValueAge lead to
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");

            return default(Single);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="String"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI]
        [NotNull, JetBrains.Annotations.Pure]
        public static String ReadItemValueString([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The return value carries [NotNull], so callers may use the string without testing it
            // for null.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // This postcondition belongs to the contract block with the requirements above it and
            // is meant to hold at every exit. It states in contract form the same promise as the
            // [NotNull] return mark, so the two should change together.
            ContractUtils.EnsuresNotNullResult<string>();

            return default(String);
        }

        /// <summary>
        /// Reads current value of an item specified by its descriptor.
        /// The value is converted to <see cref="String"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="readParameters">Parameters controlling read operation.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI]
        [NotNull, JetBrains.Annotations.Pure]
        public static String ReadItemValueString([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The client, both descriptors and the read settings are each tested for null before
            // the result promise is declared.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(readParameters, nameof(readParameters));
            // The result must be non-null here, matching the other string overloads.
            ContractUtils.EnsuresNotNullResult<string>();

            return default(String);
        }

        /// <overloads>Reads current value of an item specified by its path. The value is converted to <see cref="String"/> data type.</overloads>
        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="String"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI]
        [NotNull, JetBrains.Annotations.Pure]
        public static String ReadItemValueString([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // Path form of the string read. Its contract block is three string tests plus the
            // client test, then the result promise.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // This promises a non-null string to the caller. An empty string still satisfies it.
            ContractUtils.EnsuresNotNullResult<string>();

            return default(String);
        }

        /// <summary>
        /// Reads current value of an item specified by its path.
        /// The value is converted to <see cref="String"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="valueAge">Maximum acceptable age of the value, in milliseconds.</param>
        /// <returns>Value of the item.</returns>
        [PublicAPI]
        [NotNull, JetBrains.Annotations.Pure]
        public static String ReadItemValueString([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // This is the only string overload with an age. Its block holds four null tests, a
            // range test and a result promise, in that order.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // The range test must come before the result promise so the whole block stays a single
            // contract section at the head of the method.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge");
            // The non-null result promise applies here as in the other string overloads.
            ContractUtils.EnsuresNotNullResult<string>();

            return default(String);
        }

        /// <summary>
        /// Writes value to an item specified by its descriptor.
        /// The value is an array of <see cref="bool"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="value">Value to write.</param>
        [PublicAPI]
        public static void WriteItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] bool[] value)
        {
            // Write methods are not marked [Pure], since a write is done for its effect on the
            // item.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // A zero-length array is still a non-null reference, so it is not refused by this
            // test.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }

        /// <overloads>Writes value to an item specified by its path. The value is an array of <see cref="bool"/> data type.</overloads>
        /// <summary>
        /// Writes value to an item specified by its path.
        /// The value is an array of <see cref="bool"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="value">Value to write.</param>
        [PublicAPI]
        public static void WriteItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] bool[] value)
        {
            // Path form of the Boolean-array write. The three strings and the array are each
            // tested for null after the client.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // The array is tested last. An empty array passes as a non-null reference.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }

        /// <summary>
        /// Writes value to an item specified by its descriptor.
        /// The value is an array of <see cref="Byte"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Item descriptor.</param>
        /// <param name="value">Value to write.</param>
        [PublicAPI]
        public static void WriteItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] byte[] value)
        {
            // This has the same argument shape as the Boolean-array write, with byte[] as the
            // value type.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            // A zero-length byte array passes this test because only null is checked.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }

        /// <overloads>Writes value to an item specified by its path. The value is an array of <see cref="Byte"/> data type.</overloads>
        /// <summary>
        /// Writes value to an item specified by its path.
        /// The value is an array of <see cref="Byte"/> data type.
        /// </summary>
        /// <param name="easyDAClient">The EasyDAClient to call.</param>
        /// <param name="machineName">Name of machine on which the OPC server is running.</param>
        /// <param name="serverClass">Server ProgID.</param>
        /// <param name="itemId">Full item ID, or a section of the hierarchy, including opening delimiter ('!').</param>
        /// <param name="value">Value to write.</param>
        [PublicAPI]
        public static void WriteItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            [NotNull] byte[] value)
        {
            // The order is client, machine name, server class, item ID, then value.
            ContractUtils.RequiresNotNull(easyDAClient, nameof(easyDAClient));
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            ContractUtils.RequiresNotNull(serverClass, nameof(serverClass));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
            // An empty byte array is a non-null reference and is not refused here.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }
    }
}
