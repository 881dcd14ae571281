/*
 * Holds a license as a set of typed data fields and serializes their values into an
 * activation-data byte buffer. Field definitions come from NAME/TYPE/SIZE/KIND parameter strings
 * (SetDefinitionStrings) or from a registry key (ReadRegistry), and each definition gets a typed
 * default value in a parallel name-to-value dictionary. Lock and Unlock bracket bulk changes; when
 * the outermost Unlock runs, UpdateActivationData rebuilds the buffer from the fields sorted by
 * name. Invoke and Revoke toggle a started state that records a tick count. IsInvalid checks date
 * windows, server use, run time and the covered entity, and reports the first field that fails.
 */
namespace BriviNex.BaseLib.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;
    using Microsoft.Win32;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Collections.ObjectModel;
    using BriviNex.BaseLib.Collections.ObjectModel.Extensions;
    using BriviNex.BaseLib.Collections.Specialized;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Text;
    using BriviNex.BaseLib.Utilities;
    using BriviNex.BaseLib.Win32;
    using BriviNex.BaseLib.Win32.Extensions;

#region License

    /// <summary>
    /// Field values live in _valueDictionary as boxed uint, ulong, string or string[]. The typed
    /// getters unbox directly, so a stored type that does not match the getter throws
    /// InvalidCastException.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class License
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="License"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public License()
        {
            // New licenses start at CurrentVersion (4), which is above OlderVersion, so
            // UpdateActivationData accepts them.
            this.Version = License.CurrentVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="License"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <exception cref="System.ArgumentNullException">
        /// The license argument is null.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public License([NotNull] License license) : this()
        {
            // Code Contracts
            if (license == null)
                throw new ArgumentNullException("license");

            // The key is cloned so the copy does not share the source's key buffer; a null key
            // stays null.
            if (license.ActivationKey != null)
                this.ActivationKey = (byte[])(license.ActivationKey.Clone());

            // Copy the definitions
            foreach (DataFieldDefinition dataFieldDefinition in license._definitionDictionary)
            {
                // Definitions are cloned and added through AddNew rather than AddDefinition, so no
                // default values are seeded here; the values are copied from the source below.
                this._definitionDictionary.AddNew((DataFieldDefinition)dataFieldDefinition.Clone());
            }

            // The activation buffer is copied as it is, not rebuilt with UpdateActivationData.
            byte[] value = license._activationData;
            this._activationData = (value == null) ? null : (byte[])value.Clone();
            foreach (KeyValuePair<string, object> keyValuePair in license._valueDictionary)
            {
                string key = keyValuePair.Key;
                this._valueDictionary[key] = ObjectUtilities.WeakClone(keyValuePair.Value);
            }
            // Verified and Version come from the source and override the CurrentVersion that the
            // chained default constructor set.
            this.Verified = license.Verified;
            this.Version = license.Version;
        }

        /// <summary>
        /// Activation data, that is, the license BLOB with all its data fields. It can be queried at any time, even prior to activation.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ActivationData
        {
            // Returns a clone, so a caller that edits the array cannot change the stored buffer.
            // It is null until activation data has been built or copied.
            get
            {
                if (this._activationData != null)
                    return (byte[])this._activationData.Clone();
                return null;
            }
        }

        /// <summary>
        /// Activation key.
        /// </summary>
        /// <value>
        /// The activation key.
        /// </value>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ActivationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Dictionary of all values with data fields.
        /// </summary>
        /// <value>The data field value dictionary.</value>
        [NotNull]
        public StringObjectDictionary InfoDictionary
        {
            // Builds a fresh dictionary on every call, so changes made to the result are not
            // written back to the license.
            get
            {
                StringObjectDictionary result = new StringObjectDictionary();
                foreach (KeyValuePair<string, object> keyValuePair in this._valueDictionary)
                {
                    string key = keyValuePair.Key;
                    result[key] = ObjectUtilities.WeakClone(keyValuePair.Value);
                }
                return result;
            }
        }

        /// <summary>
        /// Size of the activation key/response.
        /// </summary>
        /// <value>
        /// The size of the key.
        /// </value>
        public uint KeySize
        {
            // Returns 0 when no key is set, otherwise the key length in bytes; for example, a
            // 128-byte key gives 128.
            get
            {
                if (this.ActivationKey != null)
                    return (uint)this.ActivationKey.Length;
                else
                    return 0U;
            }
        }

        /// <summary>
        /// Version of the license BLOB.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Can be changed by the SetDataFields method.
        /// </para>
        /// </remarks>
        public int Version
        {
            // Only versions above OlderVersion (3) can be serialized by UpdateActivationData;
            // ReadRegistry uses 3 as its fallback.
            get;
            set;
        }

        /// <summary>
        /// Specifies whether the license has been verified. 
        /// </summary>
        /// <value><c>true</c> if verified; otherwise, <c>false</c>.</value>
        public bool Verified
        {
            // No member of this class reads it apart from the copy constructor.
            get;
            set;
        }


        /// <summary>
        /// Registers the definition and seeds its value with the zero for its type: 0U, 0UL, an
        /// empty string or an empty array. Any other type code leaves the value null, and an
        /// existing value under the same name is overwritten.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddDefinition([NotNull] DataFieldDefinition dataFieldDefinition)
        {
            // Code Contracts
            if (dataFieldDefinition == null)
                throw new ArgumentNullException("dataFieldDefinition");

            string dataFieldName = dataFieldDefinition.Name;

            this._definitionDictionary.AddNew(dataFieldDefinition);

            // Also define the value to be default zero for the data field:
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
            // Seeding here means a field added through this method has a value entry before
            // ReadRegistry or a setter supplies one.
            this._valueDictionary[dataFieldName] = dataFieldValue;
        }

        /// <summary>
        /// Unboxes the stored value as uint. A value stored as ulong or any other type throws
        /// InvalidCastException, and a null value throws NullReferenceException.
        /// </summary>
        public uint GetDWordField([NotNull] string name)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            return (uint)this.GetFieldValue(name);
        }

        public long GetFileTimeField([NotNull] string name)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            // The value is stored as ulong and reinterpreted bit for bit as a FILETIME long,
            // matching SetFileTimeField. In an unchecked context, ulong.MaxValue reads back as -1.
            return (long)(ulong)this.GetFieldValue(name);
        }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiString")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        [NotNull]
        public string[] GetMultiStringField([NotNull] string name)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            // Returns the stored array itself, not a copy, so editing it changes the field's
            // value.
            return (string[])this.GetFieldValue(name);
        }

        [NotNull]
        public string GetStringField([NotNull] string name)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            return (string)this.GetFieldValue(name);
        }

        public bool HasField([NotNull] string name)
        {
            // Code Contracts

            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            // Tests the definitions only, so a value set under an undefined name still gives false
            // here.
            return _definitionDictionary.Contains(name);
        }

        /// <summary>
        /// Repeated calls neither reset the startup tick nor fail, and the base implementation
        /// always returns true.
        /// </summary>
        public virtual bool Invoke()
        {
            if (this.Started)
                return true;

            this.Startup();
            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        public virtual bool IsInvalid([CanBeNull] LicensedEntityInformation licensedEntityInformation,
            [CanBeNull] out string offendingDataField)
        {
            // Current time as a UTC FILETIME (100-nanosecond ticks since 1601), the unit the date
            // fields are compared in.
            long currentFileTime = DateTime.UtcNow.ToFileTimeUtc();

            // Checks run in a fixed order and the first failure returns, so offendingDataField
            // names a single field even when several would fail.
            if (this.HasField("NotBefore"))
            {
                long notBefore = this.GetFileTimeField("NotBefore");
                // NotBefore has no zero exemption, but a value of 0 is always earlier than now, so
                // it passes.
                if (currentFileTime < notBefore)
                {
                    offendingDataField = "NotBefore";
                    return true;
                }
            }

            if (this.HasField("NotAfter"))
            {
                long notAfter = this.GetFileTimeField("NotAfter");
                // Zero means no expiry. Otherwise the license fails from the NotAfter instant
                // onward, inclusive.
                if (notAfter != 0)
                {
                    if (currentFileTime >= notAfter)
                    {
                        offendingDataField = "NotAfter";
                        return true;
                    }
                }
            }

            // The degrade date, server use and run time are checked only after Invoke has started
            // the license.
            if (this.Started)
            {
                if (this.HasField("DegradeDate"))
                {
                    long degradeDate = this.GetFileTimeField("DegradeDate");
                    if (degradeDate != 0)
                    {
                        if (currentFileTime >= degradeDate)
                        {
                            offendingDataField = "DegradeDate";
                            return true;
                        }
                    }
                }

                // Fails only when RunOnServer is explicitly 0 on a machine that
                // IsThisAServerSystem reports as a server; a missing field defaults to allowed.
                if (!this.RunOnServer() && IsThisAServerSystem())
                {
                    offendingDataField = "RunOnServer";
                    return true;
                }

                // IsRunTimeOver requires Started, which holds inside this block.
                if (this.IsRunTimeOver())
                {
                    offendingDataField = "RunTimeLimit";
                    return true;
                }
            }

            // The entity check also clears offendingDataField when the entity passes.
            if (this.IsInvalidLicensedEntity(licensedEntityInformation, out offendingDataField))
                return true;

            offendingDataField = null;
            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void ReadRegistry([NotNull] RegistryKey registryKey)
        {
            // Code Contracts
            if (registryKey == null)
                throw new ArgumentNullException("registryKey");

            // When the fallback of OlderVersion (3) is used, the rebuild at the end of the
            // definition and value loading throws NotImplementedException.
            this.Version = registryKey.GetValueAsInt32("Version", License.OlderVersion);
            byte[] activationKey = registryKey.GetValueAsArrayOfByte("ActivationKey", null);

            // A missing or empty key stops here. Version has been updated, but definitions, values
            // and activation data are left unchanged.
            if (activationKey == null || (activationKey.Length == 0))
            {
                return;
            }

            this.ActivationKey = activationKey;

            // Define data fields
            this.SetDefinitionStrings(
                registryKey.GetValueAsArrayOfString("DataFieldDefinitions", null));

            // Go through the definitions, query registry values and create value dictionary
            this.Lock();
            // Held by the lock taken above, values are written straight into the dictionary, and
            // the activation data is built once by the Unlock after the loop.
            foreach (DataFieldDefinition dataFieldDefinition in this._definitionDictionary)
            {
                string dataFieldName = dataFieldDefinition.Name;
                object dataFieldValue = null;
                // Missing registry values get the same zeros that AddDefinition seeds; an unknown
                // type stores null.
                switch (dataFieldDefinition.Type)
                {
                    case LicenseDataType.DWordType:
                        dataFieldValue = registryKey.GetValueAsUInt32(dataFieldName, 0);
                        break;
                    case LicenseDataType.QWordType:
                        dataFieldValue = registryKey.GetValueAsUInt64(dataFieldName, 0);
                        break;
                    case LicenseDataType.StringType:
                        dataFieldValue = registryKey.GetValueAsString(dataFieldName, "");
                        break;
                    case LicenseDataType.MultiStringType:
                        dataFieldValue = registryKey.GetValueAsArrayOfString(dataFieldName, new string[0]);
                        break;
                }
                this._valueDictionary[dataFieldName] = dataFieldValue;
            }
            // Unless an outer lock is held, this Unlock brings the count to zero and rebuilds the
            // activation data from the values just read.
            this.Unlock();
        }

        public void RemoveAllDataFields()
        {
            // Only definitions are cleared. Values stay in _valueDictionary but are no longer
            // serialized or reported by HasField.
            _definitionDictionary.Clear();
        }

        /// <summary>
        /// Does nothing if the license is not started; otherwise it clears Started, so the
        /// started-only checks in IsInvalid stop applying.
        /// </summary>
        public virtual void Revoke()
        {
            if (!Started)
                return;

            this.Shutdown();
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "strings")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public void SetDefinitionStrings([CanBeNull] string[] definitionStrings)
        {
            // Code-contracts
            if (definitionStrings != null)
                Contract.Requires((definitionStrings == null) || Contract.ForAll(definitionStrings, s => s != null));

            // Existing definitions are dropped even when the new list is null or every string
            // fails to parse.
            RemoveAllDataFields();

            if (definitionStrings == null)
                return;

            this.Lock();
            foreach (string definitionString in definitionStrings)
            {
                Dictionary<string, string> strings;
                // Each string is a parameter string. NAME, TYPE, SIZE and KIND are looked up in
                // it, and a missing key leaves the empty default.
                bool gotStrings = ParameterStrings.ParseParameterString(definitionString, out strings);
                if (!gotStrings)
                {
                    // The base RaiseError throws, so a bad string ends the call there. The
                    // continue only takes effect when an override of RaiseError returns.
                    this.RaiseError(string.Format(CultureInfo.CurrentCulture,
                        "Failed parsing license definition string: \"{0}\".", definitionString));
                    continue;
                }

                // Get the name, type code and size
                string dataFieldName = "";
                string dataFieldTypeCodeString = "";
                string dataFieldSizeString = "";
                string dataFieldKind = "";

                strings.LookupValue("NAME", ref dataFieldName);
                strings.LookupValue("TYPE", ref dataFieldTypeCodeString);
                strings.LookupValue("SIZE", ref dataFieldSizeString);
                strings.LookupValue("KIND", ref dataFieldKind);

                // Name must be non-empty.
                if (String.IsNullOrEmpty(dataFieldName))
                {
                    this.RaiseError(string.Format(CultureInfo.CurrentCulture,
                        "Empty license field invalid: \"{0}\".", definitionString));
                    continue;
                }

                uint dataFieldTypeCode;
                // Parse results are ignored: a missing or non-numeric TYPE gives type code 0, and
                // a bad SIZE gives 0.
                uint.TryParse(dataFieldTypeCodeString, out dataFieldTypeCode);

                uint dataFieldSize;
                uint.TryParse(dataFieldSizeString, out dataFieldSize);

                DataFieldDefinition dataFieldDefinition = new DataFieldDefinition(dataFieldName,
                    dataFieldTypeCode, 0, dataFieldKind);

                // Only a nonzero size is applied through SetSizeWithBug. For example, SIZE=64
                // passes 64, while a missing SIZE skips the call.
                if (dataFieldSize != 0)
                    dataFieldDefinition.SetSizeWithBug(dataFieldSize);

                // AddDefinition also seeds the zero value, so each parsed field has a value entry
                // right after this call.
                this.AddDefinition(dataFieldDefinition);
            }
            // Closes the lock taken before the loop; reaching zero rebuilds the activation data
            // from the new definitions and their default values.
            this.Unlock();
        }

        public void SetDWordField([NotNull] string name, uint value)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            // The value is stored without checking the definitions, so a name that is not defined
            // yet is accepted and the definition's type is not compared.
            this._valueDictionary[name] = value;

            // Rebuilds only while a lock is held. Outside Lock/Unlock, the activation data keeps
            // its last built content until a later outermost Unlock.
            if (this._lockCount > 0)
                this.UpdateActivationData(); 
        }

        public void SetFileTimeField([NotNull] string name, long value)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            // Stored as the bit-identical ulong: in an unchecked context, -1 becomes
            // ulong.MaxValue, which GetFileTimeField turns back into -1.
            this.SetQWordField(name, (ulong)value);
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiString")]
        public void SetMultiStringField([NotNull] string name, [NotNull, ItemNotNull] string[] value)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            if (value == null)
                throw new ArgumentNullException("value");

            // The caller's array reference is stored, so later changes the caller makes to that
            // array change the field.
            this._valueDictionary[name] = value; 

            if (this._lockCount > 0)
                this.UpdateActivationData(); 
        }

        public void SetQWordField([NotNull] string name, ulong value)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            this._valueDictionary[name] = value; 

            if (this._lockCount > 0)
                this.UpdateActivationData(); 
        }

        public void SetStringField([NotNull] string name, [NotNull] string value)
        {
            // Code Contracts
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Field name must be neither null nor empty.");

            if (value == null)
                throw new ArgumentNullException("value");

            this._valueDictionary[name] = value; 

            if (this._lockCount > 0)
                this.UpdateActivationData(); 
        }

        /// <summary>
        /// Gets a value indicating whether this license has been started.
        /// </summary>
        /// <value><c>true</c> if started; otherwise, <c>false</c>.</value>
        protected bool Started
        {
            get;
            private set;
        }

        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void RaiseError([NotNull] string message)
        {
            // Code-Contracts
            if (message == null)
                throw new ArgumentNullException("message");

            // The base implementation turns every reported error into a NotImplementedException
            // that carries the message; derived classes can override it.
            throw new NotImplementedException(string.Format(CultureInfo.CurrentCulture, "Not implemented; {0}", message));
        }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RunTime")]
        protected bool IsRunTimeOver()
        {
            // Calling this before Startup violates the contract, because there is no startup tick
            // to measure from.
            Contract.Requires<InvalidOperationException>(this.Started,
                "Must be started in order to checked whether the license run time is over.");

            if (!this.HasField("RunTimeLimit"))
                return false;

            // The DWord limit is cast to int and measured against the tick that Startup recorded.
            int runTimeLimit = (int)this.GetDWordField("RunTimeLimit");
            return TimePlus.IsIntervalOver(this._startupTick, runTimeLimit);
        }

        protected void Shutdown()
        {
            this.Started = false;
        }

        protected void Startup()
        {
            // Environment.TickCount counts milliseconds since boot and wraps around; IsRunTimeOver
            // measures from this tick.
            this._startupTick = Environment.TickCount;
            this.Started = true;
        }

        protected void UpdateActivationData()
        {
            // Versions up to OlderVersion (3) have no serialization here and throw; only version 4
            // and above proceed.
            if (this.Version <= License.OlderVersion)
                throw new NotImplementedException(string.Format(CultureInfo.CurrentCulture, "Not implemented; Version {0} too old.", this.Version));

            // Starts from an empty buffer and grows it field by field, so the result is the
            // defined fields concatenated in name order.
            this._activationData = new byte[0];
            ICollection<string> definitionKeys = this._definitionDictionary.Keys;
            if (definitionKeys == null)
                throw new InvalidOperationException();

            // Have to sort order versions of the library will disagree on ordering
            string[] keys = definitionKeys.ToArray();
            // Sorting with the default string comparer makes the byte layout depend on the field
            // names, not on the order the definitions were added. For example, fields added as B
            // then A serialize as A, B.
            Array.Sort(keys);
            foreach (string definitionKey in keys)
            {
                DataFieldDefinition dataFieldDefinition = this._definitionDictionary[definitionKey];
                // Each definition is expected to have a value entry; AddDefinition and
                // ReadRegistry both write one.
                object dataFieldValue = this._valueDictionary[definitionKey];

                byte[] dataFieldBytes;

                // generic bytes
                switch (dataFieldDefinition.Type)
                {
                    case LicenseDataType.DWordType:
                        // A DWord takes 4 bytes and a QWord 8, in the machine's byte order as
                        // BitConverter produces them; a null value serializes as zero.
                        dataFieldBytes = BitConverter.GetBytes(dataFieldValue == null ? 0 : (uint)dataFieldValue);
                        break;
                    case LicenseDataType.QWordType:
                        dataFieldBytes = BitConverter.GetBytes(dataFieldValue == null ? 0 : (ulong)dataFieldValue);
                        break;
                    case LicenseDataType.StringType:
                        dataFieldBytes = License.GetBytes(dataFieldValue == null ? "" : (string)dataFieldValue);
                        // Strings are cut or zero-padded to the definition's Size. For example,
                        // "AB" encodes to 6 bytes (2 characters plus the terminator), so Size 4
                        // keeps only the two characters and Size 8 adds two zero bytes.
                        Array.Resize(ref dataFieldBytes, (int)dataFieldDefinition.Size);
                        break;
                    case LicenseDataType.MultiStringType:
                        // A multi-string is its terminated strings placed back to back, then
                        // fitted to Size the same way.
                        dataFieldBytes = License.GetBytes(dataFieldValue == null ? new string[] { } : (string[])dataFieldValue);
                        Array.Resize(ref dataFieldBytes, (int)dataFieldDefinition.Size);
                        break;
                    default:
                        // Any type code other than the four handled ones stops the rebuild with
                        // InvalidOperationException.
                        throw new InvalidOperationException();
                }

                int currentActivationDataLength = this._activationData.Length;
                // Appends the field: the buffer is resized and the field's bytes are copied after
                // the previous end. For example, a DWord A and a 4-byte string B give 4 + 4 = 8
                // bytes.
                Array.Resize(ref this._activationData, currentActivationDataLength + dataFieldBytes.Length);

                // Concatenate
                for (int n = 0; n < dataFieldBytes.Length; n++)
                    this._activationData[currentActivationDataLength + n] = dataFieldBytes[n];
            }
        }

        [NotNull]
        private object GetFieldValue([NotNull] string name)
        {
            // Reads the value dictionary directly; the public getters check the name and cast the
            // result to the field's type.
            return this._valueDictionary[name];
        }

        private bool IsInvalidLicensedEntity([CanBeNull] LicensedEntityInformation licensedEntityInformation,
            [CanBeNull] out string offendingDataField)
        {
            // Cleared first so that every return path leaves a defined out value.
            offendingDataField = null;

            // Without entity information there is nothing to compare, so the entity check passes.
            if (licensedEntityInformation == null)
                return false;

            // The checks are either-or: the entity passes if its version is within
            // VersionNumberCovered or its release date is within ReleaseDateCovered. For example,
            // a covered version of 5 accepts version 5 even with a later release date.
            if (this.HasField("VersionNumberCovered"))
            {
                uint versionNumberCovered = this.GetDWordField("VersionNumberCovered");
                if (licensedEntityInformation.VersionNumber <= versionNumberCovered)
                    return false;
            }

            if (this.HasField("ReleaseDateCovered"))
            {
                long releaseDateCovered = this.GetFileTimeField("ReleaseDateCovered");
                if (licensedEntityInformation.ReleaseDate <= releaseDateCovered)
                    return false;
            }

            // Reached when no defined check passed, including when the license defines neither
            // field, so both names are reported together.
            offendingDataField = "VersionNumberCovered&ReleaseDateCovered";
            return true; 
        }

        private void Lock()
        {
            // Lock calls nest; only the Unlock that brings the count back to zero rebuilds the
            // activation data.
            this._lockCount++;
        }

        private void Unlock()
        {
            this._lockCount--;
            if (this._lockCount == 0)
                this.UpdateActivationData(); 
        }

        /// <summary>
        /// Encodes each UTF-16 code unit as two bytes in the machine's byte order, then adds a
        /// two-byte zero terminator. For example, "AB" gives 41 00 42 00 00 00 on a little-endian
        /// machine.
        /// </summary>
        [NotNull]
        private static byte[] GetBytes([NotNull] string value)
        {
            int count = value.Length;

            // Encode string
            byte[] result = new byte[2 * (count + 1)];
            for (int n = 0; n < count; n++)
            {
                byte[] charBytes = BitConverter.GetBytes(value[n]);
                result[2 * n + 0] = charBytes[0];
                result[2 * n + 1] = charBytes[1];
            }

            // Terminating \0 character
            result[2 * count + 0] = 0;
            result[2 * count + 1] = 0;

            return result;
        }

        /// <summary>
        /// Concatenates each string's terminated encoding with no separator or final marker. For
        /// example, {"a", "b"} gives 8 bytes and an empty list gives 0.
        /// </summary>
        [NotNull]
        private static byte[] GetBytes([NotNull] IEnumerable<string> values)
        {
            // Encode all strings
            byte[] result = new byte[0];
            foreach (string value in values)
            {
                byte[] stringBytes = License.GetBytes(value);
                int oldLength = result.Length;
                Array.Resize(ref result, oldLength + stringBytes.Length);
                for (int n = 0; n < stringBytes.Length; n++)
                    result[oldLength + n] = stringBytes[n];
            }

            return result;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1302:DoNotHardcodeLocaleSpecificStrings")]
        private static bool IsThisAServerSystem()
        {
            // If no value is found, the fallback "WINNT" makes the machine count as a workstation.
            string productType = "WINNT";
            productType = Microsoft.Win32.Registry.LocalMachine.GetValueAsString(
                @"System\CurrentControlSet\Control\ProductOptions", productType);
            // Any value other than WINNT, compared case-insensitively, counts as a server.
            return productType.ToUpperInvariant() != "WINNT";
        }

        /// <summary>
        /// New licenses use CurrentVersion. OlderVersion is the registry fallback and the highest
        /// version that UpdateActivationData refuses.
        /// </summary>
        private const int CurrentVersion = 4;
        private const int OlderVersion = 3;

        /// <summary>
        /// Nesting depth of Lock calls. While it is above zero, the field setters rebuild the
        /// activation data on every write.
        /// </summary>
        private int _lockCount;

        /// <summary>
        /// The Environment.TickCount value captured by Startup; only IsRunTimeOver reads it.
        /// </summary>
        private int _startupTick;

        /// <summary>
        /// Field definitions keyed by name. HasField and the activation-data serialization both go
        /// by this collection.
        /// </summary>
        [NotNull]
        private readonly DataFieldDefinitionCollection _definitionDictionary = 
            new DataFieldDefinitionCollection();

        /// <summary>
        /// Current value of each field by name, boxed as uint, ulong, string or string[]. After
        /// RemoveAllDataFields it can hold names that are no longer defined.
        /// </summary>
        [NotNull]
        private readonly StringObjectDictionary _valueDictionary = 
            new StringObjectDictionary();

        /// <summary>
        /// The last serialized field values. It is null until first built or copied, and it is
        /// replaced whole on each rebuild.
        /// </summary>
        [CanBeNull]
        private byte[] _activationData;
   }

#endregion
}
