using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Extension methods for semantic access on <see cref="IEasyDAClient"/>.
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value, timestamp, quality,
        /// vendor and extra error information in a <see cref="DAVtq{T}" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter, containing the explicit value.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // This assembly only states contracts: the checks here are the preconditions, and the
            // read itself is carried out elsewhere. Keep them in step with the implementation they
            // describe. Arguments are checked in parameter order, client first.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // This is a postcondition, not a runtime test of a value. It promises callers a
            // non-null DAVtq<T>, so they can use the result without checking it for null.
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            // This return only makes the method compile. Callers rely on the postcondition above,
            // not on this value.
            return default(DAVtq<T>);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value, timestamp, quality,
        /// vendor and extra error information in a <see cref="DAVtq{T}" /> structure.
        /// </summary>
        /// <typeparam name="T"> Type of the value expected in the result. </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient" /> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="readParameters"> The read parameters.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter, containing the explicit value.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // Same preconditions as the overload without read parameters, plus one more.
            // readParameters is checked last, after the server and the node.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // Adding read parameters does not weaken the guarantee: the result is still promised
            // non-null.
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            // This return exists only to satisfy the compiler. The contract above is what
            // describes the result.
            return default(DAVtq<T>);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value, timestamp, quality, vendor and extra error information
        /// in a special <see cref="DAVtq{T}" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter, containing the explicit value.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // For the string form, machineName, serverClass and itemId are each required only to
            // be non-null. No format or content rule is stated for them here.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The string overload makes the same non-null promise as the descriptor overloads, so
            // code can switch between the two forms without adding null handling.
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            // This return only completes the method body. Callers must go by the stated
            // postcondition.
            return default(DAVtq<T>);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item which is allowed to be at most
        /// a given number of milliseconds old, and returns
        /// the explicit value, timestamp, quality, vendor and extra error information
        /// in a special <see cref="DAVtq{T}" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="valueAge">
        /// Maximum age (in milliseconds) of the value that is acceptable. The read operation is allowed
        /// to return cached values. If the value of 0 is used, the read operation should attempt reading
        /// physical device to get the most recent value.
        /// </param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter, containing the explicit value.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static DAVtq<T> ReadItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // This overload has the same null checks as the plain string overload, in the same
            // order, before the age is looked at.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // valueAge is the only argument with a range rule. A value that
            // DAUtilities.IsValidValueAge rejects raises ArgumentOutOfRangeException, not a
            // null-argument error. Because this check comes after the null checks, a null string
            // argument is reported before a bad age.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge",
                "DAUtilities.IsValidValueAge(valueAge)");
            // Passing a maximum age does not change the result guarantee. A value served from a
            // cache still comes back in a non-null DAVtq<T>.
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            // This return only lets the method compile. It says nothing about what a read yields.
            return default(DAVtq<T>);
        }

        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value in the <see cref="DAVtq.Value"/> field
        /// of a <see cref="DAVtq" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // ReadItemValue returns only the value, with no timestamp or quality. The
            // preconditions match the ReadItem overload with the same parameters.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // For a reference type T, this rules out a null value. For a value type T, the promise
            // holds by the language alone.
            ContractUtils.EnsuresNotNullResult<T>();

            // This default only completes the body. The postcondition above is what callers may
            // rely on.
            return default(T);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure.
        /// </summary>
        /// <typeparam name="T"> Type of the value expected in the result. </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient" /> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="readParameters"> The read parameters.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The preconditions match ReadItem with read parameters, so the two stay
            // interchangeable as far as argument checks go.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // readParameters is required to be non-null. Nothing about its contents is checked at
            // this level.
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The non-null promise on the value covers every T, including reference types that the
            // server could in principle leave empty.
            ContractUtils.EnsuresNotNullResult<T>();

            // This return exists only to satisfy the compiler.
            return default(T);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // The preconditions match the three-string ReadItem overload: only null is rejected,
            // for each name in turn.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Even without a timestamp or quality in the result, the value itself is promised
            // non-null.
            ContractUtils.EnsuresNotNullResult<T>();

            // This return only completes the method body.
            return default(T);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item which is allowed to be at most
        /// a given number of milliseconds old, and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the value expected in the result.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="valueAge">
        /// Maximum age (in milliseconds) of the value that is acceptable. The read operation is allowed
        /// to return cached values. If the value of 0 is used, the read operation should attempt reading
        /// physical device to get the most recent value.
        /// </param>
        /// <returns>
        /// Value of the type as specified by <typeparamref name="T" /> parameter.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static T ReadItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The checks mirror ReadItem with valueAge: null checks first, then the age range.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The age is validated by the same DAUtilities.IsValidValueAge rule as every other
            // valueAge overload. A change to the accepted range belongs in that one place, not
            // here.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge",
                "DAUtilities.IsValidValueAge(valueAge)");
            // The value is promised non-null no matter what maximum age was allowed.
            ContractUtils.EnsuresNotNullResult<T>();

            // This return only completes the body. The postcondition is the guarantee.
            return default(T);
        }

        /// <summary>
        /// Writes the explicit value, quality and timestamp into an OPC data access item.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the explicit value in the <paramref name="vtq"/> parameter.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the write.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="vtq"> Value, timestamp and quality <see cref="DAVtq" /> structure containing all three values. </param>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, writing an item is essentially the same as writing a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAVtq<T> vtq)
        {
            // WriteItem has no result, so only preconditions are stated. There is no postcondition
            // to keep in step.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The vtq container itself must be non-null. Nothing here constrains the value,
            // timestamp or quality inside it.
            ContractUtils.RequiresNotNull(vtq, "vtq");
        }

        /// <summary>
        /// Connects to an OPC data access server and writes the explicit value, quality and timestamp into an OPC data access item.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the explicit value in the <paramref name="vtq"/> parameter.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the write.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="vtq"> Value, timestamp and quality <see cref="DAVtq" /> structure containing all three values. </param>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, writing an item is essentially the same as writing a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAVtq<T> vtq)
        {
            // This is the string form of the vtq write. The location names are required to be
            // non-null, in parameter order.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // vtq is checked last, after all three names. With several null arguments, the names
            // are checked before the vtq.
            ContractUtils.RequiresNotNull(vtq, "vtq");
        }

        /// <summary>
        /// Connects to an OPC data access server and writes the explicit value, quality and timestamp into an OPC data access item.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the explicit value in the <paramref name="value"/> parameter.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the write.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="value">Value of the item.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="quality">The quality.</param>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, writing an item is essentially the same as writing a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteItem<T>([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, [CanBeNull] T value, DateTime timestamp,
            [NotNull] DAQuality quality)
        {
            // Unlike the vtq overloads, value is never checked. It is marked CanBeNull, so a null
            // value is a valid argument for this write.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // timestamp is a DateTime, a struct that cannot be null, so it gets a validity check
            // through DAUtilities.ValidateTime instead. It runs between the name checks and the
            // quality check, in parameter order.
            DAUtilities.ValidateTime(timestamp, "timestamp");
            // quality is the only argument checked after the timestamp. It must be a non-null
            // DAQuality.
            ContractUtils.RequiresNotNull(quality, "quality");
        }

        /// <summary>
        /// Writes the explicit value into an OPC data access item.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the explicit value in the <paramref name="value"/> parameter.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the write.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="value"> The value. </param>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, writing an item is essentially the same as writing a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void WriteItemValue<T>([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [CanBeNull] T value)
        {
            // Only the client and the location are required here. value is left unchecked on
            // purpose, as CanBeNull marks, so writing a null is allowed.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        }

        /// <summary>
        /// Connects to an OPC data access server and writes the explicit value into an OPC data access item.
        /// </summary>
        /// <typeparam name="T">
        ///   Type of the explicit value in the <paramref name="value"/> parameter.
        /// </typeparam>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the write.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="value"> The value. </param>
        /// <remarks>
        ///   <para>
        ///    This method can be used when the type of explicit value is not known
        ///    at design-time and provided by other means at run-time (a parameter for instance).
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, writing an item is essentially the same as writing a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        public static void WriteItemValue<T>([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName,
            [NotNull] string serverClass, [NotNull] string itemId, [CanBeNull] T value)
        {
            // This is the string form of WriteItemValue. The three names must be non-null, but
            // value may be null and is not examined.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
        }

        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value in the <see cref="DAVtq.Value"/> field
        /// of a <see cref="DAVtq" /> structure, with the item value restricted to an array of
        /// <see cref="Boolean"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        ///   The explicit value in the <see cref="DAVtq.Value"/> field.
        ///   <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The typed array readers state the same preconditions as the ReadItem overload they
            // are documented to wrap, with the array type fixed.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Only non-null is promised. The contract says nothing about length, so an empty array
            // still meets it.
            ContractUtils.EnsuresNotNullResult<bool[]>();

            // This return only makes the method compile. The postcondition above describes the
            // result.
            return default(bool[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure, with the item value restricted to an array of
        /// <see cref="Boolean"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="readParameters"> The read parameters.</param>
        /// <returns>
        ///   The explicit value in the <see cref="DAVtq.Value"/> field.
        ///   <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor,DAReadParameters)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // Same as the descriptor form above, plus the read parameters, which are checked after
            // the node.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The array is promised non-null. It may still be empty, since no length is
            // guaranteed.
            ContractUtils.EnsuresNotNullResult<bool[]>();

            // This return only completes the body.
            return default(bool[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure, with the item value restricted to an array of
        /// <see cref="Boolean"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <returns>
        ///   The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // String form of the Boolean array read. Each name is required only to be non-null.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The array is promised non-null, with no stated length.
            ContractUtils.EnsuresNotNullResult<bool[]>();

            // This return exists only for the compiler.
            return default(bool[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item
        /// which is allowed to be at most
        /// a given number of milliseconds old, and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Boolean"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="valueAge">
        /// Maximum age (in milliseconds) of the value that is acceptable. The read operation is allowed
        /// to return cached values. If the value of 0 is used, the read operation should attempt reading
        /// physical device to get the most recent value.
        /// </param>
        /// <returns>
        ///   The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String,Int32)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static bool[] ReadItemValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The null checks come first, in parameter order. The age check follows them.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The age rule comes from DAUtilities.IsValidValueAge. A rejected age is reported as
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge",
                "DAUtilities.IsValidValueAge(valueAge)");
            // Reading a possibly cached value does not relax the non-null promise on the array.
            ContractUtils.EnsuresNotNullResult<bool[]>();

            // This return only completes the body.
            return default(bool[]);
        }

        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value in the <see cref="DAVtq.Value"/> field
        /// of a <see cref="DAVtq" /> structure, with the item value restricted to an array of <see cref="System.Byte"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The byte array readers repeat the Boolean set of preconditions exactly; only the
            // element type differs.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Non-null is the whole guarantee. A zero-length byte array satisfies it.
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // This return only makes the method compile.
            return default(byte[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of <see cref="System.Byte"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="readParameters"> The read parameters.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor,DAReadParameters)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // The read parameters are required here and checked after the server and node
            // descriptors.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The array is promised non-null, with no promise about its length.
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // This return exists only for the compiler.
            return default(byte[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Byte"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // String form of the byte array read. Null names are rejected in parameter order.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The result is non-null but possibly empty.
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // This return only completes the body.
            return default(byte[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item
        /// which is allowed to be at most
        /// a given number of milliseconds old, and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Byte"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="valueAge">
        /// Maximum age (in milliseconds) of the value that is acceptable. The read operation is allowed
        /// to return cached values. If the value of 0 is used, the read operation should attempt reading
        /// physical device to get the most recent value.
        /// </param>
        /// <returns>
        ///   The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String,Int32)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static byte[] ReadItemValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The null checks precede the age check, so a null name is reported before an
            // out-of-range age.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // The age range is decided by DAUtilities.IsValidValueAge, the same rule the other
            // valueAge overloads use.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge",
                "DAUtilities.IsValidValueAge(valueAge)");
            // The non-null promise holds for any allowed maximum age.
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // This return only lets the method compile.
            return default(byte[]);
        }

        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value in the <see cref="DAVtq.Value"/> field
        /// of a <see cref="DAVtq" /> structure, with the item value restricted to an array of
        /// <see cref="Char"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // The char array readers follow the same contract pattern as the other array readers:
            // descriptors non-null, result non-null.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Only the array reference is guaranteed. Its length, including zero, is not
            // constrained.
            ContractUtils.EnsuresNotNullResult<char[]>();

            // This return only completes the body.
            return default(char[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Char"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <param name="readParameters"> The read parameters.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor,DAReadParameters)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAReadParameters readParameters)
        {
            // readParameters joins the checks after the node descriptor, as in the other
            // read-parameter overloads.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The result array is non-null but may be empty.
            ContractUtils.EnsuresNotNullResult<char[]>();

            // This return exists only to satisfy the compiler.
            return default(char[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Char"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            // String form of the char array read. The three names must each be non-null.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Non-null is promised; no length is.
            ContractUtils.EnsuresNotNullResult<char[]>();

            // This return only completes the body.
            return default(char[]);
        }

        /// <summary>
        /// Connects to an OPC data access server, reads properties of an OPC data access item
        /// which is allowed to be at most
        /// a given number of milliseconds old, and returns
        /// the explicit value in the <see cref="DAVtq.Value"/> field of a <see cref="DAVtq" /> structure,
        /// with the item value restricted to an array of
        /// <see cref="Char"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="machineName">The name of a computer.</param>
        /// <param name="serverClass">Name uniquely identifying the OPC server class.</param>
        /// <param name="itemId">Identifier of the item.</param>
        /// <param name="valueAge">
        /// Maximum age (in milliseconds) of the value that is acceptable. The read operation is allowed
        /// to return cached values. If the value of 0 is used, the read operation should attempt reading
        /// physical device to get the most recent value.
        /// </param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,String,String,String,Int32)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static char[] ReadItemValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, int valueAge)
        {
            // The null checks run first, in parameter order, before the age range is tested.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // A valueAge outside the range accepted by DAUtilities.IsValidValueAge raises
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), "valueAge",
                "DAUtilities.IsValidValueAge(valueAge)");
            // The array is promised non-null for any accepted age.
            ContractUtils.EnsuresNotNullResult<char[]>();

            // This return only makes the method compile.
            return default(char[]);
        }

        /// <summary>
        /// Reads properties of an OPC data access item and returns the explicit value in the <see cref="DAVtq.Value"/> field
        /// of a <see cref="DAVtq" /> structure, with the item value restricted to an array of
        /// <see cref="System.DateTime"/>.
        /// </summary>
        /// <param name="easyDAClient">
        ///   <see cref="IEasyDAClient"/> interface on which to perform the read.
        /// </param>
        /// <param name="serverDescriptor">The server.</param>
        /// <param name="nodeDescriptor">The node.</param>
        /// <returns>
        /// The explicit value in the <see cref="DAVtq.Value"/> field.
        /// <para>
        /// The Item ID is retrieved via the <see cref="DANodeDescriptor" /> parameter. The remaining fields of the node descriptor
        /// and other fields in the <see cref="DAVtq{T}" /> structure are ignored.
        /// </para>
        /// </returns>
        /// <remarks>
        ///   <para>
        ///    This is a convenience method that wraps a call to <see cref="ReadItem{T}(IEasyDAClient,ServerDescriptor,DANodeDescriptor)"/>.
        ///   </para>
        ///   <para>
        ///     According to the OPC Data Access Specification, reading an item is essentially the same as reading a property of the item
        ///     with the <see cref="DAPropertyId.Value" /> <see cref="DAPropertyId">property ID</see>.
        ///   </para>
        /// </remarks>
        [NotNull]
        public static DateTime[] ReadItemValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // DateTime array read by descriptors. The preconditions match the ReadItem overload it
            // is documented to wrap.
            ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The array reference is promised non-null. Its DateTime elements are structs and
            // cannot be null, but their values and the array length are not constrained.
            ContractUtils.EnsuresNotNullResult<DateTime[]>();

            // This return only completes the body. The postcondition above is what callers may
            // depend on.
            return default(DateTime[]);
        }
    }
}
