using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Globalization;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents a target for a <see cref="LiveMapping"/> with formatting and conversions.
    /// </summary>
    /// <remarks>
    /// The implementation is not smart enough to determine whether <see cref="Converter"/>
    /// is a custom converter and whether to use it first or last.
    /// Use the default <see cref="ConvertToTarget"/> and/or <see cref="ConvertFromTarget"/>
    /// implementation, plus the optional <see cref="Converter"/> for finishing build-in conversions inherited
    /// from this class.
    /// </remarks>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public abstract class MappingTarget : AbstractMappingTarget
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingTarget"/> class.
        /// </summary>
        /// <param name="targetType">The type of the target.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected MappingTarget([CanBeNull] Type targetType)
        {
            // TargetType may be null for this base class. The derived targets shown here require
            // it to be non-null.
            this.TargetType = targetType;
            // The culture defaults to the thread's current culture at construction time. It is not
            // looked up again later, so a culture change on the thread afterwards does not affect
            // this instance.
            this.Culture = CultureInfo.CurrentCulture;
        }

        #endregion // Construction

        #region Public Properties

        /// <summary>
        /// The converter to be used when getting and setting the target values.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Specifies the converter to be used when getting and setting the target values.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public IDataConverter Converter { get; set; }

        /// <summary>
        /// The parameter to pass to the IDataConverter The default is null.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("The parameter to pass to the IDataConverter The default is null.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_IDataConverter")]
        public object ConverterParameter { get; set; }

        /// <summary>
        /// The culture in which to evaluate the converter.
        /// </summary>
        [Description("The culture in which to evaluate the converter.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public CultureInfo Culture { get; set; }

        /// <summary>
        /// A string that specifies how to format the mapped value. A null reference means no formatting.
        /// </summary>
        [Description("A string that specifies how to format the mapped value. A null reference means no formatting.")]
        [CanBeNull]
        [DefaultValue(null)]
        public string StringFormat { get; set; }

        /// <summary>
        /// Gets the type of the target object.
        /// </summary>
        [Description("The type of the target object.")]
        [CanBeNull]
        [DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Type TargetType { get; private set; }

        #endregion // Public Properties

        #region Event Helpers

        /// <summary>
        /// Creates a <see cref="DataEventArgs"/> object.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="data">Data associated with the target-level event.</param>
        /// <param name="targetObject">Target object or <see langword="null"/> if no target object is available.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        protected static DataEventArgs CreateEventArgs([NotNull] Type dataType, [CanBeNull] Type targetType, [CanBeNull] object data, [CanBeNull] object targetObject)
        {
            // Only dataType is required here. The target type, the data and the target object may
            // each be null.
            ContractUtils.RequiresNotNull(dataType, "data");
            ContractUtils.EnsuresNotNullResult<DataEventArgs>();

            // DataEventArgs<TData, TTarget> when the target type is a class, else DataEventArgs<TData>.
            Type eventArgsType = ((targetType != null) && targetType.IsClass)
                ? typeof(DataEventArgs<,>).MakeGenericType(dataType, targetType)
                : typeof(DataEventArgs<>).MakeGenericType(dataType);
            return (DataEventArgs) Activator.CreateInstance(eventArgsType, data, targetObject);
        }

        #endregion // Event Helpers

        #region Value Conversions

        /// <summary>
        /// Converts the value from target data into destination data format.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="destinationType">Type of the destination.</param>
        [CanBeNull]
        protected virtual object ConvertFromTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
        {
            // Both type arguments are required. The value may be null, for example when a member
            // holds no reference.
            ContractUtils.RequiresNotNull(sourceType, "sourceType");
            ContractUtils.RequiresNotNull(destinationType, "destinationType");

            if (Converter != null)
                value = Converter.ConvertBack(value, ConverterParameter, Culture);
            return DefaultConvertFromTarget(value, (value == null) ? sourceType : value.GetType(), destinationType);
        }

        /// <summary>
        /// Converts the value from source data into target data format.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="destinationType">
        /// Type of the destination. Note that <paramref name="destinationType"/> may be not exactly assignable from the Target type
        /// as it reflects the coercion of a particular mapping function. This is the preferred "target" data type for conversion.
        /// </param>
        [CanBeNull]
        protected virtual object ConvertToTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
        {
            // The destination type is the coercion the mapping wants, which may differ from the
            // member's exact type.
            ContractUtils.RequiresNotNull(sourceType, "sourceType");
            ContractUtils.RequiresNotNull(destinationType, "destinationType");

            if (Converter != null)
                value = Converter.Convert(value, ConverterParameter, Culture);
            if ((destinationType == typeof(string)) && !String.IsNullOrEmpty(StringFormat))
                value = String.Format(Culture, StringFormat, value);
            return DefaultConvertToTarget(value, (value == null) ? sourceType : value.GetType(), destinationType);
        }

        /// <summary>
        /// Converts the value from target data into destination data format.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="destinationType">Type of the destination.</param>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected object DefaultConvertFromTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
        {
            // This is the built-in conversion that overrides can call, before or after applying
            // Converter.
            ContractUtils.RequiresNotNull(sourceType, "sourceType");
            ContractUtils.RequiresNotNull(destinationType, "destinationType");

            return ConvertValue(value, destinationType, Culture);
        }

        /// <summary>
        /// Converts the value from source data into target data format.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="destinationType">
        /// Type of the destination. Note that <paramref name="destinationType"/> may be not exactly assignable from the Target type
        /// as it reflects the coercion of a particular mapping function. This is the preferred "target" data type for conversion.
        /// </param>
        [CanBeNull]
        protected static object DefaultConvertToTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
        {
            // This is static, so it relies on no instance settings such as Culture or
            // StringFormat.
            ContractUtils.RequiresNotNull(sourceType, "sourceType");
            ContractUtils.RequiresNotNull(destinationType, "destinationType");

            return ConvertValue(value, destinationType, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts the value to the destination type as a linking target does, and an enumeration also from its name
        /// (in any case) or its underlying value.
        /// </summary>
        [CanBeNull]
        private static object ConvertValue([CanBeNull] object value, [NotNull] Type destinationType, [NotNull] CultureInfo culture)
        {
            Type underlyingType = Nullable.GetUnderlyingType(destinationType) ?? destinationType;
            if ((value != null) && underlyingType.IsEnum && !underlyingType.IsInstanceOfType(value))
                return (value is string) ? Enum.Parse(underlyingType, (string) value, true) : Enum.ToObject(underlyingType, value);
            return ComponentModel.Linking.LinkingTarget.ConvertValue(value, destinationType, culture);
        }

        #endregion // Value Conversions

        #region Private Methods

        /// <summary>
        /// Defines the conditions that hold for the object.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // The culture setter accepts any value, but a null culture breaks this invariant and
            // is declared as an invalid value.
            Contract.Invariant(Culture != null);
        }

        #endregion // Private Methods
    }
}
