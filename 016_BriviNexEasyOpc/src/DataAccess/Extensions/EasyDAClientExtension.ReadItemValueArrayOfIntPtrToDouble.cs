#pragma warning disable 1591

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Contains extension methods for <see cref="IEasyDAClient" />.
    /// </summary>
    public static partial class EasyDAClientExtension
    {
        /// <summary>
        /// Reads a native-sized integer array by machine name, server class and item id, with a
        /// value age. nint is 4 or 8 bytes wide depending on process bitness, so any element count
        /// maps to a different byte size on each. The method checks each reference argument for
        /// null, then checks valueAge, and then returns the local result unchanged.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static nint[] ReadItemValueArrayOfIntPtr(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            // valueAge is the one non-reference argument, so a null check cannot cover it. It must
            // instead pass DAUtilities.IsValidValueAge, and the exception type named here is
            // ArgumentOutOfRangeException. It runs after the four null checks, so a call with a
            // null itemId and a bad valueAge reports itemId, not valueAge.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            // Declares the non-null result promise that matches the NotNull attribute on the
            // return. It sits with the other contract calls at the top of the method, ahead of any
            // ordinary statement.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<nint[]>();
            // The local is initialised to the array type's default and nothing assigns it before
            // the return, so the value returned is exactly this default.
            nint[] result = default;

            return result;
        }

        /// <summary>
        /// Reads a float array for a node addressed by a server descriptor and a node descriptor.
        /// There is no value age or read parameters argument, so the checks are just the three null
        /// checks on the client and both descriptors. After they pass, the method returns the
        /// unmodified default local.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static float[] ReadItemValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Same result promise as the other array readers. The JetBrains NotNull attribute on
            // the method is a static-analysis hint only and has no effect at run time.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();
            float[] result = default;

            return result;
        }

        /// <summary>
        /// Extends the descriptor-based float array read with a DAReadParameters object. That
        /// object is checked for null as the fourth argument, after the client and both
        /// descriptors. Nothing in the method reads from it, or from any other argument, once the
        /// checks pass.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static float[] ReadItemValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // readParameters is checked last, so a call that passes null for both nodeDescriptor
            // and readParameters fails on nodeDescriptor first.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();
            float[] result = default;

            return result;
        }

        /// <summary>
        /// Reads a float array by machine name, server class and item id strings. Only null is
        /// rejected here, so empty strings pass these checks. For example, ("", "", "") passes all
        /// three string checks, and the method returns its default local.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static float[] ReadItemValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();
            float[] result = default;

            return result;
        }

        /// <summary>
        /// Adds a value age to the string-addressed float array read. The only difference from the
        /// three-string overload is the IsValidValueAge check placed after the null checks. That
        /// check is the single point where an integer argument can be rejected.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static float[] ReadItemValueArrayOfSingle(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            // Whether a particular integer such as 0 or a negative count passes depends entirely
            // on DAUtilities.IsValidValueAge. No range is enforced in this method itself.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<float[]>();
            float[] result = default;

            return result;
        }

        /// <summary>
        /// Reads a string array through a server descriptor and a node descriptor. It follows the
        /// same three-step pattern as the float version: null checks on the client and both
        /// descriptors, the result promise, then a return of the default-initialised local.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static string[] ReadItemValueArrayOfString(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();
            string[] result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters form of the string array read. It makes four null checks
        /// in parameter order, client first and readParameters last, before the untouched local is
        /// returned.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static string[] ReadItemValueArrayOfString(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();
            string[] result = default;

            return result;
        }

        /// <summary>
        /// String-addressed form of the string array read. The client, machineName, serverClass and
        /// itemId are each checked for null in that order. Any non-null text passes, including
        /// whitespace.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static string[] ReadItemValueArrayOfString(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();
            string[] result = default;

            return result;
        }

        /// <summary>
        /// Value-age form of the string array read. It runs the four null checks, then the
        /// IsValidValueAge check, then the result promise, and that order is kept across all
        /// value-age overloads in this class.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static string[] ReadItemValueArrayOfString(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            // A failing value age is rejected here with the ArgumentOutOfRangeException type and
            // the parameter name "valueAge", and the result local is never reached.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string[]>();
            string[] result = default;

            return result;
        }

        /// <summary>
        /// Reads a boolean through the descriptor pair. Because bool is a value type, the method
        /// carries no NotNull return attribute and no result promise. After the three null checks
        /// pass, it returns false, the default of bool.
        /// </summary>
        public static bool ReadItemValueBoolean(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // default(bool) is false, so a caller cannot tell this result apart from a genuine
            // false value.
            bool result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters boolean read. It checks four arguments in order, and
        /// then false is returned whatever readParameters contains.
        /// </summary>
        public static bool ReadItemValueBoolean(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            bool result = default;

            return result;
        }

        /// <summary>
        /// String-addressed boolean read. For example, ("m", "s", "i") passes the three string
        /// checks and the method returns false, while a null serverClass stops the call at the
        /// third check.
        /// </summary>
        public static bool ReadItemValueBoolean(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            bool result = default;

            return result;
        }

        /// <summary>
        /// Value-age boolean read. It adds the IsValidValueAge check after the string null checks.
        /// With all checks passing, the method returns false.
        /// </summary>
        public static bool ReadItemValueBoolean(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            // This check follows the same rule as every other value-age overload: it runs only
            // after every reference argument has been found non-null.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            bool result = default;

            return result;
        }

        /// <summary>
        /// Reads a byte through the descriptor pair. After the client and both descriptors pass
        /// their null checks, it returns 0, the default of byte. There is no result promise because
        /// a byte can never be null.
        /// </summary>
        public static byte ReadItemValueByte(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // default(byte) is 0, which is also a valid byte reading, so a zero result carries no
            // marker that no value was obtained.
            byte result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters byte read. It runs four null checks in parameter order,
        /// then returns 0.
        /// </summary>
        public static byte ReadItemValueByte(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            byte result = default;

            return result;
        }

        /// <summary>
        /// String-addressed byte read. The client and the three strings are checked for null, and
        /// the method returns 0 if all are present.
        /// </summary>
        public static byte ReadItemValueByte(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            byte result = default;

            return result;
        }

        /// <summary>
        /// Value-age byte read. A null client, machine name, server class or item id fails before
        /// valueAge is examined. If all pass and IsValidValueAge accepts the age, the method
        /// returns 0.
        /// </summary>
        public static byte ReadItemValueByte(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            byte result = default;

            return result;
        }

        /// <summary>
        /// Reads a char through the descriptor pair. After the three null checks it returns
        /// default(char), the character with code 0, not a space or a digit.
        /// </summary>
        public static char ReadItemValueChar(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // default(char) is '\0'. Code that treats the result as printable text would see an
            // empty-looking control character.
            char result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters char read. It runs four null checks, then returns '\0'.
        /// </summary>
        public static char ReadItemValueChar(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            char result = default;

            return result;
        }

        /// <summary>
        /// String-addressed char read. It checks the client and the three strings for null in
        /// order, then returns '\0'.
        /// </summary>
        public static char ReadItemValueChar(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            char result = default;

            return result;
        }

        /// <summary>
        /// Value-age char read. It runs the null checks, then the IsValidValueAge check, and
        /// returns '\0' when all pass.
        /// </summary>
        public static char ReadItemValueChar(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            char result = default;

            return result;
        }

        /// <summary>
        /// Reads a DateTime through the descriptor pair. After the null checks it returns
        /// default(DateTime), which equals DateTime.MinValue and has DateTimeKind.Unspecified.
        /// </summary>
        public static System.DateTime ReadItemValueDateTime(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // Because DateTime is a struct, the default here is a real value, not null. Callers
            // comparing against DateTime.MinValue will find it equal.
            System.DateTime result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters DateTime read. It runs four null checks and then returns
        /// DateTime.MinValue.
        /// </summary>
        public static System.DateTime ReadItemValueDateTime(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            System.DateTime result = default;

            return result;
        }

        /// <summary>
        /// String-addressed DateTime read. It checks the client and the three strings for null,
        /// then returns DateTime.MinValue.
        /// </summary>
        public static System.DateTime ReadItemValueDateTime(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.DateTime result = default;

            return result;
        }

        /// <summary>
        /// Value-age DateTime read. It follows the shared order: null checks, then IsValidValueAge,
        /// then the default DateTime.
        /// </summary>
        public static System.DateTime ReadItemValueDateTime(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            System.DateTime result = default;

            return result;
        }

        /// <summary>
        /// Reads a decimal through the descriptor pair. After the three null checks it returns 0m,
        /// the default of decimal.
        /// </summary>
        public static decimal ReadItemValueDecimal(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // default(decimal) is 0m, with a scale of zero.
            decimal result = default;

            return result;
        }

        /// <summary>
        /// Descriptor plus read-parameters decimal read. It runs four null checks, then returns 0m.
        /// </summary>
        public static decimal ReadItemValueDecimal(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DAReadParameters readParameters)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(readParameters, "readParameters");
            decimal result = default;

            return result;
        }

        /// <summary>
        /// String-addressed decimal read. It checks the client and the three strings for null, then
        /// returns 0m.
        /// </summary>
        public static decimal ReadItemValueDecimal(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            decimal result = default;

            return result;
        }

        /// <summary>
        /// Value-age decimal read. A value age that IsValidValueAge rejects stops the call.
        /// Otherwise the method returns 0m.
        /// </summary>
        public static decimal ReadItemValueDecimal(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] string machineName,
            [JetBrains.Annotations.NotNull] string serverClass,
            [JetBrains.Annotations.NotNull] string itemId,
            int valueAge)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverClass, "serverClass");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(itemId, "itemId");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentOutOfRangeException>(BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidValueAge(valueAge), "valueAge");
            decimal result = default;

            return result;
        }

        /// <summary>
        /// Reads a double through the descriptor pair. The client and both descriptors are checked
        /// for null in that order, and then 0.0 is returned.
        /// </summary>
        public static double ReadItemValueDouble(
            [JetBrains.Annotations.NotNull] this BriviNex.EasyOpc.DataAccess.IEasyDAClient easyDAClient,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.ServerDescriptor serverDescriptor,
            [JetBrains.Annotations.NotNull] BriviNex.EasyOpc.DataAccess.OperationModel.DANodeDescriptor nodeDescriptor)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(easyDAClient, "easyDAClient");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // default(double) is positive zero, not NaN, so the result compares equal to 0.0.
            double result = default;

            return result;
        }
    }
}

#pragma warning restore 1591
