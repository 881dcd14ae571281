/*
 * Event arguments for OPC Data Access item changes. One class carries a single item's outcome,
 * which is either an exception with an error code or a value-timestamp-quality record, along with
 * the subscription it belongs to; the other wraps an array of these for batched notifications.
 * Both implement ISerializable: each property is written under a fixed key in GetObjectData and
 * read back by key in the protected serialization constructor. The batch class sets a
 * Deserializing flag in that constructor and clears it in its OnDeserialized callback, and its
 * null-element checks are skipped while the flag is set.
 */
using System;
using System.Linq;

using Contracts                                        = System.Diagnostics.Contracts.Contract;

using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;


namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
[Serializable]
[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public class EasyDAItemChangedEventArgs : System.EventArgs, System.Runtime.Serialization.ISerializable
{
    #region Constructors

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EasyDAItemChangedEventArgs()
    {
        // Gives the three [NotNull] descriptor properties fresh defaults; the serialization
        // constructor chains here before overwriting them.
        this.GroupParameters = new DAGroupParameters();
        this.ItemDescriptor = new DAItemDescriptor();
        this.ServerDescriptor = new ServerDescriptor();
    }



    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EasyDAItemChangedEventArgs([CanBeNull] object state,
    int handle, [CanBeNull] EasyDAItemChangedEventHandler callback,
    [NotNull] ServerDescriptor serverDescriptor,
    [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAGroupParameters groupParameters)
    {
        // The property setters also require non-null, but these checks throw ArgumentNullException
        // naming the constructor parameter.
        Contracts.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contracts.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
        Contracts.Requires<ArgumentNullException>(groupParameters != null, "groupParameters");

        this.State = state;
        this.Handle = handle;
        this.Callback = callback;
        this.GroupParameters = groupParameters;
        this.ItemDescriptor = itemDescriptor;
        this.ServerDescriptor = serverDescriptor;
    }



    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected EasyDAItemChangedEventArgs([NotNull] SerializationInfo info, StreamingContext context) : this()
    {
        Contracts.Requires<ArgumentNullException>(info != null, "info");

        // Keys must match those written in GetObjectData exactly; lookups are by key, so read
        // order does not matter. Callback, Exception, State and Vtq may come back null, while the
        // three descriptors are read with GetObjectNotNull to match their non-null setters.
        this.Callback = info.GetObject<EasyDAItemChangedEventHandler>("Callback");
        this.Exception = info.GetObject<Exception>("Exception");
        this.ErrorCode = info.GetInt32("ErrorCode");
        this.GroupParameters = info.GetObjectNotNull<DAGroupParameters>("GroupParameters");
        this.Handle = info.GetInt32("Handle");
        this.ItemDescriptor = info.GetObjectNotNull<DAItemDescriptor>("ItemDescriptor");
        this.ServerDescriptor = info.GetObjectNotNull<ServerDescriptor>("ServerDescriptor");
        this.State = info.GetObject("State");
        // Goes through the Vtq setter, so a derived CheckVtq also runs during deserialization.
        this.Vtq = info.GetObject<DAVtq>("Vtq");
    }

    #endregion



    #region Operator Overloads

    /// <summary>
    /// The casts to object force reference comparison; comparing the typed operands would call this
    /// operator again.
    /// </summary>
    public static bool operator ==([CanBeNull] EasyDAItemChangedEventArgs eventArgs1,
    [CanBeNull] EasyDAItemChangedEventArgs eventArgs2)
    {
        // If both are null refernces, or both have the same reference, return true.
        if ((object) eventArgs1 == (object) eventArgs2)
            return true;
        // If only one is a null reference, return false.
        if (((object) eventArgs1 == null) || ((object) eventArgs2 == null))
            return false;
        // Equals also requires both runtime types to be identical, so a base instance never equals
        // a derived one.
        return eventArgs1.Equals(eventArgs2);
    }



    public static bool operator !=([CanBeNull] EasyDAItemChangedEventArgs eventArgs1,
    [CanBeNull] EasyDAItemChangedEventArgs eventArgs2)
    {
        return !(eventArgs1 == eventArgs2);
    }



    /// <summary>
    /// Null converts to null; otherwise follows the same rule as ToDAVtqResult.
    /// </summary>
    [CanBeNull]
    public static explicit operator DAVtqResult([CanBeNull] EasyDAItemChangedEventArgs eventArgs)
    {
        return ToDAVtqResult(eventArgs);
    }

    #endregion



    #region Public Static Methods
    /// <summary>
    /// Exception takes priority over Vtq: with both an exception and a Vtq set, the result is built
    /// from State, Exception and ErrorCode, and the Vtq is dropped.
    /// </summary>
    [CanBeNull]
    public static DAVtqResult ToDAVtqResult([CanBeNull] EasyDAItemChangedEventArgs eventArgs)
    {
        if ((eventArgs == null))
            return null;

        // Look if we have an exception; in such case, convert it.
        if ((eventArgs.Exception != null))
            return new DAVtqResult(eventArgs.State, eventArgs.Exception, eventArgs.ErrorCode);

        // There is no exception, hence return a "Vtq result" (may still have bad quality, though).
        return new DAVtqResult(eventArgs.State, eventArgs.Vtq);
    }

    #endregion



    #region Public Instance Properties; Explicit Interface Member Implementations
    /// <summary>
    /// Callback and Exception are excluded from XML serialization but still written by
    /// GetObjectData; in XML the exception travels only as ErrorMessage.
    /// </summary>
    [XmlIgnore]
    [CanBeNull]
    public EasyDAItemChangedEventHandler Callback
    {
        get; set;
    }



    /// <summary>
    /// The subscription arguments the change belongs to: a view of <see cref="ServerDescriptor"/>,
    /// <see cref="ItemDescriptor"/>, <see cref="GroupParameters"/>, <see cref="Callback"/> and <see cref="State"/>.
    /// </summary>
    [XmlIgnore]
    [NotNull]
    public EasyDAItemSubscriptionArguments Arguments
    {
        get
        {
            // Built anew from the current properties on every read; to change this instance
            // through this view, assign a whole arguments object to the setter.
            return new EasyDAItemSubscriptionArguments(this.ServerDescriptor, this.ItemDescriptor, this.GroupParameters,
                this.Callback, this.State);
        }

        set
        {
            // Copies five members; Handle, Exception, ErrorCode and Vtq are left as they are. The
            // descriptors pass through their own non-null setters.
            Contracts.Requires<ArgumentNullException>(value != null, "value");
            this.ServerDescriptor = value.ServerDescriptor;
            this.ItemDescriptor = value.ItemDescriptor;
            this.GroupParameters = value.GroupParameters;
            this.Callback = value.Callback;
            this.State = value.State;
        }
    }



    [XmlIgnore]
    [CanBeNull]
    public Exception Exception
    {
        get; set;
    }



    /// <summary>
    /// Setting a message replaces Exception with a plain Exception carrying only that text, so the
    /// original type, stack and inner exception are lost; setting null clears Exception.
    /// </summary>
    [CanBeNull]
    public string ErrorMessage
    {
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        set
        {
            this.Exception = (value == null) ? null : new Exception(value);
        }
        get
        {
            if (this.Exception != null)
                return this.Exception.Message;
            return null;
        }
    }



    /// <summary>
    /// Independent of Exception: it is used only by ToDAVtqResult when an exception is present, and
    /// it takes part in neither Equals nor GetHashCode.
    /// </summary>
    public int ErrorCode
    {
        get; set;
    }



    [NotNull]
    public DAGroupParameters GroupParameters
    {
        get
        {
            return this.m_GroupParameters;
        }

        set
        {
            Contracts.Requires(value != null);
            this.m_GroupParameters = value;
        }
    }



    public int Handle
    {
        get; set;
    }



    [NotNull]
    public DAItemDescriptor ItemDescriptor
    {
        get
        {
            return this.m_ItemDescriptor;
        }

        set
        {
            Contracts.Requires(value != null);
            this.m_ItemDescriptor = value;
        }
    }



    [NotNull]
    public ServerDescriptor ServerDescriptor
    {
        get
        {
            return this.m_ServerDescriptor;
        }

        set
        {
            Contracts.Requires(value != null);
            this.m_ServerDescriptor = value;
        }
    }



    [CanBeNull]
    public object State
    {
        get; set;
    }



    [XmlIgnore]
    public StatusInfo StatusInfo
    {
        get
        {
            // An exception or a missing Vtq yields the default StatusInfo; otherwise it comes from
            // the Vtq's quality.
            if (this.Exception != null || this.Vtq == null)
                return default(StatusInfo);
            return this.Vtq.Quality.StatusInfo;
        }
    }



    [CanBeNull]
    public DAVtq Vtq
    {
        get
        {
            return this.m_Vtq;
        }

        set
        {
            // Validation runs before the value is stored, so a derived CheckVtq that throws leaves
            // the previous Vtq in place.
            this.CheckVtq(value);
            this.m_Vtq = value;
        }
    }

    #endregion



    #region Public Instance Methods; Explicit Interface Member Implementations
    /// <summary>
    /// Exception is compared only by its message text, and ErrorCode and Callback are ignored, so
    /// two failures with the same message but different codes compare equal.
    /// </summary>
    public override bool Equals([CanBeNull] object obj)
    {
        if (obj == null)
            return false;
        if (this.GetType() != obj.GetType())
            return false;
        EasyDAItemChangedEventArgs other = (EasyDAItemChangedEventArgs) obj;
        bool result =
            other.Handle == this.Handle
            && other.ServerDescriptor == this.ServerDescriptor &&
            other.ItemDescriptor == this.ItemDescriptor
            && other.GroupParameters == this.GroupParameters
            && ObjectUtilities.ValueEquals(other.State, this.State)
            && ObjectUtilities.VirtualEquals(other.ErrorMessage, ErrorMessage)
            && other.Vtq == this.Vtq;
        return result;
    }



    public override int GetHashCode()
    {
        // XORs the same members that Equals compares, so equal instances hash alike;
        // ObjectUtilities handles the members that may be null.
        return this.Handle ^ this.ServerDescriptor.GetHashCode() ^ this.ItemDescriptor.GetHashCode() ^ this.GroupParameters.GetHashCode()
            ^ ObjectUtilities.GetHashCode(this.State) ^ ObjectUtilities.GetHashCode(ErrorMessage) ^ ObjectUtilities.GetHashCode(Vtq);
    }



    public override string ToString()
    {
        // For handle 5, a Vtq gives "[5] " followed by the Vtq text, while an exception gives "***
        // " followed by the exception text, with no handle prefix.
        string result = string.Format(CultureInfo.CurrentCulture, "[{0}] ", this.Handle);
        if ((this.Exception != null))
            return string.Format(CultureInfo.CurrentCulture, "*** {0}", this.Exception);
        if ((this.Vtq != null))
            return result + string.Format(CultureInfo.CurrentCulture, "{0}", this.Vtq);
        return result + base.ToString();
    }



    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        Contracts.Requires(info != null);

        // Nine keys in all; any key added or renamed here must be mirrored in the serialization
        // constructor.
        info.AddValue("Callback", this.Callback);
        info.AddValue("Exception", this.Exception);
        info.AddValue("ErrorCode", this.ErrorCode);
        info.AddValue("GroupParameters", this.GroupParameters);
        info.AddValue("Handle", this.Handle);
        info.AddValue("ItemDescriptor", this.ItemDescriptor);
        info.AddValue("ServerDescriptor", this.ServerDescriptor);
        info.AddValue("State", this.State);
        info.AddValue("Vtq", this.Vtq);
    }

    #endregion



    #region Protected Instance Methods
    /// <summary>
    /// Hook called by the Vtq setter before storing; the base class accepts any value, including
    /// null.
    /// </summary>
    protected virtual void CheckVtq([CanBeNull] DAVtq vtq)
    {
        // Nothing to do in base class
    }

    #endregion



    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private DAVtq m_Vtq;



    private DAGroupParameters m_GroupParameters;



    private DAItemDescriptor m_ItemDescriptor;



    private ServerDescriptor m_ServerDescriptor;
}

[Serializable]
[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public class EasyDAMultipleItemsChangedEventArgs : System.EventArgs, System.Runtime.Serialization.ISerializable
{
    #region Constructors

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EasyDAMultipleItemsChangedEventArgs()
    {
        // An empty array rather than null keeps the [NotNull] contract of ArgsArray.
        this.ArgsArray = new EasyDAItemChangedEventArgs[0];
    }



    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EasyDAMultipleItemsChangedEventArgs([NotNull] EasyDAItemChangedEventArgs[] argsArray)
    {
        Contracts.Requires<ArgumentNullException>(argsArray != null, "argsArray");

        // ForAll checks every index, so an empty array passes and any single null element fails.
        Contracts.Requires<ArgumentException>(Contracts.ForAll(0, argsArray.Length, i => argsArray[i] != null), "At least one EasyDAItemChangedEventArgs is a null reference.");

        this.ArgsArray = argsArray;
    }



    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected EasyDAMultipleItemsChangedEventArgs([NotNull] SerializationInfo info, StreamingContext context) : this()
    {
        Contracts.Requires<ArgumentNullException>(info != null, "info");
        // Set before the array is assigned so the setter's null-element check is bypassed;
        // elements of the deserialized graph may not be filled in yet. OnDeserializedMethod clears
        // the flag.
        this.Deserializing = true;
        this.ArgsArray = info.GetObjectNotNull<EasyDAItemChangedEventArgs[]>("ArgsArray");
    }

    #endregion



    #region Operator Overloads

    /// <summary>
    /// Same reference-then-Equals pattern as the single-item operator.
    /// </summary>
    public static bool operator ==([CanBeNull] EasyDAMultipleItemsChangedEventArgs eventArgs1,
    [CanBeNull] EasyDAMultipleItemsChangedEventArgs eventArgs2)
    {
        // If both are null refernces, or both have the same reference, return true.
        if ((object) eventArgs1 == (object) eventArgs2)
            return true;
        // If only one is a null reference, return false.
        if (((object) eventArgs1 == null) || ((object) eventArgs2 == null))
            return false;
        return eventArgs1.Equals(eventArgs2);
    }



    public static bool operator !=([CanBeNull] EasyDAMultipleItemsChangedEventArgs eventArgs1,
    [CanBeNull] EasyDAMultipleItemsChangedEventArgs eventArgs2)
    {
        return !(eventArgs1 == eventArgs2);
    }

    #endregion



    #region Public Instance Properties; Explicit Interface Member Implementations
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public EasyDAItemChangedEventArgs[] ArgsArray
    {
        get
        {
            if (Deserializing == false)
            {
                // Checked only outside deserialization, when every element is expected to be
                // present.
                Contracts.Assert(Contracts.ForAll(0, this.m_ArgsArray.Length,
                    i => this.m_ArgsArray[i] != null));
            }
            return this.m_ArgsArray;
        }

        set
        {
            Contracts.Requires<ArgumentNullException>(value != null, "value");

            // CheckArgsArray runs only after these checks pass, and the field is not updated if it
            // throws.
            Contracts.Requires<ArgumentException>(this.Deserializing || Contracts.ForAll(0, value.Length, i => value[i] != null), "At least one EasyDAItemChangedEventArgs is a null reference.");

            this.CheckArgsArray(value);
            this.m_ArgsArray = value;
        }
    }

    #endregion



    #region Public Instance Methods; Explicit Interface Member Implementations
    public override bool Equals([CanBeNull] object obj)
    {
        if (obj == null)
            return false;
        if (this.GetType() != obj.GetType())
            return false;
        EasyDAMultipleItemsChangedEventArgs other = (EasyDAMultipleItemsChangedEventArgs) obj;
        // Compares array references, not contents: two batches holding distinct arrays with equal
        // elements are not equal.
        return other.m_ArgsArray == this.m_ArgsArray;
    }


    public override int GetHashCode()
    {
        EasyDAItemChangedEventArgs[] argsArray = this.m_ArgsArray;
        int seed = 0;
        // XOR of the element hashes starting from 0: hashes a and b give a^b, and an empty array
        // gives 0. Order does not matter, and two elements with the same hash cancel out.
        return argsArray.Aggregate(seed, (current, eventArgs) => current ^ eventArgs.GetHashCode());
    }


    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        Contracts.Requires(info != null);

        // Reads through the getter, so the non-null element assertion applies when not
        // deserializing.
        info.AddValue("ArgsArray", this.ArgsArray);
    }

    #endregion



    #region Protected Instance Properties
    /// <summary>
    /// Protected so derived CheckArgsArray overrides can tell whether a deserialization is in
    /// progress; only this class can change it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected bool Deserializing
    {
        get;
        private set;
    }

    #endregion



    #region Protected Instance Methods
    /// <summary>
    /// Extension hook for derived classes, called by the ArgsArray setter; the base version only
    /// requires a non-null array.
    /// </summary>
    protected virtual void CheckArgsArray([CanBeNull] EasyDAItemChangedEventArgs[] argsArray)
    {
        Contracts.Requires<ArgumentNullException>(argsArray != null, "argsArray");

        // Nothing to do in base class
    }

    #endregion



    /// <summary>
    /// Runs after the whole object graph is deserialized and re-enables the element checks in the
    /// ArgsArray getter and setter.
    /// </summary>
    [OnDeserialized]
    private void OnDeserializedMethod(StreamingContext context)
    {
        this.Deserializing = false;
    }



    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private EasyDAItemChangedEventArgs[] m_ArgsArray;

}
}
