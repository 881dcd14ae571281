using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Identifies an OPC DA property by its numerical value.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Identifies an OPC DA property.")]
    public class DAPropertyId : INotifyPropertyChanged
    {
        private long _numericalValue;

        /// <summary>
        /// Default constructor: the null property ID.
        /// </summary>
        public DAPropertyId()
        {
        }

        /// <summary>
        /// Constructor from a numerical value.
        /// </summary>
        public DAPropertyId(long numericalValue)
        {
            _numericalValue = numericalValue;
        }

        /// <summary>
        /// Constructor from a standard identifier.
        /// </summary>
        public DAPropertyId(DAPropertyIds propertyIds)
            : this((long)propertyIds)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DAPropertyId([NotNull] DAPropertyId propertyId)
        {
            if (propertyId == null) throw new ArgumentNullException("propertyId");
            _numericalValue = propertyId.NumericalValue;
        }

        /// <summary>Converts a numerical value to a property ID.</summary>
        public static implicit operator DAPropertyId(long numericalValue) { return new DAPropertyId(numericalValue); }

        /// <summary>Converts a standard identifier to a property ID.</summary>
        public static implicit operator DAPropertyId(DAPropertyIds propertyIds) { return new DAPropertyId(propertyIds); }

        /// <summary>Tests equality of the numerical values.</summary>
        public static bool operator ==([CanBeNull] DAPropertyId left, [CanBeNull] DAPropertyId right)
        {
            return Equals(left, right);
        }

        /// <summary>Tests inequality of the numerical values.</summary>
        public static bool operator !=([CanBeNull] DAPropertyId left, [CanBeNull] DAPropertyId right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The numerical value of the OPC property identifier.
        /// </summary>
        [Description("The numerical value of the OPC property identifier.")]
        public long NumericalValue
        {
            get { return _numericalValue; }
            set
            {
                if (value == _numericalValue) return;
                _numericalValue = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The standard identifier that has the same value.
        /// </summary>
        [Browsable(false)]
        public DAPropertyIds InternalValue
        {
            get { return (DAPropertyIds)_numericalValue; }
        }

        /// <summary>
        /// Determines whether this is the null property ID.
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            get { return _numericalValue == (long)DAPropertyIds.Null; }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns the name of the property: the standard name, or the number for vendor-specific IDs.
        /// </summary>
        [NotNull]
        public string GetName(Guid vendor)
        {
            return Enum.IsDefined(typeof(DAPropertyIds), _numericalValue)
                ? ((DAPropertyIds)_numericalValue).ToString()
                : _numericalValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the name of the given property ID (see <see cref="GetName(Guid)"/>).
        /// </summary>
        [NotNull]
        public static string GetName([NotNull] DAPropertyId propertyId)
        {
            if (propertyId == null) throw new ArgumentNullException(nameof(propertyId));
            return propertyId.GetName(Guid.Empty);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as DAPropertyId;
            return (other != null) && (other._numericalValue == _numericalValue);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return _numericalValue.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return GetName(Guid.Empty);
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    } // DAPropertyId
}
