namespace BriviNex.BaseLib.Components
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using System.Drawing;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using JetBrains.Annotations;

	using BriviNex.BaseLib.Data;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.Utilities;
	using BriviNex.BaseLib.Testing;
	using BriviNex.BaseLib.Annotations;

	/// <summary>
	/// Assigns different colors based on status information.
	/// </summary>
	[ComVisible(false)]
	[Designable]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase",
		Justification = "Serialization")]
	[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable",
		Justification = "Unnecessary.")]
	[CLSCompliant(true)]
	[ToolboxItem("BriviNex.BaseLib.Toolbox.ExtensionsToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Serializable]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Description("Assigns different colors based on status information.")]
	[ToolboxBitmap(typeof(StatusToColorConverter))]
	#pragma warning disable 618
	public class StatusToColorConverter : Component, IDataConverter
		#pragma warning restore 618
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StatusToColorConverter"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public StatusToColorConverter()
		{
			// Construct must run so the color properties start at their defaults; otherwise
			// ShouldSerialize would report every color as changed.
			Construct();
		}

		/// <summary>
		/// This overload adds the component to the container and, like the parameterless
		/// constructor, calls Construct so the color properties start at their defaults.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public StatusToColorConverter(
			[NotNull] IContainer container
			)
		{
			ContractUtils.RequiresNotNull(container, "container");

			container.Add(this);
			Construct();
		}

		///<summary>
		/// Gets the default Error color.
		///</summary>
		public static Color DefaultErrorColor => Color.Red;

		///<summary>
		/// Gets the default Normal color.
		///</summary>
		public static Color DefaultNormalColor => Color.White;

		///<summary>
		/// Gets the default Unknown color.
		///</summary>
		public static Color DefaultUnknownColor => Color.Gray;

		///<summary>
		/// Gets the default Warning color.
		///</summary>
		public static Color DefaultWarningColor => Color.Yellow;

		/// <summary>
		/// The color returned for Error status.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable",
			Justification = "Unnecessary.")]

		[Description("The color returned for Error status.")]
		public Color ErrorColor { get; set; }

		/// <summary>
		/// The color returned for Normal status.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable",
			Justification = "Unnecessary.")]

		[Description("The color returned for Normal status.")]
		public Color NormalColor { get; set; }

		/// <summary>
		/// The color returned for Unknown status.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable",
			Justification = "Unnecessary.")]

		[Description("The color returned for Unknown status.")]
		public Color UnknownColor { get; set; }

		/// <summary>
		/// The color returned for Warning status.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable",
			Justification = "Unnecessary.")]

		[Description("The color returned for Warning status.")]
		public Color WarningColor { get; set; }

		[CanBeNull]
		public object Convert(
			[CanBeNull] object value,
			[CanBeNull] object parameter,
			[NotNull] CultureInfo culture
			)
		{
			// The result is boxed as object because the converter contract returns object; it is
			// never null, even for a null input.
			return ConvertToColor(value);
		}

		[CanBeNull]
		public object ConvertBack(
			[CanBeNull] object value,
			[CanBeNull] object parameter,
			[NotNull] CultureInfo culture
			)
		{
			// Conversion is one-way: a color cannot be mapped back to a unique status value.
			throw new NotSupportedException(Resource1.StatusToColorConverter_ConvertBack_NotSupported);
		}

		/// <summary>
		/// Sets the <see cref="ErrorColor"/> property to its default value.
		/// </summary>
		protected void ResetErrorColor()
		{
			ErrorColor = DefaultErrorColor;
		}

		/// <summary>
		/// Sets the <see cref="NormalColor"/> property to its default value.
		/// </summary>
		protected void ResetNormalColor()
		{
			NormalColor = DefaultNormalColor;
		}

		/// <summary>
		/// Sets the <see cref="UnknownColor"/> property to its default value.
		/// </summary>
		protected void ResetUnknownColor()
		{
			UnknownColor = DefaultUnknownColor;
		}

		/// <summary>
		/// Sets the <see cref="WarningColor"/> property to its default value.
		/// </summary>
		protected void ResetWarningColor()
		{
			WarningColor = DefaultWarningColor;
		}

		/// <summary>
		/// Determines whether the value of the <see cref="ErrorColor"/> property should be persisted.
		/// </summary>
		protected bool ShouldSerializeErrorColor()
		{
			return (ErrorColor != DefaultErrorColor);
		}

		/// <summary>
		/// Determines whether the value of the <see cref="NormalColor"/> property should be persisted.
		/// </summary>
		protected bool ShouldSerializeNormalColor()
		{
			return (NormalColor != DefaultNormalColor);
		}

		/// <summary>
		/// Determines whether the value of the <see cref="UnknownColor"/> property should be persisted.
		/// </summary>
		protected bool ShouldSerializeUnknownColor()
		{
			return (UnknownColor != DefaultUnknownColor);
		}

		/// <summary>
		/// Determines whether the value of the <see cref="WarningColor"/> property should be persisted.
		/// </summary>
		protected bool ShouldSerializeWarningColor()
		{
			return (WarningColor != DefaultWarningColor);
		}

		/// <summary>
		/// Creates the components container before the colors are reset, so Dispose has a container
		/// to release.
		/// </summary>
		private void Construct()
		{
			InitializeComponent();

			// Resetting every color here keeps the ShouldSerialize methods false right after
			// construction.
			ResetErrorColor();
			ResetNormalColor();
			ResetUnknownColor();
			ResetWarningColor();
		}

		/// <summary>
		/// The checks run in a fixed order: null, StatusInfo, Exception, string, integer types,
		/// bool; any other type throws ArgumentException.
		/// </summary>
		private Color ConvertToColor([CanBeNull] object value)
		{
			// A null value is treated as normal status, not as an unknown type.
			if (value == null)
				return NormalColor;

			// The nullable cast is needed because "as" cannot target a non-nullable enum.
			StatusInfo? statusInfo = value as StatusInfo?;
			if (statusInfo != null)
			{
				return DetermineColor((StatusInfo) statusInfo);
			}

			Exception exceptionValue = value as Exception;
			if (exceptionValue != null)
			{
				return DetermineColor(exceptionValue);
			}

			string stringValue = value as string;
			if (stringValue != null)
			{
				return DetermineColor(stringValue);
			}

			// Unsigned types are widened to a larger signed type before Math.Sign, because
			// Math.Sign has no unsigned overloads; for example a byte of 200 becomes short 200,
			// giving sign 1.
			if (value is byte)
				// ReSharper disable once RedundantCast
				return DetermineColor(Math.Sign((short) (byte) value));
			if (value is sbyte)
				return DetermineColor(Math.Sign((sbyte) value));

			if (value is ushort)
				// ReSharper disable once RedundantCast
				return DetermineColor(Math.Sign((int) (ushort) value));
			if (value is short)
				return DetermineColor(Math.Sign((short) value));

			// uint is widened to long, because values above int.MaxValue, such as 3000000000,
			// would turn negative as int.
			if (value is uint)
				// ReSharper disable once RedundantCast
				return DetermineColor(Math.Sign((long) (uint) value));
			if (value is int)
				return DetermineColor(Math.Sign((int) value));

			// ulong and the pointer types have no wider signed type, so their sign comes from
			// MathUtilities.
			if (value is ulong)
				return DetermineColor(MathUtilities.Sign((ulong) value));
			if (value is long)
				return DetermineColor(Math.Sign((long) value));

			if (value is UIntPtr)
				return DetermineColor(MathUtilities.Sign((UIntPtr) value));
			if (value is IntPtr)
				return DetermineColor(MathUtilities.Sign((IntPtr) value));

			// bool is checked last; true maps to NormalColor and false to ErrorColor.
			if (value is bool)
				return DetermineColor((bool) value);

			// The message names the runtime type, so the value is known to be non-null here.
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture,
					Resource1.StatusToColorConverter_ConvertToColor_UnknownType, value.GetType()));
		}

		private Color DetermineColor(bool b)
		{
			return (b ? NormalColor : ErrorColor);
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "exception")]
		private Color DetermineColor(
			[NotNull] Exception exception
			)
		{
			ContractUtils.RequiresNotNull(exception, "exception");

			// An exception stands for an error.
			return ErrorColor;
		}

		/// <summary>
		/// The sign must be exactly -1, 0 or 1, which is what Math.Sign and the MathUtilities.Sign
		/// calls above produce.
		/// </summary>
		private Color DetermineColor(int sign)
		{
			Contract.Requires<ArgumentException>((sign == -1) || (sign == 0) || (sign == 1));

			// As with result codes: negative is an error, zero is success, positive is a warning.
			switch (sign)
			{
				case -1:
					return ErrorColor;
				case 0:
					return NormalColor;
				default:
					return WarningColor;
			}
		}

		private Color DetermineColor(StatusInfo statusInfo)
		{
			// Any value outside the four named members, for example a cast integer, falls through
			// to UnknownColor.
			switch (statusInfo)
			{
				case StatusInfo.Normal:
					return NormalColor;
				case StatusInfo.Warning:
					return WarningColor;
				case StatusInfo.Error:
					return ErrorColor;
				case StatusInfo.Unknown:
				default:
					return UnknownColor;
			}
		}

		private Color DetermineColor(
			[NotNull] string s
			)
		{
			ContractUtils.RequiresNotNull(s, "s");

			// A string is a message: an empty one means no error.
			return (s.Length == 0) ? NormalColor : ErrorColor;
		}


		[UsedImplicitly]
		[ContractInvariantMethod]
		private void ObjectInvariant()
		{
		}

		#region Components.

		[CanBeNull]
		private IContainer components;

		/// <summary>
		/// Releases the unmanaged resources used by the component and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// True to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on explicit disposal; on the finalizer path managed
			// objects may already be gone.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class must always run to finish the Component disposal, even when nothing
			// local is released.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}

		#endregion Components.
	}
}
