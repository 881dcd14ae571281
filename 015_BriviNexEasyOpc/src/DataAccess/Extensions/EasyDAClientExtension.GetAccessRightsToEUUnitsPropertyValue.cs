/*
 * Extension methods on IEasyDAClient read one OPC Data Access item property each and return it as
 * a typed .NET value. Every property has two overloads. The descriptor overload checks its
 * arguments with Code Contracts, then calls one typed getter on the client (Int32, Int16, Double,
 * String or ArrayOfString) with a fixed DAPropertyIds constant. The string overload builds a new
 * ServerDescriptor from the machine name and server class, then passes it and the item ID to the
 * descriptor overload. No state is kept between calls, so each call is a separate server read.
 */
namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.ComInterop;

    public static partial class EasyDAClientExtension
    {
        #region Misc

        /// <summary>
        /// Reads the access-rights property as a 32-bit integer and converts it to DAAccessRight,
        /// so callers get enum flags rather than a raw number.
        /// </summary>
        [NotNull]
        public static DAAccessRight GetAccessRightsPropertyValue(
            [NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor)
        {
            // Code Contracts preconditions run before any server call; a failed one raises
            // ArgumentNullException, with the parameter name passed as the message text.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // The Int32 result is first cast to uint and then to the enum, which keeps all 32 bits
            // in the default unchecked context; for example, a read of 3 becomes
            // (DAAccessRight)3u, and a read of -1 becomes 0xFFFFFFFF rather than a negative value.
            return (DAAccessRight) (uint) easyDAClient.GetPropertyValueInt32(serverDescriptor, nodeDescriptor,
                DAPropertyIds.AccessRights);
        }

        /// <summary>
        /// Convenience overload for callers without descriptors; it repeats the null checks for its
        /// own string parameters because they are not the ones the delegated overload checks.
        /// </summary>
        [NotNull]
        public static DAAccessRight GetAccessRightsPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            // A fresh ServerDescriptor is built on every call and the item ID string goes into the
            // node-descriptor position, so both overloads end in the same typed read.
            return GetAccessRightsPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass),
                itemId);
        }

        /// <summary>
        /// Returns the alarm area list property as a string array, read with the array-of-strings
        /// getter.
        /// </summary>
        [NotNull]
        public static string[] GetAlarmAreaListPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // This postcondition promises a non-null array, so it holds only if
            // GetPropertyValueArrayOfString never returns null; an empty array still meets it.
            Contract.Ensures(Contract.Result<string[]>() != null);

            // The property ID is the only thing that separates this read from the EU information
            // read below, which uses the same getter.
            return easyDAClient.GetPropertyValueArrayOfString(serverDescriptor, nodeDescriptor,
                DAPropertyIds.AreaList);
        }

        /// <summary>
        /// String-based overload of the area list read; it carries the same non-null postcondition
        /// as the method it calls.
        /// </summary>
        [NotNull]
        public static string[] GetAlarmAreaListPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string[]>() != null);

            // Delegates to the descriptor overload, so the area list ID and the getter choice live
            // in one place.
            return GetAlarmAreaListPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass),
                itemId);
        }

        /// <summary>
        /// Reads the alarm quick help property as a string through the string getter.
        /// </summary>
        [NotNull]
        public static string GetAlarmQuickHelpPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // Code Contracts requires Ensures to sit in the contract block with the Requires
            // calls, ahead of the return statement.
            Contract.Ensures(Contract.Result<string>() != null);

            // Passes DAPropertyIds.AlarmQuickHelp unchanged; the server's answer is returned as
            // is, with no trimming or fallback.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor,
                DAPropertyIds.AlarmQuickHelp);
        }

        /// <summary>
        /// Overload that takes the machine name, server class and item ID as strings and forwards
        /// them as descriptors.
        /// </summary>
        [NotNull]
        public static string GetAlarmQuickHelpPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            return GetAlarmQuickHelpPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the close label property as a string.
        /// </summary>
        [NotNull]
        public static string GetCloseLabelPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The non-null result here depends on GetPropertyValueString; an empty string still
            // satisfies the contract.
            Contract.Ensures(Contract.Result<string>() != null);

            // Only DAPropertyIds.CloseLabel is requested; there is no caching, so repeated calls
            // query the server each time.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor, DAPropertyIds.CloseLabel);
        }

        /// <summary>
        /// String-based overload of the close label read.
        /// </summary>
        [NotNull]
        public static string GetCloseLabelPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            // The new ServerDescriptor lives only for this call.
            return GetCloseLabelPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the alarm change rate limit as a double; no Ensures is declared because a value
        /// type cannot be null.
        /// </summary>
        public static double GetChangeRateLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // Uses the Double getter with AlarmChangeRateLimit, so any conversion of the server's
            // value to double happens inside the client.
            return easyDAClient.GetPropertyValueDouble(serverDescriptor, nodeDescriptor,
                DAPropertyIds.AlarmChangeRateLimit);
        }

        /// <summary>
        /// String-based overload of the change rate limit read; it checks its string arguments
        /// before building the descriptor.
        /// </summary>
        public static double GetChangeRateLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            return GetChangeRateLimitPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass),
                itemId);
        }

        /// <summary>
        /// Reads the condition logic property as a string.
        /// </summary>
        [NotNull]
        public static string GetConditionLogicPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Ensures(Contract.Result<string>() != null);

            // Same string getter as the other text properties; only the ConditionLogic ID differs.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor, DAPropertyIds.ConditionLogic);
        }

        /// <summary>
        /// String-based overload of the condition logic read.
        /// </summary>
        [NotNull]
        public static string GetConditionLogicPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            return GetConditionLogicPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the condition status property as a string.
        /// </summary>
        [NotNull]
        public static string GetConditionStatusPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Ensures(Contract.Result<string>() != null);

            // Passes DAPropertyIds.ConditionStatus to the string getter and returns its result
            // directly.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor,
                DAPropertyIds.ConditionStatus);
        }

        /// <summary>
        /// String-based overload of the condition status read.
        /// </summary>
        [NotNull]
        public static string GetConditionStatusPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            return GetConditionStatusPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass),
                itemId);
        }

        /// <summary>
        /// Reads the item's data type property as a 16-bit integer and maps it to VarType.
        /// </summary>
        [NotNull]
        public static VarType GetDataTypePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // The Int16 is cast to ushort before the enum conversion, so a stored value of -1
            // becomes 65535 instead of a negative VarType; values from 0 to 32767 pass through
            // unchanged, for example 5 stays 5.
            return (VarType) (ushort) easyDAClient.GetPropertyValueInt16(serverDescriptor, nodeDescriptor,
                DAPropertyIds.DataType);
        }

        /// <summary>
        /// String-based overload of the data type read; the 16-bit conversion happens only in the
        /// descriptor overload.
        /// </summary>
        [NotNull]
        public static VarType GetDataTypePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            // Forwards to the descriptor overload, which does the read and the cast.
            return GetDataTypePropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the deadband property as a double.
        /// </summary>
        public static double GetDeadbandPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // One Double getter call with DAPropertyIds.Deadband; there is no range check, so the
            // caller receives whatever the server reports.
            return easyDAClient.GetPropertyValueDouble(serverDescriptor, nodeDescriptor, DAPropertyIds.Deadband);
        }

        /// <summary>
        /// String-based overload of the deadband read.
        /// </summary>
        public static double GetDeadbandPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            return GetDeadbandPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the description property as a string.
        /// </summary>
        [NotNull]
        public static string GetDescriptionPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Ensures(Contract.Result<string>() != null);

            // Requests DAPropertyIds.Description through the string getter.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor, DAPropertyIds.Description);
        }

        /// <summary>
        /// String-based overload of the description read.
        /// </summary>
        [NotNull]
        public static string GetDescriptionPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            return GetDescriptionPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the alarm deviation limit as a double.
        /// </summary>
        public static double GetDeviationLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // Uses the same Double getter as the deadband and change rate limit reads; only the
            // AlarmDeviationLimit ID changes.
            return easyDAClient.GetPropertyValueDouble(serverDescriptor, nodeDescriptor,
                DAPropertyIds.AlarmDeviationLimit);
        }

        /// <summary>
        /// String-based overload of the deviation limit read.
        /// </summary>
        public static double GetDeviationLimitPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            return GetDeviationLimitPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass),
                itemId);
        }

        /// <summary>
        /// Reads the engineering unit information property as a string array.
        /// </summary>
        [NotNull]
        public static string[] GetEUInfoPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Ensures(Contract.Result<string[]>() != null);

            // The EUInformation ID is read with the array-of-strings getter, so the result keeps
            // the server's element order and count.
            return easyDAClient.GetPropertyValueArrayOfString(serverDescriptor, nodeDescriptor,
                DAPropertyIds.EUInformation);
        }

        /// <summary>
        /// String-based overload of the EU information read.
        /// </summary>
        [NotNull]
        public static string[] GetEUInfoPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string[]>() != null);

            return GetEUInfoPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the EU type property and returns the raw Int32 with no enum mapping, unlike the
        /// access-rights read.
        /// </summary>
        public static int GetEUTypePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // The value from GetPropertyValueInt32 is returned unchanged, so callers must
            // interpret the number themselves.
            return easyDAClient.GetPropertyValueInt32(serverDescriptor, nodeDescriptor, DAPropertyIds.EUType);
        }

        /// <summary>
        /// String-based overload of the EU type read.
        /// </summary>
        public static int GetEUTypePropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");

            return GetEUTypePropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        /// <summary>
        /// Reads the engineering units property, such as a unit label, as a string.
        /// </summary>
        [NotNull]
        public static string GetEUUnitsPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Ensures(Contract.Result<string>() != null);

            // Uses DAPropertyIds.EngUnits with the string getter.
            return easyDAClient.GetPropertyValueString(serverDescriptor, nodeDescriptor, DAPropertyIds.EngUnits);
        }

        /// <summary>
        /// String-based overload of the engineering units read.
        /// </summary>
        [NotNull]
        public static string GetEUUnitsPropertyValue([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Ensures(Contract.Result<string>() != null);

            // Builds the ServerDescriptor and forwards the item ID, as every string overload does.
            return GetEUUnitsPropertyValue(easyDAClient, new ServerDescriptor(machineName, serverClass), itemId);
        }

        #endregion
    }
}
