/*
 * Provides static range checks for values used with OPC UA, contract helpers built on them, and a
 * name-to-attribute lookup table. Each IsValid method is a pure predicate, and each Validate
 * method wraps one of these predicates in Code Contracts preconditions so that callers can state
 * an argument rule in one call. StandardNamedValues is the only shared state: it reads a Lazy
 * field that builds the table through CreateStandardNamedValues on first access and then returns
 * the same instance every time.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using BriviNex.BaseLib;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc;
using Opc.Ua;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A utility class containing functions useful for working with OPC UA data and datatypes;
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class UAUtilities
    {
        /// <summary>
        /// The OPC UA namespace URI;
        /// </summary>
        public const string OpcUANamespaceUriString = "http://opcfoundation.org/UA/";


        /// <summary>
        /// Named values for standard OPC UA standard attributes, keyed with strings containing
        /// standard attribute (identifier);
        /// </summary>
        [NotNull]
        public static INamedValues StandardNamedValues
        {
            // The getter never builds the table itself; it defers to the Lazy field declared
            // further down, which is initialised when the type is initialised.
            get
            {
                // Declares a non-null postcondition, which holds because CreateStandardNamedValues
                // also ensures a non-null result.
                ContractUtils.EnsuresNotNullResult<INamedValues>();

                // Lazy created from a factory alone uses its thread-safe mode, so concurrent first
                // readers share one table and the factory runs at most once.
                return LazyStandardNamedValues.Value;
            }
        }



        /// <summary>
        /// Ensures the class validity; 
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // Holds because the field is static readonly and set by its initializer, so no code
            // can replace it with null later.
            Contract.Invariant(LazyStandardNamedValues != null);
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidDeadbandValue(double deadbandValue)
        {
            // NaN fails the first comparison and is rejected, zero is accepted, and positive
            // infinity is excluded explicitly; for example, 0.5 passes while -0.1 and infinity
            // fail.
            return (deadbandValue >= 0) && (!double.IsPositiveInfinity(deadbandValue));
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidMaximumAge(double maximumAge)
        {
            // Accepts the closed range from 0 to int.MaxValue, so 2147483647 passes, 2147483647.5
            // fails, and both infinities fail the range test.
            return (!double.IsNaN(maximumAge) && ((0 <= maximumAge)) && ((maximumAge <= 0x7fffffff)));
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidNamespaceIndex(int namespaceIndex)
        {
            // The upper bound is 65535, so 65535 passes while 65536 and -1 fail; the
            // non-short-circuit & evaluates both comparisons but gives the same result.
            return ((0 <= namespaceIndex) & ((namespaceIndex <= 0xffff)));
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidSamplingInterval(int samplingInterval)
        {
            // The floor is -1 rather than zero, so -1 passes and -2 fails.
            return (samplingInterval >= -1);
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidPublishingInterval(int publishingInterval)
        {
            // Zero is an accepted publishing interval; any negative value fails.
            return (publishingInterval >= 0);
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidQueueSize(int queueSize)
        {
            // Zero is an accepted queue size; any negative value fails.
            return (queueSize >= 0);
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidTime(DateTime time)
        {
            // DateTime equality compares ticks only, so MinValue and MaxValue pass whatever their
            // Kind; any other value must be Utc, which means DateTime.UtcNow passes while
            // DateTime.Now fails.
            return (time == DateTime.MinValue || time == DateTime.MaxValue || time.Kind == DateTimeKind.Utc);
        }

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValidTimeLocal(DateTime time)
        {
            // Mirrors IsValidTime, but requires Local kind for values other than the two extremes.
            return (time == DateTime.MinValue || time == DateTime.MaxValue || time.Kind == DateTimeKind.Local);
        }

        /// <summary>
        /// As a contract abbreviator, this method's Requires calls are inserted into every calling
        /// method, so the failure is reported against the caller's argument; paramName only names
        /// that argument for tooling.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void ValidateMaximumAge(double maximumAge, [NotNull][InvokerParameterName] string paramName)
        {
            // When the check fails, the generic overload throws ArgumentOutOfRangeException with
            // the given text at run time.
            Contract.Requires<ArgumentOutOfRangeException>(IsValidMaximumAge(maximumAge), "IsValidMaximumAge(maximumAge)");
            // The plain overload states the same condition for the contract checker and the
            // rewriter.
            Contract.Requires(IsValidMaximumAge(maximumAge));
        }

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void ValidateQueueSize(int queueSize, [NotNull][InvokerParameterName] string paramName)
        {
            Contract.Requires<ArgumentOutOfRangeException>(IsValidMaximumAge(queueSize), "IsValidMaximumAge(queueSize)");
            Contract.Requires(IsValidQueueSize(queueSize));
        }

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void ValidateTime(DateTime time, [NotNull][InvokerParameterName] string paramName)
        {
            // Failure raises ArgumentException rather than ArgumentOutOfRangeException, because
            // the check is about the Kind of the value as well as its range.
            Contract.Requires<ArgumentException>(IsValidTime(time), "IsValidTime(time)");
            Contract.Requires(IsValidTime(time));
        }

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void ValidateTimeLocal(DateTime time, [NotNull][InvokerParameterName] string paramName)
        {
            // Applies the local-time rule from IsValidTimeLocal with the same ArgumentException
            // behaviour.
            Contract.Requires<ArgumentException>(IsValidTimeLocal(time), "IsValidTimeLocal(time)");
            Contract.Requires(IsValidTimeLocal(time));
        }




        /// <summary>
        /// Creates a new named values;
        /// </summary>
        /// <returns>A <see cref="INamedValues"/> instance as requested;</returns>
        [NotNull]
        private static INamedValues CreateStandardNamedValues()
        {
            // Postcondition checked against the newly constructed list.
            ContractUtils.EnsuresNotNullResult<INamedValues>();

            // Builds twenty-two pairs in alphabetical order. Each key is the ToString text of the
            // matching Opc.Ua Attributes member, and its value is the UAAttributeId of the same
            // name; any attribute missing from this list has no entry in StandardNamedValues.
            return new NamedValuesList2
            (
                (Attributes.AccessLevel.ToString(), UAAttributeId.AccessLevel),
                (Attributes.ArrayDimensions.ToString(), UAAttributeId.ArrayDimensions),
                (Attributes.BrowseName.ToString(), UAAttributeId.BrowseName),
                (Attributes.ContainsNoLoops.ToString(), UAAttributeId.ContainsNoLoops),
                (Attributes.DataType.ToString(), UAAttributeId.DataType),
                (Attributes.Description.ToString(), UAAttributeId.Description),
                (Attributes.DisplayName.ToString(), UAAttributeId.DisplayName),
                (Attributes.EventNotifier.ToString(), UAAttributeId.EventNotifier),
                (Attributes.Executable.ToString(), UAAttributeId.Executable),
                (Attributes.Historizing.ToString(), UAAttributeId.Historizing),
                (Attributes.InverseName.ToString(), UAAttributeId.InverseName),
                (Attributes.IsAbstract.ToString(), UAAttributeId.IsAbstract),
                (Attributes.MinimumSamplingInterval.ToString(), UAAttributeId.MinimumSamplingInterval),
                (Attributes.NodeClass.ToString(), UAAttributeId.NodeClass),
                (Attributes.NodeId.ToString(), UAAttributeId.NodeId),
                (Attributes.Symmetric.ToString(), UAAttributeId.Symmetric),
                (Attributes.UserAccessLevel.ToString(), UAAttributeId.UserAccessLevel),
                (Attributes.UserExecutable.ToString(), UAAttributeId.UserExecutable),
                (Attributes.UserWriteMask.ToString(), UAAttributeId.UserWriteMask),
                (Attributes.Value.ToString(), UAAttributeId.Value),
                (Attributes.ValueRank.ToString(), UAAttributeId.ValueRank),
                (Attributes.WriteMask.ToString(), UAAttributeId.WriteMask)
            );
        }

        /// <summary>
        /// A delayed instance of <see cref="CreateStandardNamedValues"/>;
        /// </summary>
        [NotNull]
        private static readonly Lazy<INamedValues> LazyStandardNamedValues = new Lazy<INamedValues>(CreateStandardNamedValues);

        /// <summary>
        /// Zero is the only integer identifier that IsValidIntegerId rejects.
        /// </summary>
        private const uint BadNodeId = 0;

        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        internal static bool IsValidIntegerId(uint integerId)
        {
            // Every uint other than zero is accepted, so 1 and uint.MaxValue both pass.
            return integerId != BadNodeId;
        }

    }
}
