using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.DataAccess;


namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Contains descriptor (an object specifying a node) for OPC &quot;Classic&quot; user browsing: one identifying
    /// field for each kind of node the browsing can select.
    /// </summary>
    [Designable]
    [Description("Contains descriptor (an object specifying a node) for OPC \"Classic\" user browsing.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_OpcBrowseNodeDescriptor))]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [Instances(typeof(OpcBrowseNodeDescriptor))]
    [Serializable]
    public class OpcBrowseNodeDescriptor : _OpcBrowseNodeDescriptor, INotifyPropertyChanged
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance with all parts empty.
        /// </summary>
        public OpcBrowseNodeDescriptor()
        {
            _serverDescriptor = new ServerDescriptor();
            _daNodeDescriptor = new DANodeDescriptor();
            _daPropertyDescriptor = new DAPropertyDescriptor();
            _aeNodeDescriptor = new AENodeDescriptor();
        }

        /// <summary>
        /// Initializes a new instance as a copy of another one.
        /// </summary>
        /// <param name="browseNodeDescriptor">The descriptor to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcBrowseNodeDescriptor([NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor)
        {
            if (browseNodeDescriptor == null)
                throw new ArgumentNullException(nameof(browseNodeDescriptor));

            _serverDescriptor = new ServerDescriptor(browseNodeDescriptor.ServerDescriptor);
            _daNodeDescriptor = new DANodeDescriptor(browseNodeDescriptor.DANodeDescriptor);
            _daPropertyDescriptor = new DAPropertyDescriptor(browseNodeDescriptor.DAPropertyDescriptor);
            _daAccessPath = browseNodeDescriptor.DAAccessPath;
            _aeCategoryId = browseNodeDescriptor.AECategoryId;
            _aeAttributeId = browseNodeDescriptor.AEAttributeId;
            _aeConditionName = browseNodeDescriptor.AEConditionName;
            _aeSubconditionName = browseNodeDescriptor.AESubconditionName;
            _aeNodeDescriptor = new AENodeDescriptor(browseNodeDescriptor.AENodeDescriptor);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Contains information necessary to identify the OPC server.
        /// </summary>
        [Description("Contains information necessary to identify the OPC server.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        public ServerDescriptor ServerDescriptor
        {
            get { return _serverDescriptor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _serverDescriptor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Contains information necessary to identify an OPC Data Access node, such as its Item Id.
        /// </summary>
        [Description("Contains information necessary to identify an OPC Data Access node, such as its Item Id.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        public DANodeDescriptor DANodeDescriptor
        {
            get { return _daNodeDescriptor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _daNodeDescriptor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Contains information necessary to identify an OPC property.
        /// </summary>
        [Description("Contains information necessary to identify an OPC property.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        public DAPropertyDescriptor DAPropertyDescriptor
        {
            get { return _daPropertyDescriptor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _daPropertyDescriptor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Specifies the access path for the OPC item. A null is stored as an empty string.
        /// </summary>
        [Description("Specifies the access path for the OPC item.")]
        [DefaultValue("")]
        [NotNull]
        public string DAAccessPath
        {
            get { return _daAccessPath; }
            set
            {
                _daAccessPath = value ?? "";
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Event category ID.
        /// </summary>
        [Description("Event category ID.")]
        [DefaultValue(0L)]
        public long AECategoryId
        {
            get { return _aeCategoryId; }
            set
            {
                _aeCategoryId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Event attribute ID.
        /// </summary>
        [Description("Event attribute ID.")]
        [DefaultValue(0L)]
        public long AEAttributeId
        {
            get { return _aeAttributeId; }
            set
            {
                _aeAttributeId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Event condition name. A null is stored as an empty string.
        /// </summary>
        [Description("Event condition name.")]
        [DefaultValue("")]
        [NotNull]
        public string AEConditionName
        {
            get { return _aeConditionName; }
            set
            {
                _aeConditionName = value ?? "";
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The name assigned to the event sub-condition. A null is stored as an empty string.
        /// </summary>
        [Description("The name assigned to the event sub-condition.")]
        [DefaultValue("")]
        [NotNull]
        public string AESubconditionName
        {
            get { return _aeSubconditionName; }
            set
            {
                _aeSubconditionName = value ?? "";
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Contains information necessary to identify an OPC Alarms&amp;Events node (area or source).
        /// </summary>
        [Description("Contains information necessary to identify an OPC Alarms&Events node (area or source).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        public AENodeDescriptor AENodeDescriptor
        {
            get { return _aeNodeDescriptor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _aeNodeDescriptor = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Operators

        public static bool operator ==([CanBeNull] OpcBrowseNodeDescriptor left, [CanBeNull] OpcBrowseNodeDescriptor right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] OpcBrowseNodeDescriptor left, [CanBeNull] OpcBrowseNodeDescriptor right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Defines value equality for the object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            var other = (OpcBrowseNodeDescriptor)obj;
            return Equals(ServerDescriptor, other.ServerDescriptor) &&
                   Equals(DANodeDescriptor, other.DANodeDescriptor) &&
                   Equals(DAPropertyDescriptor, other.DAPropertyDescriptor) &&
                   DAAccessPath == other.DAAccessPath &&
                   AECategoryId == other.AECategoryId &&
                   AEAttributeId == other.AEAttributeId &&
                   AEConditionName == other.AEConditionName &&
                   AESubconditionName == other.AESubconditionName &&
                   Equals(AENodeDescriptor, other.AENodeDescriptor);
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = ServerDescriptor.GetHashCode();
                result = (result * 397) ^ DANodeDescriptor.GetHashCode();
                result = (result * 397) ^ DAPropertyDescriptor.GetHashCode();
                result = (result * 397) ^ DAAccessPath.GetHashCode();
                result = (result * 397) ^ AECategoryId.GetHashCode();
                result = (result * 397) ^ AEAttributeId.GetHashCode();
                result = (result * 397) ^ AEConditionName.GetHashCode();
                result = (result * 397) ^ AESubconditionName.GetHashCode();
                result = (result * 397) ^ AENodeDescriptor.GetHashCode();
                return result;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        protected virtual void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Explicit _OpcBrowseNodeDescriptor implementations

        string _OpcBrowseNodeDescriptor.DisplayString
        {
            get { return ToString(); }
        }

        Type _OpcBrowseNodeDescriptor.GetType()
        {
            return GetType();
        }

        // COM carries the IDs as a 32-bit int; the bits move unchanged, as in the AE dialogs.
        int _OpcBrowseNodeDescriptor.AECategoryId
        {
            get { return unchecked((int)AECategoryId); }
            set { AECategoryId = unchecked((uint)value); }
        }

        int _OpcBrowseNodeDescriptor.AEAttributeId
        {
            get { return unchecked((int)AEAttributeId); }
            set { AEAttributeId = unchecked((uint)value); }
        }

        #endregion

        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private ServerDescriptor _serverDescriptor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private DANodeDescriptor _daNodeDescriptor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private DAPropertyDescriptor _daPropertyDescriptor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _daAccessPath = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _aeCategoryId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _aeAttributeId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _aeConditionName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _aeSubconditionName = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private AENodeDescriptor _aeNodeDescriptor;

        #endregion
    } // OpcBrowseNodeDescriptor
}
