using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    ///   A class containing extension methods for <see cref="IEasyDAClient">IEasyDAClient</see> interface.
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static byte GetPropertyValueByte([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // These checks depend on the Code Contracts binary rewriter, which turns a false
            // condition into an ArgumentNullException. They run in the order written, so when
            // several arguments are null, the first one listed is the one reported. No
            // ServerDescriptor is built until all five checks pass.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built from the machine name and class on every call. This
            // class holds no fields, so nothing about the server is kept from one call to the
            // next. The item ID and property ID go on exactly as given. The overload chosen is the
            // one whose first argument is a ServerDescriptor, so this method does not call itself.
            return easyDAClient.GetPropertyValueByte(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static char GetPropertyValueChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,  [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // The descriptor overloads check all four arguments for null and do nothing else with
            // them. Each descriptor is handed on without being read or altered here. The methods
            // are static and keep no state of their own, so the thread safety of a call rests on
            // the client instance.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A char is a single UTF-16 code unit, from 0 to 65,535. A character outside the Basic
            // Multilingual Plane needs two code units and cannot be held in one char.
            return GetPropertyValue<char>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static char GetPropertyValueChar([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // Each machine-name overload checks all five arguments before it builds a
            // ServerDescriptor. A null machine name or server class is reported here, and never
            // reaches the ServerDescriptor constructor.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This wraps the machine name and class in a new ServerDescriptor, as the byte
            // overload does. The item ID and property ID go on unchanged to the char overload that
            // takes a ServerDescriptor.
            return easyDAClient.GetPropertyValueChar(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static DateTime GetPropertyValueDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // The null checks come first, so a failure is reported before any request is made to
            // the server.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // No time-zone conversion is done here. The DateTime, including its Kind, is returned
            // exactly as GetPropertyValue<DateTime> gives it.
            return GetPropertyValue<DateTime>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static DateTime GetPropertyValueDateTime([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This builds the ServerDescriptor from the machine name and class on each call, then
            // hands on the item ID and property ID as given.
            return easyDAClient.GetPropertyValueDateTime(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static decimal GetPropertyValueDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A decimal holds 28 to 29 significant digits with no binary rounding. A value such as
            // 0.1 is exact here, whereas it is only approximate as a double.
            return GetPropertyValue<decimal>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static decimal GetPropertyValueDecimal([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This is the same wrapping as the other machine-name overloads: a new
            // ServerDescriptor on each call, with the item and property passed on unchanged.
            return easyDAClient.GetPropertyValueDecimal(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static double GetPropertyValueDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A double holds about 15 to 16 significant digits. Whole numbers are exact only up to
            // 9,007,199,254,740,992, and the next integer, 9,007,199,254,740,993, has no exact
            // double form.
            return GetPropertyValue<double>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static double GetPropertyValueDouble([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This overload builds a new ServerDescriptor and returns the double it gets back,
            // unchanged.
            return easyDAClient.GetPropertyValueDouble(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static short GetPropertyValueInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A short holds -32,768 to 32,767. A property value outside that range cannot come
            // back unchanged through this method, and this method does not widen it.
            return GetPropertyValue<short>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static short GetPropertyValueInt16([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // The range rules of the short result apply here too, because the ServerDescriptor
            // overload this calls returns a short.
            return easyDAClient.GetPropertyValueInt16(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static int GetPropertyValueInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // An int holds -2,147,483,648 to 2,147,483,647. Use GetPropertyValueInt64 for
            // properties that can exceed this range.
            return GetPropertyValue<int>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static int GetPropertyValueInt32([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // The range rules of the int result apply here too, because the ServerDescriptor
            // overload this calls returns an int.
            return easyDAClient.GetPropertyValueInt32(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static long GetPropertyValueInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A long holds -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807, which is the
            // widest integer range among these methods.
            return GetPropertyValue<long>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyDescriptor">OPC property ID and related information.</param>
        public static long GetPropertyValueInt64([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected here. An empty machine name, server class or item ID passes
            // these checks and goes on to the ServerDescriptor and the client as it is.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // Unlike the other overloads that take a machine name, this one takes a
            // DAPropertyDescriptor rather than a DAPropertyId. It passes the descriptor on
            // unchanged, together with the item ID, in the call that takes a ServerDescriptor.
            return easyDAClient.GetPropertyValueInt64(new ServerDescriptor(machineName, serverClass),
                itemId, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static IntPtr GetPropertyValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // IntPtr is 4 bytes wide in a 32-bit process and 8 bytes wide in a 64-bit one, so the
            // range of this result depends on how the process runs. A property value of
            // 3,000,000,000 fits in the result only in a 64-bit process, because the 32-bit limit
            // is 2,147,483,647.
            return GetPropertyValue<IntPtr>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static IntPtr GetPropertyValueIntPtr([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // The width of the result still depends on whether the process is 32-bit or 64-bit.
            // Only the way the server is named differs from the descriptor overload.
            return easyDAClient.GetPropertyValueIntPtr(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        public static float GetPropertyValueSingle([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A float holds about 7 significant digits. For example, 16,777,217 has no exact float
            // form, and its nearest float value is 16,777,216. Use GetPropertyValueDouble or
            // GetPropertyValueDecimal when more digits matter.
            return GetPropertyValue<float>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        public static float GetPropertyValueSingle([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // The precision limit of about 7 digits applies here as well, because this overload
            // returns the same float type.
            return easyDAClient.GetPropertyValueSingle(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        [NotNull]
        public static string GetPropertyValueString([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // As in the other descriptor overloads, only null is rejected here, and the
            // descriptors are not inspected.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // The text is returned exactly as received, with no trimming, conversion or null check
            // in this method. The [NotNull] promise on this method therefore rests on
            // GetPropertyValue<string>.
            return GetPropertyValue<string>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        [NotNull]
        public static string GetPropertyValueString([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This returns whatever the ServerDescriptor overload gives, with no change to the
            // text.
            return easyDAClient.GetPropertyValueString(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="serverDescriptor">A <see cref="ServerDescriptor"/> containing the server object location and class.</param>
        /// <param name="nodeDescriptor">A <see cref="DANodeDescriptor"/> containing the OPC node.</param>
        /// <param name="propertyDescriptor">
        ///   A <see cref="DAPropertyDescriptor"/> containing the OPC property.
        /// </param>
        [NotNull]
        public static bool[] GetPropertyValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // As in the other descriptor overloads, only a null argument stops the call before it
            // reaches GetPropertyValue<bool[]>.
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // The array comes straight from GetPropertyValue<bool[]>. Whether it can be empty, and
            // whether callers share it, is decided there rather than here. Copy it before changing
            // it if other code may hold the same reference.
            return GetPropertyValue<bool[]>(easyDAClient, serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        ///   Gets the requested property value from the server.
        /// </summary>
        /// <param name="easyDAClient">The easyDAClient.</param>
        /// <param name="machineName">Machine name where the server is located.</param>
        /// <param name="serverClass">
        ///   The programmatic identifier (ProgID) or class identifier (CLSID) of the OPC server
        ///   object class.
        /// </param>
        /// <param name="itemId">The OPC item ID.</param>
        /// <param name="propertyId">OPC property ID.</param>
        [NotNull]
        public static bool[] GetPropertyValueArrayOfBoolean([NotNull] this IEasyDAClient easyDAClient,
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");

            // This returns the array from the ServerDescriptor overload as it is, without copying
            // it.
            return easyDAClient.GetPropertyValueArrayOfBoolean(new ServerDescriptor(machineName, serverClass),
                itemId, propertyId);
        }
    }
}
