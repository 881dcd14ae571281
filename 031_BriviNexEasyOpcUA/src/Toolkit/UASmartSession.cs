using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

using JetBrains.Annotations;

using Opc.Ua;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// A "smart" UA session.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This type represents a <see cref="UASession"/> which is maintained by the
    /// <see cref="UASmartEngine"/>.
    /// </para>
    /// </remarks>
    /// <threadsafety>
    /// The "static" members of the class are safe for multi-threaded operations.
    /// Access to instance members must be synchronized if the instance is shared between multiple threads.
    /// </threadsafety>
    [ComVisible(false)]
    // ReSharper disable once InconsistentNaming
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [SecuritySafeCritical]
    [CLSCompliant(false)]
    public class UASmartSession : UAEnhancedSession
    {
        /// <summary>
        /// The smart subscriptions, keyed by their subscription parameters.
        /// </summary>
        /// <summary>
        /// A smart session with the endpoint of the descriptor.
        /// </summary>
        public UASmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
            : base(smartSessionDescriptor.EndpointDescriptor)
        {
            SmartSessionDescriptor = smartSessionDescriptor;
            // The session takes its parameters from the isolator that identifies it.
            ClientSessionParameters = smartSessionDescriptor.Isolator.Session;
            ClientSubscriptionParameters = smartSessionDescriptor.Isolator.Subscription;
            ClientMonitoredItemParameters = smartSessionDescriptor.Isolator.MonitoredItem;
        }

        [NotNull]
        private readonly Dictionary<UASubscriptionParameters, UASmartSubscription>
            _smartSubscriptionDictionary = new Dictionary<UASubscriptionParameters, UASmartSubscription>();

        /// <summary>
        /// The hold tick.
        /// </summary>
        private int _holdTick;

        /// <summary>
        /// The hold period.
        /// </summary>
        private int _holdPeriod;

        /// <summary>
        /// The client monitored item parameters.
        /// </summary>
        private UAClientMonitoredItemParameters _clientMonitoredItemParameters;

        /// <summary>
        /// The client subscription parameters.
        /// </summary>
        private UAClientSubscriptionParameters _clientSubscriptionParameters;

        /// <summary>
        /// Gets or sets the value for the client monitored item parameters.
        /// </summary>
        /// <value>
        /// A <see cref="UAClientMonitoredItemParameters"/> instance holding the client monitored item parameters.
        /// </value>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAClientMonitoredItemParameters ClientMonitoredItemParameters
        {
            get { return _clientMonitoredItemParameters; }
            set
            {
                Contract.Requires(value != null);
                _clientMonitoredItemParameters = value;
            }
        }

        /// <summary>
        /// Gets or sets the client subscription parameters.
        /// </summary>
        /// <value>
        /// A <see cref="UAClientSubscriptionParameters"/> instance holding the client subscription parameters.
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// The value is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAClientSubscriptionParameters ClientSubscriptionParameters
        {
            get { return _clientSubscriptionParameters; }
            set
            {
                Contract.Requires(value != null);
                _clientSubscriptionParameters = value;
            }
        }

        /// <summary>
        /// Gets the smart engine.
        /// </summary>
        /// <value>
        /// The smart engine.
        /// </value>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public UASmartEngine SmartEngine { get; private set; }

        /// <summary>
        /// Gets the smart session descriptor.
        /// </summary>
        /// <value>
        /// The smart session descriptor.
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// The value is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UASmartSessionDescriptor SmartSessionDescriptor { get; private set; }

        /// <summary>
        /// Gets the smart session parameters.
        /// </summary>
        /// <value>
        /// Smart UASmartSessionParameters.
        /// </value>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UASmartSessionParameters SmartSessionParameters
        {
            // This cast throws InvalidCastException if ClientSessionParameters is not a
            // UASmartSessionParameters.
            get { return (UASmartSessionParameters) ClientSessionParameters; }
        }

        /// <summary>
        /// Reads and translates the specified OPC UA attributes,
        /// with possibly using cache
        /// (if fresh enough; but no less than specified maximum age).
        /// </summary>
        /// <param name="readEntryArray">
        /// An array of <see cref="UAReadEntry"/> objects specifying the operations
        /// to perform.
        /// </param>
        /// <param name="maximumAgeArray">
        /// An array specifying maximum cache age.
        /// </param>
        /// <param name="exceptionArray">
        /// An array of exceptions. <b>Null</b> array elements mean successful read and translation of
        /// the specified OPC UA attribute.
        /// </param>
        /// <param name="attributeDataArray">
        /// An array of <see cref="UAAttributeData"/> instances.
        /// </param>
        /// <param name="warningsArray">
        /// An array of lists of warnings, i.e. exceptions that did not cause the read or translation
        /// fail, but were encountered and do signify an important information.
        /// </param>
        /// <remarks>
        /// <para>
        /// If the attribute was not present in cache (either because the entry was initially missing,
        /// or it actually was evicted due aging), the engine will perform
        /// <see cref="UASession.ReadAttributes(UAReadEntry[],Opc.Ua.TimestampsToReturn,out System.Exception[])">
        /// UASession.ReadAttributes</see> method, storing the result in the cache, and returning the actual result to the caller.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void ReadAttributes([NotNull] UAReadEntry[] readEntryArray,
            [NotNull] double[] maximumAgeArray, [NotNull] out System.Exception[] exceptionArray,
            [NotNull] out UAAttributeData[] attributeDataArray,
            [NotNull] out List<System.Exception>[] warningsArray)
        {
            // Contracts only; with contract checking off, a null array fails below with a
            // NullReferenceException instead of ArgumentNullException.
            Contract.Requires<ArgumentNullException>(readEntryArray != null);
            Contract.Requires<ArgumentException>((readEntryArray == null) || Contract.ForAll(readEntryArray, descriptor => descriptor != null),
                "At least one UAReadDescriptor is a null reference.");
            // Nothing checks that maximumAgeArray is as long as readEntryArray. A shorter array
            // throws IndexOutOfRangeException in the grouping loop, and extra elements are
            // ignored.
            Contract.Requires<ArgumentNullException>(maximumAgeArray != null);

            // All three output arrays have one slot per read entry. The group loop fills each slot
            // exactly once, through the original index kept with each entry.
            var count = readEntryArray.Length;
            exceptionArray = new System.Exception[count];
            attributeDataArray = new UAAttributeData[count];
            warningsArray = new List<System.Exception>[count];

            // Group attribute read entries (in their indexed form)
            // by the age, there may be maximally as many groups are there are distinct maximum age values.
            var lookup = new Dictionary<double, List<KeyValuePair<int, UAReadEntry>>>();
            // Reads are grouped by age. Entries with ages 0, 500 and 0 give two groups, {0: [0,
            // 2], 500: [1]}, and so two server calls instead of three.
            for (var index = 0; index < count; index++)
            {
                var descriptor = readEntryArray[index];
                var maximumAge = maximumAgeArray[index];
                List<KeyValuePair<int, UAReadEntry>> list;
                // With an empty read entry array the lookup stays empty, no read is made, and the
                // three output arrays are returned with length zero.
                if (!lookup.TryGetValue(maximumAge, out list))
                {
                    list = new List<KeyValuePair<int, UAReadEntry>>();
                    // The key is known to be absent here, so adding it cannot hit a duplicate.
                    lookup.AddNew(maximumAge, list);
                }
                list.Add(new KeyValuePair<int, UAReadEntry>(index, descriptor));
            }

            // Now, make a bunch of ReadAttributes() calls, one for each group.
            foreach (var pair in lookup)
            {
                var maximumAge = pair.Key;
                var list = pair.Value;

                // Setup variables to receive the results from ReadAttributes
                var descriptorArray = new UAReadEntry[list.Count];
                int listIndex = 0;
                foreach (var indexDescriptor in list)
                {
                    descriptorArray[listIndex++] = indexDescriptor.Value;
                }

                System.Exception[] subExceptionArray;
                UAAttributeData[] subAttributeDataArray;
                List<System.Exception>[] subWarningsArray;
                // This is the overload that takes one maximum age for all its entries. Its result
                // arrays are read by position and must match descriptorArray in length and order.
                ReadAttributes(descriptorArray, maximumAge, TimestampsToReturn.Both,
                    out subExceptionArray, out subAttributeDataArray, out subWarningsArray);

                // listIndex walks the sub-results in the same order the entries were copied into
                // descriptorArray, so position i maps back to list[i].Key.
                listIndex = 0;
                foreach (var index in list.Select(indexDescriptor => indexDescriptor.Key))
                {
                    var exception = subExceptionArray[listIndex];
                    var attributeData = subAttributeDataArray[listIndex];
                    var warnings = subWarningsArray[listIndex];
                    // Each entry is assumed to have exactly one of an exception or attribute data,
                    // never both and never neither.
                    Contract.Assume((exception == null) || (attributeData == null));
                    Contract.Assume((exception != null) || (attributeData != null));

                    exceptionArray[index] = exception;
                    attributeDataArray[index] = attributeData;
                    warningsArray[index] = warnings;
                    listIndex++;
                }
            }
            // This holds only if every index was covered by some group, which the grouping loop
            // ensures for count entries.
            Contract.Assume(Contract.ForAll(warningsArray, list => list != null));
        }

        /// <summary>
        /// Releases a specified smart subscription.
        /// </summary>
        /// <param name="smartSubscription">
        /// The smart subscription.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Value of the <paramref name="smartSubscription"/> parameter is a <c>null</c> reference
        /// (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void ReleaseSmartSubscription([NotNull] UASmartSubscription smartSubscription)
        {
            Contract.Requires<ArgumentNullException>(smartSubscription != null);
            // UsageCount must be at least 1, so each release has to pair with an earlier
            // RequestSmartSubscription.
            Contract.Requires((smartSubscription == null) || (smartSubscription.UsageCount >= 1));

            smartSubscription.UsageCount--;
            // Only the last release tears the subscription down. It is removed from the dictionary
            // first, so a later request for the same parameters creates a new one instead of
            // reusing this disposed instance.
            if (smartSubscription.UsageCount == 0)
            {
                // RemoveExisting expects the key to be present. That holds because the dictionary
                // entry is only removed here, when the count reaches zero.
                _smartSubscriptionDictionary.RemoveExisting(smartSubscription.SubscriptionParameters);
                RemoveSubscription(smartSubscription);
                smartSubscription.Dispose();
            }
        }

        /// <summary>
        /// Allocates (possibly new) <see cref="UASmartSubscription"/> for specified
        /// <see cref="UASubscriptionParameters"/>.
        /// </summary>
        /// <param name="subscriptionParameters">
        /// The <see cref="UASubscriptionParameters"/> instance specifying the
        /// parameters to make the allocation for.
        /// </param>
        /// <returns>
        /// A <see cref="UASmartSubscription"/> instance.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Value of the <paramref name="subscriptionParameters"/> parameter
        /// is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [NotNull]
        public UASmartSubscription RequestSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            UASmartSubscription smartSubscription;
            // Subscriptions are shared by parameter equality, so requests with equal parameters
            // get the same instance and raise its UsageCount.
            if (!_smartSubscriptionDictionary.TryGetValue(subscriptionParameters, out smartSubscription))
            {
                // Before it is stored, the new subscription is configured and added to the
                // session, so a failure in either step leaves the dictionary unchanged.
                smartSubscription = CreateSmartSubscription(subscriptionParameters);
                AddSubscription(smartSubscription);
                _smartSubscriptionDictionary.Add(subscriptionParameters, smartSubscription);
            }
            // Every call, new or reused, adds one usage, so each call needs exactly one
            // ReleaseSmartSubscription.
            smartSubscription.UsageCount++;
            return smartSubscription;
        }

        /// <summary>
        /// Creates new client session parameters.
        /// </summary>
        /// <returns>
        /// The default smart session parameters.
        /// </returns>
        [NotNull]
        protected override UAClientSessionParameters CreateClientSessionParameters()
        {
            return UASmartSessionParameters.Default;
        }

        /// <summary>
        /// Creates a <see cref="UASmartSubscription"/> instance.
        /// </summary>
        /// <param name="subscriptionParameters">
        /// The subscription parameters.
        /// </param>
        /// <returns>
        /// A <see cref="UASmartSubscription"/> instance.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// Value of the <paramref name="subscriptionParameters"/> parameter
        /// is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        protected virtual UASmartSubscription NewSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            return new UASmartSubscription(subscriptionParameters);
        }

        /// <summary>
        /// Occurs when the engine changes.
        /// </summary>
        /// <param name="oldValue">
        /// The old engine.
        /// </param>
        [SecuritySafeCritical]
        protected override void OnEngineChange([CanBeNull] UAEngine oldValue)
        {
            base.OnEngineChange(oldValue);
            // This cast throws InvalidCastException if the engine is not a UASmartEngine. A null
            // engine leaves SmartEngine null.
            SmartEngine = (UASmartEngine) Engine;
        }

        /// <summary>
        /// Sets up the client parameters of the specified smart subscription.
        /// </summary>
        /// <param name="smartSubscription">
        /// The smart subscription.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupClientSubscription([NotNull] UASmartSubscription smartSubscription)
        {
            Contract.Requires<ArgumentNullException>(smartSubscription != null);
            // The session defaults are copied, so later changes to the session's parameters do not
            // reach subscriptions already created.
            smartSubscription.ClientMonitoredItemParameters = new UAClientMonitoredItemParameters(ClientMonitoredItemParameters);
            smartSubscription.ClientSubscriptionParameters = new UAClientSubscriptionParameters(ClientSubscriptionParameters);
        }


        /// <summary>
        /// Gets or sets the usage count.
        /// </summary>
        /// <value>
        /// The usage count.
        /// </value>
        public int UsageCount { get; set; }

        /// <summary>
        /// Starts a new hold period with a specified duration, possibly extending current hold.
        /// </summary>
        /// <param name="period">
        /// The duration of new hold period, specified in milliseconds.
        /// </param>
        internal void HoldFor(int period)
        {
            // Environment.TickCount wraps around after about 24.9 days, so hold times are compared
            // only through the TimePlus helpers, never by plain subtraction.
            var currentTick = Environment.TickCount;
            // A hold can only be extended. During an active hold, a shorter new period is raised
            // to the time remaining on the current hold.
            if (IsHeldAt(currentTick))
            {
                // If the new request period is shorter, don't accept it
                var currentHoldPeriod = TimePlus.TimeoutSince(_holdTick, _holdPeriod, currentTick);
                if (period < currentHoldPeriod)
                {
                    period = currentHoldPeriod;
                }
            }
            // The hold restarts at the current tick, with the possibly raised period measured from
            // now.
            _holdTick = currentTick;
            _holdPeriod = period;
        }

        /// <summary>
        /// Determines whether this instance is held at the specified tick count.
        /// </summary>
        /// <param name="tickCount">
        /// The tick count, obtained as <c>Environment.TickCount</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if this instance is held; otherwise, <c>false</c>.
        /// </returns>
        internal bool IsHeldAt(int tickCount)
        {
            return !TimePlus.IsIntervalOver(_holdTick, _holdPeriod, tickCount);
        }

        /// <summary>
        /// Creates a <see cref="UASmartSubscription"/> instance.
        /// </summary>
        /// <param name="subscriptionParameters">
        /// The subscription parameters.
        /// </param>
        /// <returns>
        /// UASmartSubscription.
        /// </returns>
        [NotNull]
        private UASmartSubscription CreateSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            // The parameters are copied, so the subscription does not share the caller's instance,
            // which is also used as the dictionary key.
            var smartSubscription = NewSmartSubscription(new UASubscriptionParameters(subscriptionParameters));
            SetupClientSubscription(smartSubscription);
            return smartSubscription;
        }
    }
}
