using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Extensions
{
    /// <summary>
    /// Contains extension methods for EasyAEClient.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public static class EasyAEClientExtension
    {
        /// <summary>
        /// Tries to find the specified event category on the specified server.
        /// </summary>
        /// <returns>True if the event category was found, false if not.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static bool FindEventCategory([NotNull] this EasyAEClient easyAEClient, [NotNull] ServerDescriptor serverDescriptor, long categoryId, [CanBeNull] out AECategoryElement categoryElement)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");

            // The full category list is queried from the server on every call. Repeated lookups
            // therefore cost one server round trip each.
            AECategoryElementCollection categoryElements = easyAEClient.QueryEventCategories(serverDescriptor);
            // When the id is not present, TryGetValue returns false and sets categoryElement to
            // its default.
            return categoryElements.TryGetValue(categoryId, out categoryElement);
        }

        /// <summary>
        /// Tries to find the specified condition in the specified event category on the specified server.
        /// </summary>
        /// <returns>True if the condition was found, false if not.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static bool FindEventCondition([NotNull] this EasyAEClient easyAEClient, [NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] string conditionName, [CanBeNull] out AEConditionElement conditionElement)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(conditionName != null, "conditionName");

            AECategoryElement categoryElement;
            // A missing category is reported the same way as a missing condition, so false does
            // not tell the caller which of the two was not found.
            if (!FindEventCategory(easyAEClient, serverDescriptor, categoryId, out categoryElement))
            {
                // An out parameter must be assigned on every path, so it is set to null before the
                // early return.
                conditionElement = null;
                return false;
            }

            // The condition name is looked up only within the category that was found. The same
            // name under another category is not matched.
            return categoryElement.ConditionElements.TryGetValue(conditionName, out conditionElement);
        }

        /// <summary>
        /// Acknowledges multiple conditions.
        /// </summary>
        /// <param name="easyAEClient">Instance of easyAEclient which performs acknowledgement for all arguments provided.</param>
        /// <param name="acknowledgeConditionArgumentsArray">Arguments of event conditions to be acknowledged.</param>
        /// <returns>Returns result of calling acknowledgement methods from easyAEClient. Error codes for exceptions are stored in OperationResult objects. </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static OperationResult[] AcknowledgeMultipleConditions([NotNull] this EasyAEClient easyAEClient, [NotNull] AEAcknowledgeConditionArguments[] acknowledgeConditionArgumentsArray)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(acknowledgeConditionArgumentsArray != null, "acknowledgeConditionArgumentsArray");
            // Null elements are rejected up front. Otherwise a null element would throw a
            // NullReferenceException inside the loop, which is not caught as an
            // OperationException.
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(Contract.ForAll(acknowledgeConditionArgumentsArray, elem => elem != null), "Null element in acknowledgeConditionArgumentsArray.");

            int length = acknowledgeConditionArgumentsArray.Length;
            var resultArray = new OperationResult[length];
            // Each condition is acknowledged on its own. An OperationException is recorded in its
            // slot and the loop goes on with the next element; any other exception type leaves the
            // method and discards the results gathered so far.
            for (int i = 0; i < length; i++)
            {
                AEAcknowledgeConditionArguments acknowledgeConditionArguments = acknowledgeConditionArgumentsArray[i];

                OperationResult result;
                try
                {
                    // Actual call
                    easyAEClient.AcknowledgeCondition(acknowledgeConditionArguments.ServerDescriptor, acknowledgeConditionArguments.SourceDescriptor,
                        acknowledgeConditionArguments.ConditionName, acknowledgeConditionArguments.ActiveTime, acknowledgeConditionArguments.Cookie,
                        acknowledgeConditionArguments.AcknowledgerId, acknowledgeConditionArguments.Comment);

                    // The State of the arguments is carried into the result so the caller can
                    // match each outcome to its request without relying on the index.
                    result = new OperationResult(acknowledgeConditionArguments.State);
                }
                catch (OperationException operationException)
                {
                    // The error code and inner exception are taken from the OperationException and
                    // stored with the same State, so a failed slot is never null. An empty input
                    // array yields an empty result array.
                    result = new OperationResult(acknowledgeConditionArguments.State, operationException.InnerException, operationException.ErrorCode);
                }
                // resultArray[i] always matches acknowledgeConditionArgumentsArray[i].
                resultArray[i] = result;
            }
            return resultArray;
        }

        /// <summary>
        /// Subscribes to multiple events.
        /// </summary>
        /// <param name="easyAEClient">Instance of easyAEclient which performs subscribing for all arguments provided.</param>
        /// <param name="eventsSubscriptionArgumentsArray">Arguments of event subscriptions.</param>
        /// <returns>Returns array of handles of created subscriptions.</returns>
        [NotNull]
        public static int[] SubscribeMultipleEvents([NotNull] this EasyAEClient easyAEClient, [NotNull] AEEventsSubscriptionArguments[] eventsSubscriptionArgumentsArray)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(eventsSubscriptionArgumentsArray != null, "eventsSubscriptionArgumentsArray");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(Contract.ForAll(eventsSubscriptionArgumentsArray, elem => elem != null), "Null element in eventsSubscriptionArgumentsArray.");

            // A null callback selects the overload that takes a callback. Passing null untyped
            // would be ambiguous, and the typed parameter resolves the call to that overload
            // instead of recursing into this method.
            return easyAEClient.SubscribeMultipleEvents(eventsSubscriptionArgumentsArray, null);
        }

        /// <summary>
        /// Subscribes to multiple events with callback for event notifications.
        /// </summary>
        /// <param name="easyAEClient">Instance of easyAEclient which performs subscribing for all arguments provided.</param>
        /// <param name="eventsSubscriptionArgumentsArray">Arguments of event subscriptions.</param>
        /// <param name="callback">Callback method invoked for event notifications.</param>
        /// <returns>Returns array of handles of created subscriptions.</returns>
        [NotNull]
        public static int[] SubscribeMultipleEvents([NotNull] this EasyAEClient easyAEClient, [NotNull] AEEventsSubscriptionArguments[] eventsSubscriptionArgumentsArray, [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(eventsSubscriptionArgumentsArray != null, "eventsSubscriptionArgumentsArray");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(Contract.ForAll(eventsSubscriptionArgumentsArray, elem => elem != null), "Null element in eventsSubscriptionArgumentsArray.");

            // Each element is wrapped with the same callback, so one handler, or none when it is
            // null, receives the notifications of every subscription in the call. The output array
            // keeps the input order.
            EasyAEEventsSubscriptionArguments[] easyArgs = Array.ConvertAll(eventsSubscriptionArgumentsArray,
                eventsSubscriptionArguments => new EasyAEEventsSubscriptionArguments(eventsSubscriptionArguments, callback));
            return easyAEClient.SubscribeMultipleEvents(easyArgs);
        }

        /// <summary>
        /// Subscribes to multiple events.
        /// </summary>
        /// <param name="easyAEClient">Instance of easyAEclient which performs subscribing for all arguments provided.</param>
        /// <param name="eventsSubscriptionArgumentsArray">Arguments of event subscriptions.</param>
        /// <returns>Returns array of handles of created subscriptions.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static int[] SubscribeMultipleEvents([NotNull] this EasyAEClient easyAEClient, [NotNull] EasyAEEventsSubscriptionArguments[] eventsSubscriptionArgumentsArray)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(eventsSubscriptionArgumentsArray != null, "eventsSubscriptionArgumentsArray");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(Contract.ForAll(eventsSubscriptionArgumentsArray, elem => elem != null), "Null element in eventsSubscriptionArgumentsArray.");

            int length = eventsSubscriptionArgumentsArray.Length;
            var handleArray = new int[length];
            // Subscriptions are made one at a time. If a call throws, the exception propagates and
            // the handles already created are never returned, so the caller cannot unsubscribe
            // them through this method.
            for (int i = 0; i < length; i++)
            {
                EasyAEEventsSubscriptionArguments easyEventsSubscriptionArguments = eventsSubscriptionArgumentsArray[i];

                // Actual call
                int handle = easyAEClient.SubscribeEvents(easyEventsSubscriptionArguments.ServerDescriptor, easyEventsSubscriptionArguments.SubscriptionParameters,
                    easyEventsSubscriptionArguments.RefreshWhenActive, easyEventsSubscriptionArguments.Callback, easyEventsSubscriptionArguments.State);

                // Handles are stored at the index of their arguments, so handleArray[i] always
                // belongs to eventsSubscriptionArgumentsArray[i].
                handleArray[i] = handle;
            }
            return handleArray;
        }

        /// <summary>
        /// Unsubscribes from multiple events defined by handles.
        /// </summary>
        /// <param name="easyAEClient">Instance of easyAEclient which performs unsubscribing for all arguments provided.</param>
        /// <param name="handles">Handles of event subscriptions to be unsubscribed.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void UnsubscribeMultipleEvents([NotNull] this EasyAEClient easyAEClient, [NotNull] IEnumerable<int> handles)
        {
            // Contract assertions
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(easyAEClient != null, "easyAEClient");
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(handles != null, "handles");

            // The handles are enumerated once and unsubscribed in order. If one call throws, the
            // handles after it stay subscribed. A lazy sequence is evaluated here, at enumeration
            // time.
            foreach (int handle in handles)
            {
                // Actual call
                easyAEClient.UnsubscribeEvents(handle);
            }
        }
    }
}
