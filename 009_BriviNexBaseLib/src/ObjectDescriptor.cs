using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains information necessary to identify and connect to an object, such as the object's ProgID.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(_ObjectDescriptor))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.ObjectDescriptorInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(ObjectDescriptor))]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [CLSCompliant(true)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9B611326-581A-49BD-AF0C-ADCAD2E16DF5")]
    [Description("Contains information necessary to identify and connect to an object, such as the object's ProgID.")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [MembersFrom(typeof(_EndpointDescriptor))]
    [TypeConverter(typeof(ObjectDescriptorConverter))]
    public class ObjectDescriptor : EndpointDescriptor, _ObjectDescriptor
    {
        /// <summary>
        /// Default value of the <see cref="ClsidString"/> property. It is an empty string.
        /// </summary>
        public const string DefaultClsidString = "";

        /// <summary>
        /// Default value of the <see cref="ObjectId"/> property. It is an empty string.
        /// </summary>
        public const string DefaultObjectId = "";

        /// <summary>
        /// The scheme for DCOM objects.
        /// </summary>
        /// <remarks>
        /// The value is the lowercase dcom.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dcom")]
        public const string DcomScheme = "dcom";

        /// <summary>
        /// Default value of the <see cref="Location"/> property. It is an empty string.
        /// </summary>
        public const string DefaultLocation = "";

        /// <summary>
        /// Default value of the <see cref="MachineName"/> property. It is an empty string.
        /// </summary>
        public const string DefaultMachineName = "";

        /// <summary>
        /// Default value of the <see cref="ProgId"/> property. It is an empty string.
        /// </summary>
        public const string DefaultProgId = "";

        /// <summary>
        /// Default value for the scheme of the object descriptor URL.
        /// </summary>
        public const string DefaultScheme = "dcom";

        /// <summary>
        /// Default value of the <see cref="ServerClass"/> property. It is an empty string.
        /// </summary>
        public const string DefaultServerClass = "";

        /// <summary>
        /// Default value of the <see cref="UrlString"/> property.
        /// It contains the DCOM protocol scheme, the colon, followed by nothing.
        /// </summary>
        public const string DefaultUrlString = "dcom:";

        /// <summary>
        /// Backing store for the <see cref="Clsid"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _clsid;

        /// <summary>
        /// Backing store for the <see cref="ClsidString"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _clsidString;

        /// <summary>
        /// Backing store for the <see cref="MachineName"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _machineName;

        /// <summary>
        /// Backing store for the <see cref="ObjectId"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _objectId;

        /// <summary>
        /// Backing store for the <see cref="ProgId"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _progId;

        /// <summary>
        /// Backing store for the <see cref="ServerClass"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _serverClass;

        /// <summary>
        /// Counter of updating the <see cref="ClsidString"/>.
        /// </summary>
        private int _updatingClsidString;

        /// <summary>
        /// Counter of updating the <see cref="Clsid"/>.
        /// </summary>
        private int _updatingClsid;

        /// <summary>
        /// Counter of updating the <see cref="ObjectId"/>.
        /// </summary>
        private int _updatingObjectId;

        /// <summary>
        /// Counter of updating the <see cref="MachineName"/>.
        /// </summary>
        private int _updatingMachineName;

        /// <summary>
        /// Counter of updating the <see cref="ProgId"/>.
        /// </summary>
        private int _updatingProgId;

        /// <summary>
        /// Counter of updating the <see cref="ServerClass"/>.
        /// </summary>
        private int _updatingServerClass;

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ObjectDescriptor() : this("", "")
        {
        }

        /// <summary>
        /// Constructor that takes CLSID.
        /// </summary>
        /// <param name="clsid">CLSID to use for creating the value.</param>
        public ObjectDescriptor(Guid clsid) : this("", clsid)
        {
        }

        /// <summary>
        /// Constructor that takes a COM class registration object
        /// created from ProgID or CLSID.
        /// </summary>
        /// <param name="comClassRegistration">Object that represents the COM class
        ///    registration.</param>
        public ObjectDescriptor([NotNull] ComClassRegistration comClassRegistration)
            : this("", comClassRegistration)
        {
            // This check runs only after the chained constructor has been called with the
            // argument.
            Requires.ArgumentNotNull(comClassRegistration, "comClassRegistration");
        }

        /// <summary>
        /// Constructor that takes the machine name and CLSID.
        /// </summary>
        /// <param name="machineName">The machine name, also known as node name. Or an empty string, if the object is local.</param>
        /// <param name="clsid">The CLSID of the object class.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ObjectDescriptor([NotNull] string machineName, Guid clsid)
        {
            Requires.ArgumentNotNull(machineName, "machineName");
            // The backing fields get their defaults before the handler is attached and before any
            // setter runs, because the change handlers read these fields.
            _clsid = DefaultClsid;
            _clsidString = DefaultClsidString;
            _objectId = DefaultObjectId;
            _progId = DefaultProgId;
            _serverClass = DefaultServerClass;

            // The handler is attached before MachineName and Clsid are assigned, so changes made
            // by the base class to the Uri are mirrored into the segment properties from the
            // start.
            PropertyChanged += OnPropertyChanged;

            // MachineName is set before Clsid, so the path that Clsid rebuilds belongs to a URI
            // that already has its host.
            MachineName = machineName;
            Clsid = clsid;
        }

        /// <summary>
        /// Constructor that takes the machine name and ProgID.
        /// </summary>
        /// <param name="machineName">The machine name, also known as node name. Or an empty string, if the object is local.</param>
        /// <param name="objectId">Object ID, i.e. ProgID and/or CLSID, delimited by slash.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ObjectDescriptor([NotNull] string machineName, [NotNull] string objectId)
        {
            Requires.ArgumentNotNull(machineName, "machineName");
            Requires.ArgumentNotNull(objectId, "objectId");
            _clsid = DefaultClsid;
            _clsidString = DefaultClsidString;
            _objectId = DefaultObjectId;
            _progId = DefaultProgId;
            _serverClass = DefaultServerClass;

            // This uses the same order as the Guid constructor: defaults first, then the listener,
            // then the host, then the ObjectId, which drives ProgId, ClsidString and Path.
            PropertyChanged += OnPropertyChanged;

            MachineName = machineName;
            ObjectId = objectId;
        }

        /// <summary>
        /// Constructor that takes a string that contains a <see cref="UrlString">URL string </see>.
        /// </summary>
        /// <param name="descriptorString">URL string to use.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ObjectDescriptor([NotNull] string descriptorString)
            : base(descriptorString)
        {
            Requires.ArgumentNotNull(descriptorString, "descriptorString");
            // The base constructor has already parsed the URL string, so Refresh only derives the
            // machine name, ProgID and CLSID from it.
            _clsid = DefaultClsid;
            _clsidString = DefaultClsidString;
            _objectId = DefaultObjectId;
            _progId = DefaultProgId;
            _serverClass = DefaultServerClass;

            PropertyChanged += OnPropertyChanged;

            // Refresh runs inside the base's Uri and UrlString update scopes, so filling in the
            // derived properties does not rewrite the URL string that was just given.
            Refresh();
        }

        /// <summary>
        /// Constructor providing the underlying <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <param name="objectDescriptor">
        /// The <see cref="ObjectDescriptor"/> given.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ObjectDescriptor([NotNull] ObjectDescriptor objectDescriptor)
            : base(objectDescriptor)
        {
            Requires.ArgumentNotNull(objectDescriptor, "objectDescriptor");
            Contract.Requires(objectDescriptor.MachineName != null);
            Contract.Requires(objectDescriptor.ServerClass != null);
            _clsid = DefaultClsid;
            _clsidString = DefaultClsidString;
            _objectId = DefaultObjectId;
            _progId = DefaultProgId;
            _serverClass = DefaultServerClass;

            PropertyChanged += OnPropertyChanged;

            // The fields are copied directly instead of through the setters, so no change handlers
            // fire and no values are derived again. The copy reproduces the source's state field
            // by field.
            _clsid = objectDescriptor.Clsid;
            _clsidString = objectDescriptor.ClsidString;
            _machineName = objectDescriptor.MachineName;
            _progId = objectDescriptor.ProgId;
            _objectId = objectDescriptor.ObjectId;
            _serverClass = objectDescriptor.ServerClass;
        }

        #endregion

        #region Static & Constant Members

        /// <summary>
        /// Default value of the <see cref="Clsid"/> property.
        /// It is an instance of the <see cref="Guid">Guid</see> structure filled with zeros.
        /// </summary>
        public static Guid DefaultClsid
        {
            get { return Guid.Empty; }
        }

        /// <summary>
        /// Default value of the <see cref="Uri">Uri</see> property.
        /// It contains the DCOM protocol scheme, the colon, followed by nothing.
        /// </summary>
        [NotNull]
        public static Uri DefaultUri
        {
            // A new Uri is built on every read from the "dcom:" default.
            get { return new Uri(DefaultUrlString); }
        }

        /// <summary>
        /// Returns a cleared <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <remarks>
        /// A cleared object descriptor means an object descriptor with the following <see cref="UrlString"/> value:
        /// the string "dcom:". </remarks>
        [NotNull]
        public static ObjectDescriptor Null
        {
            // A new instance is returned on every read, so changing one Null descriptor never
            // affects another.
            get { return new ObjectDescriptor(); }
        }

        /// <summary>
        /// Determines whether the specified <see cref="ObjectDescriptor"/> instances are considered equal.
        /// </summary>
        /// <param name="left">First instance to compare, or <b>null</b>.</param>
        /// <param name="right">Second instance to compare, or <b>null</b>.</param>
        /// <returns>true if the <see cref="ObjectDescriptor"/> instances are equal; otherwise, false.</returns>
        public static bool operator ==([CanBeNull] ObjectDescriptor left, [CanBeNull] ObjectDescriptor right)
        {
            // Two nulls are equal, and null never equals an instance. Otherwise Equals decides.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ObjectDescriptor"/> instances are not equal.
        /// </summary>
        /// <param name="left">First instance to compare, or <b>null</b>.</param>
        /// <param name="right">Second instance to compare, or <b>null</b>.</param>
        /// <returns>true if the <see cref="ObjectDescriptor"/> instances are not equal; otherwise, false.</returns>
        public static bool operator !=([CanBeNull] ObjectDescriptor left, [CanBeNull] ObjectDescriptor right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Implicit cast from the <see cref="ComClassRegistration"/> class instance to the <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <param name="comClassRegistration">The <see cref="ComClassRegistration"/> instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [CanBeNull]
        public static implicit operator ObjectDescriptor([CanBeNull] ComClassRegistration comClassRegistration)
        {
            return FromComClassRegistration(comClassRegistration);
        }

        /// <summary>
        /// Implicit cast from the <see cref="Guid"/> structure instance
        /// to the <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <param name="clsid">The <see cref="Guid"/> instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [NotNull]
        public static implicit operator ObjectDescriptor(Guid clsid)
        {
            return FromGuid(clsid);
        }

        /// <summary>
        /// Implicit cast from the string instance to the <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <param name="descriptorString">The string instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [CanBeNull]
        public static implicit operator ObjectDescriptor([CanBeNull] string descriptorString)
        {
            return FromString(descriptorString);
        }

        /// <summary>
        /// Creates the <see cref="ObjectDescriptor"/> instance from
        /// the <see cref="ComClassRegistration"/> instance.
        /// </summary>
        /// <param name="comClassRegistration">The <see cref="ComClassRegistration"/> instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static ObjectDescriptor FromComClassRegistration([CanBeNull] ComClassRegistration comClassRegistration)
        {
            // A null input yields null instead of throwing, so the implicit conversion passes null
            // through.
            return (comClassRegistration != null) ? new ObjectDescriptor(comClassRegistration) : null;
        }

        /// <summary>
        /// Creates the <see cref="ObjectDescriptor"/> instance from
        /// the <see cref="Guid"/> instance.
        /// </summary>
        /// <param name="clsid">The <see cref="Guid"/> instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static ObjectDescriptor FromGuid(Guid clsid)
        {
            return new ObjectDescriptor(clsid);
        }

        /// <summary>
        /// Creates the <see cref="ObjectDescriptor"/> instance from
        /// the string instance.
        /// </summary>
        /// <param name="descriptorString">The string instance.</param>
        /// <returns>The resulting <see cref="ObjectDescriptor"/> instance.</returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [CanBeNull]
        public static ObjectDescriptor FromString([CanBeNull] string descriptorString)
        {
            // A null string converts to a null descriptor, and an empty string goes to the URL
            // constructor.
            return (descriptorString != null) ? new ObjectDescriptor(descriptorString) : null;
        }

        /// <summary>
        /// Parses the string in the form of "{guid}" into the <see cref="Guid"/> value.
        /// </summary>
        /// <param name="input">The input string to parse.</param>
        /// <param name="result">The parsed <see cref="Guid"/> value.</param>
        /// <returns>
        /// True if the value could be parsed, false otherwise.
        /// </returns>
        private static bool TryParseClsidFormOfServerClass([NotNull] string input, out Guid result)
        {
            result = Guid.Empty;
            if (string.IsNullOrEmpty(input))
                return false;
            // Only a value that starts with '{' counts as a CLSID. A bare Guid without braces is
            // therefore treated as a ProgID by the callers.
            if (input[0] != '{')
                return false;
            return Guid.TryParse(input, out result);
        }

        /// <summary>
        /// Parses the segment list into ProgID, CLSID, and the remaining segments.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="progId">ProgID.</param>
        /// <param name="clsid">CLSID.</param>
        /// <param name="uninterpretedSegments">The remaining uninterpreted segments.</param>
        private static void ParseSegmentList([NotNull] IList<string> segmentList, [NotNull] out string progId, out Guid clsid,
            [NotNull] out IEnumerable<string> uninterpretedSegments)
        {
            // ParseSegmentList decides ProgID versus CLSID by position and by the leading brace.
            // For example, ["P.Id", "{guid}", "x"] gives ProgId "P.Id", the CLSID and ["x"].
            // ["{guid}", "x"] gives an empty ProgId, the CLSID and ["x"]. ["P.Id", "x"] gives
            // ProgId "P.Id", an empty CLSID and ["x"].
            if (segmentList.Count == 0)
            {
                // The segment list is empty. Path is probably an empty string, or null - there are no segments.
                progId = DefaultProgId;
                clsid = DefaultClsid;
                // The segment list is empty, so it is returned as the uninterpreted sequence,
                // which is equally empty.
                uninterpretedSegments = segmentList;
                return;
            }

            string text;
            text = segmentList[0] ?? "";

            if (segmentList.Count == 1)
            {
                // The segment list has exactly one string segment.
                Guid segmentClsidValue;
                if (TryParseClsidFormOfServerClass(text, out segmentClsidValue))
                {
                    // The single segment is a CLSID: parse it.
                    progId = DefaultProgId;
                    clsid = segmentClsidValue;
                }
                else
                {
                    // The single segment is a ProgID: use it.
                    progId = text;
                    clsid = DefaultClsid;
                }
                uninterpretedSegments = Enumerable.Empty<string>();
            }
            else
            {
                // The segment list has two or more string segments. Our interpretation: the first two are ProgId and CLSID.
                Guid segmentClsidValue;
                // A leading CLSID is never followed by a ProgID. A second segment after it is left
                // uninterpreted, even if it looks like a CLSID.
                if (TryParseClsidFormOfServerClass(text, out segmentClsidValue))
                {
                    // The first segment is a CLSID: parse it. We leave the ProgID empty.
                    progId = DefaultProgId;
                    clsid = segmentClsidValue;
                    uninterpretedSegments = segmentList.Skip(1);
                }
                else
                {
                    // The first segment is a ProgID: use it, assume the second one to be CLSID.
                    string segmentText = segmentList[1] ?? "";
                    if (TryParseClsidFormOfServerClass(segmentText, out segmentClsidValue))
                    {
                        // The second segment is a CLSID: parse it. We use the ProgID.
                        progId = text;
                        clsid = segmentClsidValue;
                        uninterpretedSegments = segmentList.Skip(2);
                    }
                    else
                    {
                        // The second segment is not a valid CLSID. We use only the ProgID.
                        progId = text;
                        clsid = DefaultClsid;
                        uninterpretedSegments = segmentList.Skip(1);
                    }
                }
            }
        }

        /// <summary>
        /// Returns resolved URI segments.
        /// </summary>
        /// <param name="baseSegments">
        /// Segments of a base URI from which a new URI is to be resolved.
        /// </param>
        /// <param name="uriSegments">
        /// Segments of a URI that may be an absolute path, a relative path, or an empty.
        /// </param>
        /// <returns>
        /// The resulting resolved URI segments.
        /// </returns>
        [NotNull]
        private static string[] ResolveUriSegments([NotNull] IEnumerable<string> baseSegments, [NotNull] IEnumerable<string> uriSegments)
        {
            string[] result = uriSegments.ToArray();

            // Uri.Segments puts a lone "/" first for a rooted path. For example, ["/", "a/",
            // "%7B1%7D"] is treated as absolute and the base is dropped, which leaves ["a/",
            // "%7B1%7D"].
            if ((result.Length >= 1) && (result[0] == "/"))
            {
                // Path is absolute - do not use base at all
                result = result.Skip(1).ToArray();
            }
            else
            {
                // Path is relative or empty - use base as a base
                result = baseSegments.Concat(result).ToArray();
            }

            // Unescape segment strings, and remove the trailing slash
            for (int i = 0; i < result.Length; i++)
            {
                // Each segment is unescaped and its trailing slash removed. For example, "a/"
                // becomes "a" and "%7B1%7D" becomes "{1}". A null entry becomes an empty string.
                string s = Uri.UnescapeDataString(result[i] ?? "");
                if (s.EndsWith("/", StringComparison.Ordinal))
                    s = s.Left(s.Length - 1);
                result[i] = s;
            }

            return result;
        }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> object that contains the information required to serialize the new object.</param>
        /// <param name="context">A <see cref="StreamingContext"/> structure that contains the source and destination of the serialized stream associated with the new object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ObjectDescriptor([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Requires.ArgumentNotNull(info, "info");
            _clsid = DefaultClsid;
            _clsidString = DefaultClsidString;
            _objectId = DefaultObjectId;
            _progId = DefaultProgId;
            _serverClass = DefaultServerClass;

            // The fields are restored directly with the same names that GetObjectData writes, so
            // no change handler runs while the object is being deserialized.
            _machineName = info.GetStringNotNull("MachineName");
            _clsid = info.GetObject<Guid>("Clsid");
            _clsidString = info.GetStringNotNull("ClsidString");
            _objectId = info.GetStringNotNull("ObjectId");
            _progId = info.GetStringNotNull("ProgId");
            _serverClass = info.GetStringNotNull("ServerClass");

            PropertyChanged += OnPropertyChanged;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Contains the CLSID of the object.
        /// </summary>
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Contains the CLSID of the object.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid Clsid
        {
            get { return _clsid; }
            set
            {
                // The value is ignored while OnClsidChange is running, which breaks the Clsid →
                // ClsidString → Clsid loop.
                if (_updatingClsid > 0)
                    return;
                Guid oldValue = _clsid;
                _clsid = value;
                // Assigning the current value raises no notification and triggers no
                // resynchronization.
                if (value != oldValue)
                    OnClsidChange(oldValue);
            }
        }

        /// <summary>
        /// Contains the CLSID string of the object.
        /// </summary>
        [NotNull]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Contains the CLSID string of the object.")]
        [DefaultValue(DefaultClsidString)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string ClsidString
        {
            get { return _clsidString; }
            set
            {
                // The null check comes before the re-entrancy guard, so null is rejected even
                // during an update.
                Requires.ArgumentNotNull(value, "value");
                if (_updatingClsidString > 0)
                    return;
                string oldValue = _clsidString;
                _clsidString = value;
                if (value != oldValue)
                    OnClsidStringChange(_clsidString);
            }
        }

        /// <summary>
        /// Determines whether the object descriptor is null.
        /// </summary>
        /// <value><b>true</b>, if the object descriptor is null; otherwise, <b>false</b>.</value>
        /// <remarks>
        /// A null object descriptor is an object descriptor with the <see cref="UrlString"/> value "dcom:",
        /// an empty <see cref="ObjectId"/> and an empty <see cref="MachineName"/>.
        /// </remarks>
        [Description("Determines whether the object descriptor is null.")]
        [DefaultValue(true)]
        public bool IsNull
        {
            // IsNull holds only when the URL is exactly "dcom:" with no host and no object ID. A
            // descriptor that has only a host, or only a ProgID, is not null.
            get { return (UrlString == InitialScheme + ":") && (ObjectId.IsEmpty()) && (MachineName.IsEmpty()); }
        }

        /// <summary>
        /// The object's location.
        /// </summary>
        /// <remarks>
        /// The location is returned from the <see cref="MachineName"/> property if it is not empty, otherwise
        /// from the <see cref="EndpointDescriptor.Host"/> property (or an empty string if that is <b>null</b>).
        /// <para>
        /// Setting the property causes the <see cref="MachineName"/> property to be set.
        /// </para>
        /// </remarks>
        [NotNull]
        [PropertyBehavior(false)]
        [Description("The object's location.")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string Location
        {
            // A non-empty MachineName wins. Otherwise the host from the base URI is used, and an
            // empty string stands in for a null host.
            get { return !string.IsNullOrEmpty(MachineName) ? MachineName : (Host ?? ""); }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Requires.ArgumentNotNull(value, "value");
                MachineName = value;
            }
        }

        /// <summary>
        /// Name of the machine.
        /// Determines the computer on which the object is located.
        /// </summary>
        /// <value>
        /// The machine name of the computer on which the object resides.
        /// On the local computer, this is an empty string.
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// The value being set is <b>null</b>.
        /// </exception>
        [NotNull]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Name of the machine. Determines the computer on which the object is located.")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("BriviNex.BaseLib.Design.ComputerNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string MachineName
        {
            get { return _machineName; }
            set
            {
                Requires.ArgumentNotNull(value, "value");
                if (_updatingMachineName > 0)
                    return;
                string oldValue = _machineName;
                _machineName = value;
                if (value != oldValue)
                    OnMachineNameChange(oldValue);
            }
        }

        /// <summary>
        /// Contains the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.
        /// </summary>
        [NotNull]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Contains the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.")]
        [DefaultValue(DefaultObjectId)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string ObjectId
        {
            get { return _objectId; }
            set
            {
                Requires.ArgumentNotNull(value, "value");
                if (_updatingObjectId > 0)
                    return;
                string oldValue = _objectId;
                _objectId = value;
                if (value != oldValue)
                    OnObjectIdChange(oldValue);
            }
        }

        /// <summary>
        /// Contains ProgID of the object.
        /// </summary>
        [NotNull]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Contains ProgID of the object.")]
        [DefaultValue(DefaultProgId)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        public string ProgId
        {
            get { return _progId; }
            set
            {
                Requires.ArgumentNotNull(value, "value");
                if (_updatingProgId > 0)
                    return;
                string oldValue = _progId;
                _progId = value;
                if (value != oldValue)
                    OnProgIdChange(oldValue);
            }
        }

        /// <summary>
        /// Contains ProgID or {CLSID} of the object.
        /// </summary>
        [NotNull]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Contains ProgID or {CLSID} of the object.")]
        [DefaultValue(DefaultServerClass)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string ServerClass
        {
            get { return _serverClass; }
            set
            {
                Requires.ArgumentNotNull(value, "value");
                if (_updatingServerClass > 0)
                    return;
                string oldValue = _serverClass;
                _serverClass = value;
                if (value != oldValue)
                    OnServerClassChange(oldValue);
            }
        }

        #endregion

        #region Public Members (overriding)

        /// <summary>
        /// Gets or sets the <see cref="System.Uri"/> instance for this resource descriptor.
        /// </summary>
        [Category("URI Builder")]
        [Description("Gets or sets the Uri instance for this resource descriptor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [IgnoreDataMember]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [XmlIgnore]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
        [CanBeNull]
        public new Uri Uri
        {
            get { return base.Uri; }
            set { base.Uri = value; }
        }

        /// <summary>
        /// A URL string of the resource.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("A URL string of the resource.")]
        [DefaultValue("dcom:")]
        [PropertyBehavior(testValueSetToValidNonNull: true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public new string UrlString
        {
            get { return base.UrlString; }
            set
            {
                Requires.ArgumentNotNull(value, "value");
                base.UrlString = value;
            }
        }

        #endregion

        #region Public Methods (overriding)

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        [NotNull]
        public ObjectDescriptor Clone()
        {
            return new ObjectDescriptor(this);
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        /// <param name="obj">The Object to compare to the current Object.</param>
        public override bool Equals(object obj)
        {
            // Equality requires the exact same runtime type, so a derived descriptor never equals
            // a plain ObjectDescriptor.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            ObjectDescriptor other = (ObjectDescriptor) obj;
            return Equals(other);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the base class, as equality does, so equal descriptors share a
            // hash code.
            return base.GetHashCode();
        }

        /// <summary>
        /// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the object.
        /// </summary>
        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);
            base.GetObjectData(info, context);

            // The names written here must stay in step with the serialization constructor, which
            // reads them back.
            info.AddValue("MachineName", _machineName);
            info.AddValue("Clsid", _clsid);
            info.AddValue("ClsidString", _clsidString);
            info.AddValue("ObjectId", _objectId);
            info.AddValue("ProgId", _progId);
            info.AddValue("ServerClass", _serverClass);
        }

        /// <summary>
        /// Returns the display string of the object.
        /// </summary>
        /// <returns>Display string of the object.</returns>
        [NotNull]
        public override string ToString()
        {
            // A null descriptor displays as an empty string rather than as "dcom:".
            return IsNull ? "" : base.ToString();
        }

        #endregion

        #region Explicit _ObjectDescriptor Implementation: Properties

        string _ObjectDescriptor.DisplayString
        {
            get { return ToString(); }
        }

        string _ObjectDescriptor.UrlString
        {
            get { return ((_ResourceDescriptor)this).UrlString; }
            set { ((_ResourceDescriptor)this).UrlString = value; }
        }

        string _ObjectDescriptor.ClsidString
        {
            get { return ClsidString; }
            // COM clients can pass null, and the managed setter rejects it, so null is mapped to
            // an empty string, which is the property's default.
            set { ClsidString = value ?? ""; }
        }

        string _ObjectDescriptor.Location
        {
            get { return Location; }
            // Null from COM becomes an empty Location, which clears MachineName.
            set { Location = value ?? ""; }
        }

        string _ObjectDescriptor.MachineName
        {
            get { return MachineName; }
            set { MachineName = value ?? ""; }
        }

        string _ObjectDescriptor.ObjectId
        {
            get { return ObjectId; }
            set { ObjectId = value ?? ""; }
        }

        string _ObjectDescriptor.ProgId
        {
            get { return ProgId; }
            set { ProgId = value ?? ""; }
        }

        string _ObjectDescriptor.ServerClass
        {
            get { return ServerClass; }
            set { ServerClass = value ?? ""; }
        }

        #endregion

        #region Explicit _ObjectDescriptor Implementation: Methods

        System.Type _ObjectDescriptor.GetType()
        {
            return GetType();
        }

        #endregion

        #region Protected Properties (overriding)

        /// <summary>
        /// The initial scheme of a freshly constructed endpoint descriptor instance.
        /// </summary>
        /// <value>
        /// A string containing the initial scheme. The value is being set in the constructor
        /// of the class being created. (This property, overridden in derived classes, returns
        /// the value that is going to be set).
        /// </value>
        [NotNull]
        protected override string InitialScheme
        {
            get { return DcomScheme; }
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Indicates whether the current <see cref="ObjectDescriptor"/> instance is considered equal to another <see cref="ObjectDescriptor"/> instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="ObjectDescriptor"/> instance to compare to the current <see cref="ObjectDescriptor"/> instance.
        /// </param>
        /// <returns>
        /// true if the current <see cref="ObjectDescriptor"/> instance is considered equal to the <paramref name="other"/> instance; otherwise, false.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] ObjectDescriptor other)
        {
            Requires.ArgumentNotNull(other, "other");
            // After the null check, equality rests entirely on the base descriptor.
            return base.Equals(other);
        }

        /// <summary>
        /// Resets the value of the <see cref="Clsid"/> property by setting it to <see cref="DefaultClsid"/>.
        /// </summary>
        protected void ResetClsid()
        {
            Clsid = DefaultClsid;
        }

        /// <summary>
        /// Serialize the <see cref="Clsid"/> property only if the value is not the default one
        /// (i.e. other than the one given by <see cref="DefaultClsid"/>).
        /// </summary>
        /// <returns>
        /// true, if the property should be serialized.
        /// </returns>
        protected bool ShouldSerializeClsid()
        {
            return Clsid != DefaultClsid;
        }

        /// <summary>
        /// Resets the value of the <see cref="Uri">Uri</see> property by setting it to
        /// <see cref="DefaultUri"/>.
        /// </summary>
        protected void ResetUri()
        {
            Uri = DefaultUri;
        }

        /// <summary>
        /// Serialize the <see cref="Uri">Uri</see> property only
        /// if the value is not the default one
        /// (i.e. other than the one given by <see cref="DefaultUri"/>).
        /// </summary>
        /// <returns>
        /// true, if the property should be serialized.
        /// </returns>
        protected bool ShouldSerializeUri()
        {
            // The comparison uses the string forms because DefaultUri is a new instance each time.
            // A null Uri is never serialized.
            return (Uri != null) && (Uri.ToString() != DefaultUri.ToString());
        }

        /// <summary>
        /// Contains uninterpreted URI segments (i.e. all segments after ProgId and CLSID).
        /// </summary>
        [NotNull]
        private IEnumerable<string> UninterpretedSegments
        {
            get
            {
                // Only the uninterpreted segments are wanted. The Uri path is parsed again on
                // every read, so the value always reflects the current Uri.
                string dummyProgId;
                Guid dummyClsid;
                IEnumerable<string> uninterpretedSegments;
                ParseUriSegments(out dummyProgId, out dummyClsid, out uninterpretedSegments);
                return uninterpretedSegments;
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="Clsid"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnClsidChange(Guid oldValue)
        {
            // Each On…Change handler raises its own counter first. While the counter is above
            // zero, that property's setter returns without doing anything. So when a cascade of
            // updates loops back to the property that started it, the write is dropped instead of
            // recursing. The finally block keeps the counter balanced even if an update throws.
            _updatingClsid++;
            try
            {
                UpdateClsidStringFromClsid();
                OnPropertyChanged("Clsid");
            }
            finally
            {
                _updatingClsid--;
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="ClsidString"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnClsidStringChange([CanBeNull] string oldValue)
        {
            // The order matters. Path is rebuilt first, from ProgId, ClsidString and the URI
            // segments that are still uninterpreted. ServerClass and ObjectId are then derived
            // from the same ProgId and ClsidString. Clsid is updated last, and only when the
            // string parses as a Guid.
            _updatingClsidString++;
            try
            {
                UpdatePathFromSegments();
                UpdateServerClassFromSegments();
                UpdateObjectIdFromSegments();
                UpdateClsidFromClsidString();
                OnPropertyChanged("ClsidString");
            }
            finally
            {
                _updatingClsidString--;
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="MachineName"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnMachineNameChange([CanBeNull] string oldValue)
        {
            _updatingMachineName++;
            try
            {
                Host = _machineName;
                OnPropertyChanged("MachineName");
            }
            finally
            {
                _updatingMachineName--;
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="ObjectId"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnObjectIdChange([CanBeNull] string oldValue)
        {
            // The MachineName guard is raised as well as the ObjectId guard. Rewriting ProgId and
            // ClsidString rebuilds Path, and that can lead back into UpdateSegmentsFromUri. While
            // this handler runs, the MachineName assignment made there is ignored, so the machine
            // name set by the caller is kept.
            _updatingObjectId++;
            _updatingMachineName++;
            try
            {
                UpdateSegmentsFromObjectId();
                OnPropertyChanged("ObjectId");
            }
            finally
            {
                // The counters are released in the reverse order of acquisition.
                _updatingMachineName--;
                _updatingObjectId--;
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="ProgId"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnProgIdChange([CanBeNull] string oldValue)
        {
            // This uses the same order as OnClsidStringChange, but Clsid is not touched because
            // only the ProgID changed.
            _updatingProgId++;
            _updatingClsidString++;
            try
            {
                UpdatePathFromSegments();
                UpdateServerClassFromSegments();
                UpdateObjectIdFromSegments();
                OnPropertyChanged("ProgId");
            }
            finally
            {
                _updatingClsidString--;
                _updatingProgId--;
            }
        }

        /// <summary>
        /// The listener of the PropertyChanged event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="propertyChangedEventArgs">
        /// A <b>PropertyChangedEventArgs</b> that contains the event data.
        /// </param>
        private void OnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only changes to "Uri" are mirrored here. Changes to the segment properties are
            // propagated by their own On…Change handlers.
            if (propertyChangedEventArgs.PropertyName == "Uri")
            {
                UpdateSegmentsFromUri();
            }
        }

        /// <summary>
        /// The handler of the event that occurs when the value of the <see cref="ServerClass"/> property
        /// changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property being changed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnServerClassChange([CanBeNull] string oldValue)
        {
            // As in OnObjectIdChange, MachineName is guarded so that a round trip through the Uri
            // cannot overwrite it while ServerClass is being applied.
            _updatingServerClass++;
            _updatingMachineName++;
            try
            {
                UpdateSegmentsFromServerClass();
                OnPropertyChanged("ServerClass");
            }
            finally
            {
                _updatingMachineName--;
                _updatingServerClass--;
            }
        }

        /// <summary>
        /// Parses the URI segments and store the results into selected output arguments.
        /// </summary>
        /// <param name="progId">
        /// The out parameter to output the ProgId substring to.
        /// </param>
        /// <param name="clsid">
        /// The out parameter to output the CLSID to.
        /// </param>
        /// <param name="uninterpretedSegments">
        /// The out parameter to output the uninterpreted URI segments to.
        /// </param>
        private void ParseUriSegments([NotNull] out string progId, out Guid clsid, [NotNull] out IEnumerable<string> uninterpretedSegments)
        {
            Uri uri = Uri;
            string[] uriSegments = (uri != null) ? uri.Segments : new string[] {};
            // An empty base is passed, so only the descriptor's own path segments are resolved.
            string[] segments = ResolveUriSegments(Enumerable.Empty<string>(), uriSegments);
            ParseSegmentList(segments, out progId, out clsid, out uninterpretedSegments);
        }

        /// <summary>
        /// Refreshes the other property values to keep them in sync with the
        /// Uri property.
        /// </summary>
        private void Refresh()
        {
            // The scopes are opened in the order Uri, then UrlString, and closed in the reverse
            // order in the finally block. They are therefore closed even if parsing throws.
            BeginUpdatingUri();
            BeginUpdatingUrlString();
            try
            {
                UpdateSegmentsFromUri();
            }
            finally
            {
                EndUpdatingUrlString();
                EndUpdatingUri();
            }
        }

        /// <summary>
        /// Update the CLSID from string.
        /// </summary>
        private void UpdateClsidFromClsidString()
        {
            // This method is protected against re-entrance
            Guid clsidValue;
            // If the text does not parse as a Guid, Clsid keeps its previous value.
            if (Guid.TryParse(_clsidString, out clsidValue))
            {
                Clsid = clsidValue;
            }
        }

        /// <summary>
        /// Update the CLSID string from CLSID.
        /// </summary>
        private void UpdateClsidStringFromClsid()
        {
            // This method is protected against re-entrance
            ClsidString = (_clsid == DefaultClsid) ? DefaultClsidString : _clsid.ToString();
        }

        /// <summary>
        /// Updates the <see cref="ObjectId"/> property from other properties.
        /// </summary>
        private void UpdateObjectIdFromSegments()
        {
            // This method is protected against re-entrance
            List<string> items = new List<string>();
            // The ProgID and the braced CLSID are joined with '/'. An empty part is omitted, so
            // ObjectId is "P.Id", "{guid}", "P.Id/{guid}" or an empty string.
            if (!string.IsNullOrEmpty(ProgId))
                items.Add(ProgId);
            if (!string.IsNullOrEmpty(ClsidString))
                items.Add("{" + ClsidString + "}");
            ObjectId = string.Join("/", items);
        }

        /// <summary>
        /// Updates the Path property out of <see cref="ProgId"/>, <see cref="ClsidString"/>,
        /// and the uninterpreted URI segments.
        /// </summary>
        private void UpdatePathFromSegments()
        {
            // This method is protected against re-entrance
            List<string> segments = new List<string>();

            if (!string.IsNullOrEmpty(ProgId))
                segments.Add(ProgId);
            if (!string.IsNullOrEmpty(ClsidString))
                segments.Add("{" + ClsidString + "}");

            // These segments are read from the current Uri, so they must be collected before Path
            // is assigned below. Otherwise they would come from the path being rebuilt. Example:
            // ProgId "A.B", ClsidString "x" and an uninterpreted segment "c" give the path
            // "A.B/{x}/c".
            segments.AddRange(UninterpretedSegments);

            string path = string.Join("/", segments);
            Path = path;
        }

        /// <summary>
        /// Updates the <see cref="ProgId"/> and <see cref="Clsid"/> properties from <see cref="ObjectId"/> property.
        /// </summary>
        private void UpdateSegmentsFromObjectId()
        {
            // This method is protected against re-entrance
            string[] segments = _objectId.Split('/');
            for (int i = 0; i < segments.Length; i++)
                segments[i] = Uri.UnescapeDataString(segments[i] ?? "");
            string progId;
            Guid clsid;
            IEnumerable<string> dummyUninterpretedSegments;
            ParseSegmentList(segments, out progId, out clsid, out dummyUninterpretedSegments);
            ProgId = progId;
            ClsidString = (clsid == Guid.Empty) ? DefaultClsidString : clsid.ToString();
        }

        /// <summary>
        /// Updates the <see cref="ProgId"/> and <see cref="Clsid"/> properties from <see cref="ServerClass"/> property.
        /// </summary>
        private void UpdateSegmentsFromServerClass()
        {
            // This method is protected against re-entrance
            Guid clsid;
            // A braced Guid is moved into ClsidString and clears ProgId. Any other text becomes
            // the ProgID and clears the CLSID, so the two never hold values from different
            // ServerClass inputs.
            if (TryParseClsidFormOfServerClass(_serverClass, out clsid))
            {
                ClsidString = (clsid == Guid.Empty) ? DefaultClsidString : clsid.ToString();
                ProgId = DefaultProgId;
            }
            else
            {
                ClsidString = DefaultClsidString;
                ProgId = _serverClass;
            }
        }

        /// <summary>
        /// Updates the <see cref="ProgId"/> and <see cref="Clsid"/> properties from <see cref="Uri"/> property.
        /// </summary>
        private void UpdateSegmentsFromUri()
        {
            // This method is protected against re-entrance.

            Uri uri = Uri;
            // A null Uri leaves no host, so the machine name falls back to the empty default,
            // which means the local machine. The host is taken unescaped, so it matches what a
            // caller would type.
            MachineName = (uri != null) ? uri.GetComponents(UriComponents.Host, UriFormat.Unescaped) : DefaultMachineName;

            string progId;
            Guid clsid;
            IEnumerable<string> dummyUninterpretedSegments;
            ParseUriSegments(out progId, out clsid, out dummyUninterpretedSegments);
            ProgId = progId;
            // An all-zero CLSID is stored as an empty ClsidString, so the default Guid never
            // appears in the path or the ObjectId.
            ClsidString = (clsid == Guid.Empty) ? DefaultClsidString : clsid.ToString();
        }

        /// <summary>
        /// Updates the <see cref="ServerClass"/> property from <see cref="ProgId"/> and <see cref="ClsidString"/>.
        /// </summary>
        private void UpdateServerClassFromSegments()
        {
            // This method is protected against re-entrance
            if (!string.IsNullOrEmpty(ProgId))
            {
                ServerClass = ProgId;
            }
            else if (!string.IsNullOrEmpty(ClsidString))
            {
                ServerClass = "{" + ClsidString + "}";
            }
            else
            {
                ServerClass = DefaultServerClass;
            }
        }

        #endregion
    }
}
