using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Contains registration data of an OPC Data Access (OPC-DA) server: its COM class registration and vendor name.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false)]
    [Serializable]
    [CLSCompliant(true)]
    public class DAClassRegistration : ComClassRegistration
    {
        /// <summary>
        /// Default value of the <see cref="Vendor"/> property.
        /// </summary>
        public const string DefaultVendor = "";

        /// <summary>
        /// Initializes a new instance with default values.
        /// </summary>
        public DAClassRegistration()
        {
        }

        /// <summary>
        /// Initializes a new instance as a copy of another registration; the vendor is kept when it is a DA one.
        /// </summary>
        public DAClassRegistration([NotNull] ComClassRegistration comClassRegistration)
            : base(comClassRegistration)
        {
            _vendor = (comClassRegistration as DAClassRegistration)?.Vendor ?? DefaultVendor;
        }

        /// <summary>
        /// The vendor name of the OPC server.
        /// </summary>
        [Description("The vendor name of the OPC server.")]
        [DefaultValue(DefaultVendor)]
        [NotNull]
        public string Vendor
        {
            get { return _vendor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _vendor = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _vendor = DefaultVendor;
    } // DAClassRegistration
}
