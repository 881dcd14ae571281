using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.Engine
{
    /// <summary>
    /// Contains parameters that influence operations that target a specific computer but not a specific OPC server
    /// (such as browsing for OPC servers).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyMachineParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Description("Contains parameters that influence operations that target a specific computer but not a specific OPC server.")]
    public class EasyMachineParameters : Parameters, _EasyMachineParameters, INotifyPropertyChanged
    {
        /// <summary>Default value of <see cref="BrowseServersTimeout"/> (milliseconds).</summary>
        public const int DefaultBrowseServersTimeout = 10000;

        private int _browseServersTimeout = DefaultBrowseServersTimeout;

        /// <summary>Default constructor.</summary>
        public EasyMachineParameters()
        {
        }

        /// <summary>Copy constructor.</summary>
        public EasyMachineParameters([NotNull] EasyMachineParameters machineParameters)
        {
            if (machineParameters == null) throw new ArgumentNullException(nameof(machineParameters));
            machineParameters.CopyTo(this);
        }

        /// <summary>Default value.</summary>
        [NotNull]
        public static EasyMachineParameters Default { get { return new EasyMachineParameters(); } }

        /// <summary>Tests equality.</summary>
        public static bool operator ==([CanBeNull] EasyMachineParameters left, [CanBeNull] EasyMachineParameters right) { return Equals(left, right); }

        /// <summary>Tests inequality.</summary>
        public static bool operator !=([CanBeNull] EasyMachineParameters left, [CanBeNull] EasyMachineParameters right) { return !Equals(left, right); }

        /// <summary>Maximum time (milliseconds) a browse for OPC servers may take.</summary>
        [DefaultValue(DefaultBrowseServersTimeout)]
        [Description("Maximum time (milliseconds) a browse for OPC servers may take.")]
        public int BrowseServersTimeout
        {
            get { return _browseServersTimeout; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                if (value == _browseServersTimeout) return;
                _browseServersTimeout = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Occurs when a property value changes.</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Copies the properties of this instance to the target.</summary>
        public void CopyTo([NotNull] EasyMachineParameters target)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            target.BrowseServersTimeout = BrowseServersTimeout;
        }

        /// <summary>Reinitializes the object to its default values.</summary>
        public void Reset()
        {
            Default.CopyTo(this);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType())) return false;
            return ((EasyMachineParameters)obj).BrowseServersTimeout == BrowseServersTimeout;
        }

        /// <inheritdoc/>
        public override int GetHashCode() { return BrowseServersTimeout; }

        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        string _EasyMachineParameters.DisplayString { get { return ToString(); } }

        string _EasyMachineParameters.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _EasyMachineParameters.GetType() { return GetType(); }
    } // EasyMachineParameters
}
