using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// License.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The design of the License class allows general extensions using license fields
    /// that consist of byte arrays (names prefixed by """Raw"""). If one does not need this, however,
    /// she can employ an API that offers fields of the following types: DWORD, QWORD, FILETIME, ANSI
    /// string, Unicode string, MULTI_SZ string. Thus, it is possible to keep all name-value pairs without
    /// specifying a protocol for encoding the values in the "raw" byte arrays. Reading and writing
    /// operations would introduce suitable conversions between the encodings. Note that if raw
    /// fields shall be employed, specifying
    /// their protocol on the community web page, or at least sharing with competitors would help by
    /// enabling a uniform implementation to be shared among the components of both sides (licensing
    /// and licensed). Note that it should be assumed that the internal
    /// data representation will change a lot during early development, and may never stabilize. Thus,
    /// use the License class from its interface - never access the inner variables directly!
    /// </para>
    /// </remarks>
    [ComVisible(false), Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class License
    {
        #region Declarations

        /// <summary>
        /// Definition dictionary.
        /// </summary>
        [NotNull]
        readonly DataFieldDefinitionCollection _definitionDictionary =
            new DataFieldDefinitionCollection();

        /// <summary>
        /// Value dictionary.
        /// </summary>
        [NotNull]
        readonly StringObjectDictionary _valueDictionary = new StringObjectDictionary();

        /// <summary>
        /// Lock count.
        /// </summary>
        int _lockCount;

        /// <summary>
        /// Activation data.
        /// </summary>
        [CanBeNull]
        byte[] _activationData;

        /// <summary>
        /// Startup tick.
        /// </summary>
        int _startupTick;

        /// <summary>
        /// The version given to licenses read from the registry without a version; its activation data cannot be built.
        /// </summary>
        const int OlderVersion = 3;

        #endregion


        #region Contructors and destructors

        /// <summary>
        /// Default constructor; initializes a new instance of the <see cref="License"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public License()
        {
            // Default version
            Version = 4;
        }

        /// <summary>
        /// Copy constructor; initializes a new instance of the <see cref="License"/> class.
        /// </summary>
        /// <param name="license">The license object to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public License([NotNull] License license) : this()
        {
            // This() runs first, so the copy starts at version 4; a null source fails the contract
            // after that.
            ContractUtils.RequiresNotNull(license, "license");

            // Arrays, definitions and values are cloned so that the copy shares no mutable state with its source.
            if (license.ActivationKey != null)
                ActivationKey = (byte[]) license.ActivationKey.Clone();
            foreach (DataFieldDefinition dataFieldDefinition in license._definitionDictionary)
                _definitionDictionary.Add((DataFieldDefinition) dataFieldDefinition.Clone());
            _activationData = (license._activationData == null) ? null : (byte[]) license._activationData.Clone();
            foreach (KeyValuePair<string, object> keyValuePair in license._valueDictionary)
                _valueDictionary[keyValuePair.Key] = ObjectUtilities.WeakClone(keyValuePair.Value);
            Verified = license.Verified;
            Version = license.Version;
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Gets the bytes of the specified random type array.
        /// </summary>
        /// <param name="value">The array.</param>
        /// <returns>The bytes.</returns>
        [NotNull]
        static byte[] GetBytes([NotNull] string value)
        {
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // UTF-16 little-endian characters, with a terminating \0 character.
            int count = value.Length;
            var result = new byte[2 * (count + 1)];
            for (int n = 0; n < count; n++)
            {
                byte[] charBytes = BitConverter.GetBytes(value[n]);
                result[2 * n + 0] = charBytes[0];
                result[2 * n + 1] = charBytes[1];
            }
            return result;
        }

        /// <summary>
        /// Gets the bytes of the specified random type array.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns>The bytes.</returns>
        [NotNull]
        static byte[] GetBytes([NotNull] IEnumerable<string> values)
        {
            ContractUtils.RequiresNotNull(values, "values");
            ContractUtils.EnsuresNotNullResult<byte[]>();

            // Each string with its own terminator, concatenated; no extra final terminator.
            var result = new byte[0];
            foreach (string value in values)
            {
                byte[] stringBytes = GetBytes(value);
                int oldLength = result.Length;
                Array.Resize(ref result, oldLength + stringBytes.Length);
                Array.Copy(stringBytes, 0, result, oldLength, stringBytes.Length);
            }
            return result;
        }

        #endregion


        #region Public properties
    
        /// <summary>
        /// Gets the initial data to be hashed by the algorithm.
        /// </summary>
        /// <remarks>
        /// <para>
        /// <para>
        /// The <see cref="ActivationData"/> property is intended for data that needs to be verifiable
        /// but can not (or would not like to) save inside the license as a data field
        /// (as name-value pair in the license). Example of such data could be
        /// machine Ethernet number in case of embedded systems (when burning an embedded system
        /// intended for a particular customer, it is possible to burn the machine Ethernet MAC
        /// number to the embedded system as well - thus preventing the license, including the
        /// hard-coded activation verifcation key, to be reused with another
        /// embedded system of the customer).
        /// </para>
        /// </para>
        /// </remarks>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ActivationData
        {
            get
            {
                // A clone is handed out so callers cannot alter the stored activation data through
                // the returned array. Null stays null rather than becoming an empty array.
                if (_activationData != null)
                    return (byte[]) _activationData.Clone();
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets or sets the activation key (public part of private/public RSA key pair).
        /// </summary>
        /// <remarks>
        /// <para>
        /// The definition of the length of the key (see <see cref="KeySize"/> property) should (at least
        /// conceptually) precede the acutal key data inside the license.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [CanBeNull]
        public byte[] ActivationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the length of the key in bytes.
        /// </summary>
        /// <value>The length or <c>0</c> if there is no key present.</value>
        /// <remarks>
        /// <para>
        /// The value is calculated on the fly from the activation key.
        /// </para>
        /// </remarks>
        public uint KeySize
        {
            get
            {
                // Derived from the activation key's length in bytes, e.g. a 128-byte key gives
                // 128. Both a null key and an empty array give 0, so 0 does not tell the two
                // apart.
                if (ActivationKey != null)
                    return (uint) ActivationKey.Length;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets or sets whether the license has been verified.
        /// </summary>
        /// <value><c>true</c> if the license has been verified, otherwise <c>false</c>.</value>
        /// <remarks>
        /// <para>
        /// Can be used by hosting applications to determine trustworthiness of license data.
        /// There is no automatic association between
        /// the value of this property and an actual verification.  The hosting code should regularly
        /// keep this property in sync with the result of the <see cref="Verify"/> method.
        /// </para>
        /// </remarks>
        public bool Verified
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the License version.
        /// </summary>
        /// <value>The version.</value>
        public int Version
        {
            get;
            set;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Adds a data field definition.
        /// </summary>
        /// <param name="dataFieldDefinition">The data field definition.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddDefinition([NotNull] DataFieldDefinition dataFieldDefinition)
        {
            ContractUtils.RequiresNotNull(dataFieldDefinition, "dataFieldDefinition");

            _definitionDictionary.Add(dataFieldDefinition);

            // The value of a new field is the zero of its type, so that getters and the encoder find a value.
            object dataFieldValue = null;
            switch (dataFieldDefinition.Type)
            {
                case LicenseDataType.DWordType:
                    dataFieldValue = 0U;
                    break;
                case LicenseDataType.QWordType:
                    dataFieldValue = 0UL;
                    break;
                case LicenseDataType.StringType:
                    dataFieldValue = "";
                    break;
                case LicenseDataType.MultiStringType:
                    dataFieldValue = new string[0];
                    break;
            }
            _valueDictionary[dataFieldDefinition.Name] = dataFieldValue;
        }

        /// <summary>
        /// Gets a DWORD (32-bit, little-endian) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <returns>The value.</returns>
        public uint GetDWordField([NotNull] string name)
        {
            // The same name precondition applies to every field accessor: a null or empty name
            // throws ArgumentException before any lookup.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            return (uint) GetFieldValue(name);
        }

        /// <summary>
        /// Gets a FILETIME field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <returns>The value.</returns>
        /// <remarks>
        /// <para>
        /// FILETIME is a 64-bit value representing the number of 100-nanosecond intervals
        /// since January 1, 1601.
        /// </para>
        /// </remarks>
        public long GetFileTimeField([NotNull] string name)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            // FILETIMEs are stored as QWORDs; the unchecked cast keeps the bit pattern.
            return (long) (ulong) GetFieldValue(name);
        }

        /// <summary>
        /// Gets a MULTI_SZ (array of strings) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <returns>The value.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiString")]
        public string[] GetMultiStringField([NotNull] string name)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");
            ContractUtils.EnsuresNotNullResult<string[]>();

            return (string[]) GetFieldValue(name);
        }

        /// <summary>
        /// Gets a string (possibly MBCS) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <returns>The value.</returns>
        [NotNull]
        public string GetStringField([NotNull] string name)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");
            ContractUtils.EnsuresNotNullResult<string>();

            return (string) GetFieldValue(name);
        }

        /// <summary>
        /// Determines whether the license has the specified field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <returns><c>true</c> if the license has the specified field; otherwise, <c>false</c>.</returns>
        public bool HasField([NotNull] string name)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            // Only definitions are consulted.
            return _definitionDictionary.Contains(name);
        }

        /// <summary>
        /// Invokes the license.
        /// </summary>
        /// <returns><c>true</c> if the license allows invokation.</returns>
        /// <remarks>
        /// <para>
        /// Note that currently the <see cref="Invoke"/> method call is not required in order to start reading license data.
        /// </para>
        /// </remarks>
        public virtual bool Invoke()
        {
            // Invoke is idempotent while started. Skipping Startup on a repeat call keeps the
            // original startup tick, so calling Invoke again does not extend the run time.
            if (Started) // repeated restart
                return true;

            Startup();
            return true;
        }

        /// <summary>
        /// Reads the license name-value pairs ("fields") from the registry key.
        /// </summary>
        /// <param name="registryKey">The registry key to read from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void ReadRegistry([NotNull] Microsoft.Win32.RegistryKey registryKey)
        {
            ContractUtils.RequiresNotNull(registryKey, "registryKey");

            Version = registryKey.GetValue("Version") is int version ? version : OlderVersion;
            var activationKey = registryKey.GetValue("ActivationKey") as byte[];
            // Without an activation key only the version is read.
            if (activationKey == null || activationKey.Length == 0)
                return;
            ActivationKey = activationKey;

            // Define the data fields, then read their values.
            Lock();
            RemoveAllDataFields();
            foreach (string definitionString in registryKey.GetValue("DataFieldDefinitions") as string[] ?? new string[0])
            {
                DataFieldDefinition dataFieldDefinition = ParseDefinitionString(definitionString);
                if (dataFieldDefinition != null)
                    AddDefinition(dataFieldDefinition);
            }
            foreach (DataFieldDefinition dataFieldDefinition in _definitionDictionary)
            {
                object registryValue = registryKey.GetValue(dataFieldDefinition.Name);
                switch (dataFieldDefinition.Type)
                {
                    case LicenseDataType.DWordType:
                        if (registryValue is int dWord)
                            _valueDictionary[dataFieldDefinition.Name] = unchecked((uint) dWord);
                        break;
                    case LicenseDataType.QWordType:
                        if (registryValue is long qWord)
                            _valueDictionary[dataFieldDefinition.Name] = unchecked((ulong) qWord);
                        break;
                    case LicenseDataType.StringType:
                        if (registryValue is string stringValue)
                            _valueDictionary[dataFieldDefinition.Name] = stringValue;
                        break;
                    case LicenseDataType.MultiStringType:
                        if (registryValue is string[] multiStringValue)
                            _valueDictionary[dataFieldDefinition.Name] = multiStringValue;
                        break;
                }
            }
            Unlock();
        }

        /// <summary>
        /// Removes all data fields.
        /// </summary>
        public void RemoveAllDataFields()
        {
            // Only the definitions are cleared; the value dictionary is left as it is.
            _definitionDictionary.Clear();
        }

        /// <summary>
        /// Revokes the license.
        /// </summary>
        public virtual void Revoke()
        {
            // Revoke without a prior Invoke is allowed and does nothing, and Shutdown runs at most
            // once per start.
            if (!Started)
                return;

            Shutdown();
        }

        /// <summary>
        /// Sets a data field value
        /// </summary>
        /// <param name="name">The data field name.</param>
        /// <param name="value">The value.</param>
        public void SetDWordField([NotNull] string name, uint value)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            SetFieldValue(name, value);
        }

        /// <summary>
        /// Sets a FILETIME field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <param name="value">The value.</param>
        /// <remarks>
        /// <para>
        /// FILETIME is a 64-bit value representing the number of 100-nanosecond intervals
        /// since January 1, 1601.
        /// </para>
        /// </remarks>
        public void SetFileTimeField([NotNull] string name, long value)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            SetQWordField(name, unchecked((ulong) value));
        }

        /// <summary>
        /// Sets a MULTI_SZ (array of strings) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <param name="value">The value.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiString")]
        public void SetMultiStringField([NotNull] string name, [NotNull] string[] value)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");
            ContractUtils.RequiresNotNull(value, "value");

            SetFieldValue(name, value);
        }

        /// <summary>
        /// Sets a QWORD (64-bit, little-endian) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <param name="value">The value.</param>
        public void SetQWordField([NotNull] string name, ulong value)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");

            SetFieldValue(name, value);
        }

        /// <summary>
        /// Sets a string (possibly MBCS) field.
        /// </summary>
        /// <param name="name">The license field name.</param>
        /// <param name="value">The value.</param>
        public void SetStringField([NotNull] string name, [NotNull] string value)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(name), "Field name must be neither null nor empty.");
            ContractUtils.RequiresNotNull(value, "value");

            SetFieldValue(name, value);
        }

        #endregion


        #region Protected properties

        /// <summary>
        /// Gets a value indicating whether the license clock has been started.
        /// </summary>
        protected bool Started
        {
            get;
            private set;
        }

        #endregion


        #region Protected methods

        /// <summary>
        /// Raises the error.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void RaiseError([NotNull] string message)
        {
            ContractUtils.RequiresNotNull(message, "message");

            // The base implementation turns every reported error into an exception.
            throw new InvalidOperationException(message);
        }

        /// <summary>
        /// Determines whether the run time is over for this license.
        /// </summary>
        /// <returns><c>true</c> if the run time is over.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RunTime")]
        protected bool IsRunTimeOver()
        {
            // Callable only between Startup and Shutdown; after Revoke this throws
            // InvalidOperationException.
            Contract.Requires<InvalidOperationException>(Started, "Must be started in order to checked whether the license run time is over.");

            if (!HasField("RunTimeLimit"))
                return false;

            // Milliseconds from Startup; the DWORD is taken as int, so 0xFFFFFFFF is Timeout.Infinite.
            return TimePlus.IsIntervalOver(_startupTick, unchecked((int) GetDWordField("RunTimeLimit")));
        }

        /// <summary>
        /// Called when a requirement for the license is not fulfilled.
        /// </summary>
        protected void Shutdown()
        {
            Started = false;
        }

        /// <summary>
        /// Called to commence license.
        /// </summary>
        protected void Startup()
        {
            // Environment.TickCount is a signed millisecond count that wraps to negative after
            // about 24.9 days of uptime. Elapsed time from this tick must therefore be taken as an
            // unchecked difference, not by comparing raw values. The tick is stored before Started
            // is raised.
            _startupTick = Environment.TickCount;
            Started = true;
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Gets tne value of the specified field.
        /// </summary>
        /// <param name="name">The name of the field.</param>
        /// <returns>The value.</returns>
        [NotNull]
        object GetFieldValue([NotNull] string name)
        {
            ContractUtils.RequiresNotNull(name, "name");
            ContractUtils.EnsuresNotNullResult<object>();

            // A name that was never set throws KeyNotFoundException.
            return _valueDictionary[name];
        }

        /// <summary>
        /// Sets the value of the specified field; while locked, the activation data follow each change.
        /// </summary>
        void SetFieldValue([NotNull] string name, [NotNull] object value)
        {
            _valueDictionary[name] = value;
            if (_lockCount > 0)
                UpdateActivationData();
        }

        /// <summary>
        /// Parses a data field definition string ("NAME=...;TYPE=...;SIZE=...;KIND=..."); reports an error and
        /// returns null for a string without a name.
        /// </summary>
        [CanBeNull]
        DataFieldDefinition ParseDefinitionString([CanBeNull] string definitionString)
        {
            var strings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (definitionString ?? "").Split(';'))
            {
                int equalsIndex = part.IndexOf('=');
                if (equalsIndex > 0)
                    strings[part.Substring(0, equalsIndex).Trim()] = part.Substring(equalsIndex + 1).Trim();
            }

            string name, typeString, sizeString, kind;
            strings.TryGetValue("NAME", out name);
            strings.TryGetValue("TYPE", out typeString);
            strings.TryGetValue("SIZE", out sizeString);
            strings.TryGetValue("KIND", out kind);
            if (String.IsNullOrEmpty(name))
            {
                RaiseError(String.Format(CultureInfo.CurrentCulture, "Empty license field invalid: \"{0}\".", definitionString));
                return null;
            }

            // An unparsable TYPE or SIZE becomes 0; a size of 0 keeps the default size.
            uint type, size;
            UInt32.TryParse(typeString, out type);
            UInt32.TryParse(sizeString, out size);
            var dataFieldDefinition = new DataFieldDefinition(name, type, 0, kind ?? "");
            if (size != 0 && type != 0)
                dataFieldDefinition.SetSizeWithBug(size);
            return dataFieldDefinition;
        }

        /// <summary>
        /// Rebuilds the activation data: the fields in ordinal name order, each encoded by its type (strings
        /// padded or cut to their defined size), concatenated.
        /// </summary>
        void UpdateActivationData()
        {
            if (Version <= OlderVersion)
                throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "License version {0} is too old.", Version));

            var activationData = new byte[0];
            string[] keys = _definitionDictionary.Select(dataFieldDefinition => dataFieldDefinition.Name).ToArray();
            Array.Sort(keys, StringComparer.Ordinal);
            foreach (string key in keys)
            {
                DataFieldDefinition dataFieldDefinition = _definitionDictionary[key];
                object dataFieldValue;
                _valueDictionary.TryGetValue(key, out dataFieldValue);

                byte[] dataFieldBytes;
                switch (dataFieldDefinition.Type)
                {
                    case LicenseDataType.DWordType:
                        dataFieldBytes = BitConverter.GetBytes(dataFieldValue == null ? 0U : (uint) dataFieldValue);
                        break;
                    case LicenseDataType.QWordType:
                        dataFieldBytes = BitConverter.GetBytes(dataFieldValue == null ? 0UL : (ulong) dataFieldValue);
                        break;
                    case LicenseDataType.StringType:
                        dataFieldBytes = GetBytes((string) dataFieldValue ?? "");
                        Array.Resize(ref dataFieldBytes, (int) dataFieldDefinition.Size);
                        break;
                    case LicenseDataType.MultiStringType:
                        dataFieldBytes = GetBytes((string[]) dataFieldValue ?? new string[0]);
                        Array.Resize(ref dataFieldBytes, (int) dataFieldDefinition.Size);
                        break;
                    default:
                        throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture,
                            "License field \"{0}\" has an unknown type {1}.", key, dataFieldDefinition.Type));
                }

                int oldLength = activationData.Length;
                Array.Resize(ref activationData, oldLength + dataFieldBytes.Length);
                Array.Copy(dataFieldBytes, 0, activationData, oldLength, dataFieldBytes.Length);
            }
            _activationData = activationData;
        }

        /// <summary>
        /// Locks this instance.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The <see cref="License"/> class is not thread-safe. However, you can employ some more global lock that protects the internal invariants.
        /// </para>
        /// <seealso cref="Unlock"/>
        /// </remarks>
        void Lock()
        {
            // Lock and Unlock must be paired: after Lock the count is at least 1, and Unlock may
            // only follow a Lock that is still outstanding.
            Contract.Ensures(_lockCount >= 1);

            _lockCount++;
        }

        /// <summary>
        /// Unlocks this instance.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The <see cref="License"/> class is not thread-safe. However, you can employ some more global lock that protects the internal invariants.
        /// </para>
        /// <seealso cref="Lock"/>
        /// </remarks>
        void Unlock()
        {
            // An Unlock with no outstanding Lock breaks this precondition; the invariant forbids a
            // negative count.
            Contract.Requires(_lockCount >= 1);

            // The activation data are rebuilt once the outermost Unlock brings the count back to zero.
            _lockCount--;
            if (_lockCount == 0)
                UpdateActivationData();
        }

        #endregion


        #region License XML elements

        #endregion


        #region Library internal methods

        #endregion


        #region Contracts

        #region Code contracts

        /// <summary>
        /// Class invariant required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        void ObjectInvariant()
        {
            // Code Contracts checks these after each public method, so the count must never drop
            // below zero and the dictionaries are never replaced by null.
            Contract.Invariant(_lockCount >= 0);
            Contract.Invariant(_definitionDictionary != null);
            Contract.Invariant(_valueDictionary != null);
        }

        #endregion

        #endregion
    }
}
