using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// Specifies common parameters such as allowed and desired methods of accessing the data in the OPC server.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_DAClientMode))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Description("Specifies allowed and desired methods of accessing the data in the OPC server.")]
    public class DAClientMode : Parameters, _DAClientMode, INotifyPropertyChanged
    {
        /// <summary>Default value of <see cref="AllowAsynchronousMethod"/>.</summary>
        public const bool DefaultAllowAsynchronousMethod = true;

        /// <summary>Default value of <see cref="AllowSynchronousMethod"/>.</summary>
        public const bool DefaultAllowSynchronousMethod = true;

        /// <summary>Default value of <see cref="DesiredMethod"/>.</summary>
        public const DAReadWriteMethod DefaultDesiredMethod = DAReadWriteMethod.Asynchronous;

        private bool _allowAsynchronousMethod = DefaultAllowAsynchronousMethod;
        private bool _allowSynchronousMethod = DefaultAllowSynchronousMethod;
        private DAReadWriteMethod _desiredMethod = DefaultDesiredMethod;

        /// <summary>Default constructor.</summary>
        public DAClientMode()
        {
        }

        /// <summary>Copy constructor.</summary>
        public DAClientMode([NotNull] DAClientMode clientMode)
        {
            if (clientMode == null) throw new ArgumentNullException(nameof(clientMode));
            clientMode.CopyTo(this);
        }

        /// <summary>Determines whether the asynchronous method may be used.</summary>
        [DefaultValue(DefaultAllowAsynchronousMethod)]
        [Description("Determines whether the asynchronous method may be used.")]
        public bool AllowAsynchronousMethod
        {
            get { return _allowAsynchronousMethod; }
            set
            {
                if (value == _allowAsynchronousMethod) return;
                _allowAsynchronousMethod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Determines whether the synchronous method may be used.</summary>
        [DefaultValue(DefaultAllowSynchronousMethod)]
        [Description("Determines whether the synchronous method may be used.")]
        public bool AllowSynchronousMethod
        {
            get { return _allowSynchronousMethod; }
            set
            {
                if (value == _allowSynchronousMethod) return;
                _allowSynchronousMethod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The method used when both are allowed.</summary>
        [DefaultValue(DefaultDesiredMethod)]
        [Description("The method used when both are allowed.")]
        public DAReadWriteMethod DesiredMethod
        {
            get { return _desiredMethod; }
            set
            {
                if (value == _desiredMethod) return;
                _desiredMethod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Occurs when a property value changes.</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Copies the properties of this instance to the target.</summary>
        public void CopyTo([NotNull] DAClientMode target)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            target.AllowAsynchronousMethod = AllowAsynchronousMethod;
            target.AllowSynchronousMethod = AllowSynchronousMethod;
            target.DesiredMethod = DesiredMethod;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType())) return false;
            return MembersEqual((DAClientMode)obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return AllowAsynchronousMethod.GetHashCode() ^ (AllowSynchronousMethod.GetHashCode() << 1) ^ ((int)DesiredMethod << 2);
        }

        /// <summary>Tests equality of the members with another instance.</summary>
        protected bool MembersEqual([NotNull] DAClientMode clientMode)
        {
            if (clientMode == null) throw new ArgumentNullException(nameof(clientMode));
            return (clientMode.AllowAsynchronousMethod == AllowAsynchronousMethod) &&
                (clientMode.AllowSynchronousMethod == AllowSynchronousMethod) &&
                (clientMode.DesiredMethod == DesiredMethod);
        }

        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        string _DAClientMode.DisplayString { get { return ToString(); } }

        string _DAClientMode.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _DAClientMode.GetType() { return GetType(); }
    } // DAClientMode
}
