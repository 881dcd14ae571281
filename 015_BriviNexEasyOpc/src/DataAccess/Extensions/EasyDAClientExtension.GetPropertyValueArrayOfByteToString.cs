using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Easy access to the EasyDAClient methods for frequently needed combinations of parameters.
    /// </summary>
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static byte[] GetPropertyValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Keep the contract calls as the first statements in the body, because Code Contracts
            // treats only that leading block as preconditions. The generic Requires form throws
            // ArgumentNullException only after the assembly has been processed by the Code
            // Contracts binary rewriter. The CA1062 suppressions on this method rely on these
            // checks. Only null is rejected, so a descriptor that is not null goes on to the read
            // unchanged.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // The type argument fixes the element type of the result, and a byte element holds 0
            // to 255. The array from GetPropertyValue is returned as is, without copying, so the
            // NotNull on this method depends on that call. Nothing here catches exceptions, so a
            // failed read reaches the caller unchanged.
            return easyDAClient.GetPropertyValue<byte[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static byte[] GetPropertyValueArrayOfByte([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // All five arguments are checked before the ServerDescriptor is constructed. A null
            // machineName or serverClass is therefore reported under the caller's parameter name
            // rather than from inside that constructor. Empty strings pass, because only null is
            // rejected.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built from machineName and serverClass on every call. The
            // read itself happens in the overload called here, which receives itemId and
            // propertyId unchanged.
            return easyDAClient.GetPropertyValueArrayOfByte(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static char[] GetPropertyValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // These are the same preconditions as in the byte overload. They must stay ahead of
            // every other statement for the rewriter to treat them as preconditions.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A char element is one UTF-16 code unit, not a whole character, so a character above
            // U+FFFF takes two elements as a surrogate pair. The result is not joined into a
            // string here.
            return easyDAClient.GetPropertyValue<char[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static char[] GetPropertyValueArrayOfChar([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // These checks run before the ServerDescriptor is built, so a null machine name or
            // server class is reported under its own parameter name.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // Only the server part is wrapped here. itemId and propertyId go on unchanged to the
            // overload that performs the read.
            return easyDAClient.GetPropertyValueArrayOfChar(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static System.DateTime[] GetPropertyValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected here, so descriptors that are not null always reach
            // GetPropertyValue.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // Each DateTime carries a Kind. Nothing here converts between local time and UTC, so
            // the values keep whatever Kind the client gives them.
            return easyDAClient.GetPropertyValue<System.DateTime[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static System.DateTime[] GetPropertyValueArrayOfDateTime([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // The null checks run before the ServerDescriptor is built, and empty strings are not
            // rejected.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // This builds the ServerDescriptor from the two strings and passes the rest through,
            // so this overload and the descriptor overload return elements of the same type.
            return easyDAClient.GetPropertyValueArrayOfDateTime(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static decimal[] GetPropertyValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // The preconditions come first so that the rewriter treats them as preconditions. Each
            // one throws ArgumentNullException naming the argument that was null.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A decimal element takes 16 bytes and holds 28 to 29 significant digits. Nothing here
            // rounds or scales the values.
            return easyDAClient.GetPropertyValue<decimal[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static decimal[] GetPropertyValueArrayOfDecimal([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built on every call, and the read happens in the overload
            // called here.
            return easyDAClient.GetPropertyValueArrayOfDecimal(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static double[] GetPropertyValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected, so descriptors that are not null go straight on to the read.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A double keeps about 15 to 17 significant digits, so above 2^53
            // (9,007,199,254,740,992) not every integer is exact. Nothing here rounds the values.
            return easyDAClient.GetPropertyValue<double[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static double[] GetPropertyValueArrayOfDouble([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // The checks run before the ServerDescriptor is constructed, so a null server part is
            // reported under its own parameter name.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // Only the server part is wrapped, and itemId and propertyId go on unchanged.
            return easyDAClient.GetPropertyValueArrayOfDouble(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static short[] GetPropertyValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // These preconditions must remain the leading statements for Code Contracts to treat
            // them as such.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // Requesting short[] fixes each element at 16 bits, with a range of -32,768 to 32,767,
            // so use the overload whose width fits the property.
            return easyDAClient.GetPropertyValue<short[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static short[] GetPropertyValueArrayOfInt16([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // Null is rejected here, but empty strings pass through to the ServerDescriptor and
            // the read.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // The ServerDescriptor is built here, and the element type stays short, matching the
            // descriptor overload.
            return easyDAClient.GetPropertyValueArrayOfInt16(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static int[] GetPropertyValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected, so descriptors that are not null always reach
            // GetPropertyValue.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // An int element holds -2,147,483,648 to 2,147,483,647. The array is returned without
            // copying.
            return easyDAClient.GetPropertyValue<int[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static int[] GetPropertyValueArrayOfInt32([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // The checks run before the ServerDescriptor is constructed, so a null argument is
            // reported under its own name.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built on every call, and the read happens in the overload
            // called here.
            return easyDAClient.GetPropertyValueArrayOfInt32(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static long[] GetPropertyValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // These preconditions must remain the first statements so that the rewriter treats
            // them as preconditions.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A long element holds -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807.
            // Nothing here narrows or widens the values.
            return easyDAClient.GetPropertyValue<long[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static long[] GetPropertyValueArrayOfInt64([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // Null is rejected here, but empty strings are not.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // Only the server part is wrapped, and the element type stays long.
            return easyDAClient.GetPropertyValueArrayOfInt64(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static System.IntPtr[] GetPropertyValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected, so descriptors that are not null always reach
            // GetPropertyValue.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit process. The same call
            // therefore returns elements of a different width depending on the process that runs
            // it.
            return easyDAClient.GetPropertyValue<System.IntPtr[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static System.IntPtr[] GetPropertyValueArrayOfIntPtr([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // The checks run before the ServerDescriptor is constructed, so a null server part is
            // reported under its own name.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built on every call. The element width still follows the
            // bitness of the running process.
            return easyDAClient.GetPropertyValueArrayOfIntPtr(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static float[] GetPropertyValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // These preconditions must remain the leading statements for Code Contracts to treat
            // them as preconditions.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // A float keeps about 7 significant digits. For example, 16,777,217 is stored as
            // 16,777,216, and nothing here rounds or widens the values.
            return easyDAClient.GetPropertyValue<float[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static float[] GetPropertyValueArrayOfSingle([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // Null is rejected here, but empty strings pass through to the ServerDescriptor.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // Only the server part is wrapped, and itemId and propertyId go on unchanged.
            return easyDAClient.GetPropertyValueArrayOfSingle(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }


        /// <summary>
        /// Reads a property value from data access server using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="serverDescriptor">The server descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "nodeDescriptor", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyDescriptor", Justification = "Contracts are used")]
        public static string[] GetPropertyValueArrayOfString([NotNull] this IEasyDAClient easyDAClient, [NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
        {
            // Only null is rejected, so descriptors that are not null always reach
            // GetPropertyValue.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<System.ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            // The NotNull on this method covers the returned array, not its elements, so it makes
            // no claim about the individual strings. The array is returned without copying.
            return easyDAClient.GetPropertyValue<string[]>(serverDescriptor, nodeDescriptor, propertyDescriptor);
        }

        /// <summary>
        /// Reads a property value from data access server; the node is conveniently specified as directly item ID, using default values for some parameters, handling errors
        /// in the standard way.
        /// </summary>
        /// <param name="easyDAClient">The easy DA client.</param>
        /// <param name="machineName">Name of the machine to connect to.</param>
        /// <param name="serverClass">The programmatic identifier of the DA server class.</param>
        /// <param name="itemId">The item ID of the node.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The property value.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "easyDAClient", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "machineName", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "serverClass", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "itemId", Justification = "Contracts are used")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "propertyId", Justification = "Contracts are used")]
        public static string[] GetPropertyValueArrayOfString([NotNull] this IEasyDAClient easyDAClient, [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId, [NotNull] DAPropertyId propertyId)
        {
            // The checks run before the ServerDescriptor is constructed, so a null argument is
            // reported under its own parameter name.
            Contract.Requires<System.ArgumentNullException>(easyDAClient != null, "easyDAClient");
            Contract.Requires<System.ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<System.ArgumentNullException>(serverClass != null, "serverClass");
            Contract.Requires<System.ArgumentNullException>(itemId != null, "itemId");
            Contract.Requires<System.ArgumentNullException>(propertyId != null, "propertyId");

            // A new ServerDescriptor is built on every call, and the read happens in the overload
            // called here.
            return easyDAClient.GetPropertyValueArrayOfString(new ServerDescriptor(machineName, serverClass), itemId, propertyId);
        }
    }
}
