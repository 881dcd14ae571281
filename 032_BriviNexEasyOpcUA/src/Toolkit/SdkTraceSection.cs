using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Configuration;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Trace configuration
	/// Toolkit-specific code.
	/// </summary>
	internal class SdkTraceSection : ConfigurationSection
	{
		// Constructors

		/// <summary>
		/// Sets the default values.
		/// </summary>
		public SdkTraceSection()
		{
			// Every default is assigned again in the constructor, on top of the attribute
			// defaults, so a new section holds the same values as one loaded with no attributes
			// set.
			DeleteOnLoad = DefaultDeleteOnLoad;
			OutputFilePath = DefaultOutputFilePath;
			TraceMasks = DefaultTraceMasks;
			TraceOutput = DefaultTraceOutput;
		}

		// Constants

		/// <summary>Default value of property <see cref="DeleteOnLoad"/>. The value is 0.</summary>
		public const int DefaultDeleteOnLoad = 0;

		/// <summary>Default value of property <see cref="OutputFilePath"/>. The value is an empty string.</summary>
		public const string DefaultOutputFilePath = "";

		/// <summary>Default value of property <see cref="TraceMasks"/>. The value is 2147483647.</summary>
		public const int DefaultTraceMasks = int.MaxValue;

		/// <summary>Default value of property <see cref="TraceOutput"/>. The value is 1.</summary>
		public const int DefaultTraceOutput = 1;

		// Properties

		/// <summary>
		/// Determine whether to delete the old trace file when we restart.
		/// </summary>
		[ConfigurationProperty("deleteOnLoad", DefaultValue = DefaultDeleteOnLoad)]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[IntegerValidator] // (IntegerValidator is explicit for the sake of documentation)
		public int DeleteOnLoad
		{
			// The cast is safe because the property is declared with an int default, so the
			// configuration system stores an int here.
			get { return (int) this["deleteOnLoad"]; }
			set { this["deleteOnLoad"] = value; }
		}

		/// <summary>
		/// The path and filename for the trace log file.
		/// </summary>
		[ConfigurationProperty("outputFilePath", DefaultValue = DefaultOutputFilePath)]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[StringValidator(MinLength = 0)]
		[CanBeNull]
		public string OutputFilePath
		{
			// The StringValidator's minimum length of 0 allows an empty path, and the empty
			// default passes validation.
			get { return (string) this["outputFilePath"]; }
			set { this["outputFilePath"] = value; }
		}

		/// <summary>
		/// Bitmask that determines what information goes to the trace log file.
		/// </summary>
		/// <remarks><para>The bits are the trace masks provided by the UA SDK. The value must be within interval 0 to 2147483647.
		/// See the description of the UA SDK for the individual trace bits and their meaning.</para></remarks>
		[ConfigurationProperty("traceMasks", DefaultValue = DefaultTraceMasks)]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[IntegerValidator] // (IntegerValidator is explicit for the sake of documentation)
		public int TraceMasks
		{
			// The default 2147483647 is int.MaxValue, which sets all 31 non-sign bits, so every
			// trace mask bit is on.
			get { return (int) this["traceMasks"]; }
			set { this["traceMasks"] = value; }
		}

		/// <summary>
		/// Setting that determines (a bitmask of) the destination of the trace output.
		/// </summary>
		/// <remarks><para>Possible values are 0=none, 1=file, 2=StdOut, 4=Debug. Values may be added to indicate
		/// multiple outputs. The value of 0 causes the others to be ignored.</para></remarks>
		[ConfigurationProperty("traceOutput", DefaultValue = DefaultTraceOutput)]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[IntegerValidator] // (IntegerValidator is explicit for the sake of documentation)
		public int TraceOutput
		{
			// Bits combine, so 3 sends output to both file and StdOut. The default 1 sends output
			// to the file only. 0 turns off every output whatever else is set.
			get { return (int) this["traceOutput"]; }
			set { this["traceOutput"] = value; }
		}
	}
}
