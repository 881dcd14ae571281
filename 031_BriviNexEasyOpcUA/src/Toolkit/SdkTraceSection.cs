using System.Configuration;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Custom configuration section for the SDK tracing settings.
    /// </summary>
    internal class SdkTraceSection: ConfigurationSection
    {
        /// <summary>Default value for <see cref="DeleteOnLoad"/>.</summary>
        public const int DefaultDeleteOnLoad = 0;
        /// <summary>Default value for <see cref="OutputFilePath"/>.</summary>
        public const string DefaultOutputFilePath = "";
        /// <summary>Default value for <see cref="TraceMasks"/>.</summary>
        public const int DefaultTraceMasks = int.MaxValue;
        /// <summary>Default value for <see cref="TraceOutput"/>.</summary>
        public const int DefaultTraceOutput = 1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SdkTraceSection()
        {
            // The same default constants are assigned here and used in the ConfigurationProperty
            // attributes, so a new section and one with missing attributes start from the same
            // values.
            DeleteOnLoad = DefaultDeleteOnLoad;
            OutputFilePath = DefaultOutputFilePath;
            TraceMasks = DefaultTraceMasks;
            TraceOutput = DefaultTraceOutput;
        }

        /// <summary>
        /// Specifies whether to delete the output file when this <see cref="SdkTraceSection"/> is loaded.
        /// </summary>
        [ConfigurationProperty("deleteOnLoad", DefaultValue = DefaultDeleteOnLoad)]
        [IntegerValidator()]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] // The property gets accessed via ConfigurationProperty
        // ReSharper disable once UnusedMember.Local
        public int DeleteOnLoad
        {
            // The value is stored in the base ConfigurationSection under "deleteOnLoad"; the key
            // must match the attribute name in the configuration file.
            get { return (int)base["deleteOnLoad"]; }
            set { base["deleteOnLoad"] = value; }
        }

        /// <summary>
        /// The path for the generated output file.
        /// It will be overwritten without asking, if already exists. If set to empty string, the file will be
        /// stored in the same folder as the application configuration file.
        /// </summary>
        [ConfigurationProperty("outputFilePath", DefaultValue = DefaultOutputFilePath)]
        [StringValidator()]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] // The property gets accessed via ConfigurationProperty
        // ReSharper disable once UnusedMember.Local
        [JetBrains.Annotations.CanBeNull] // Reason: assigned via the configuration reader
        public string OutputFilePath
        {
            // A value read from configuration can be null, even though the default is the empty
            // string.
            get { return (string)base["outputFilePath"]; }
            set { base["outputFilePath"] = value; }
        }

        /// <summary>
        /// Specifies categories of tracing messages to be logged. The value is a bitwise OR of
        /// <see cref="O:BriviNex.EasyOpc._Shared._Toolkit.SdkTraceMask" /> enumeration values. Applicable only when
        /// tracing is active (see <see cref="TraceOutput" />).
        /// </summary>
        [ConfigurationProperty("traceMasks", DefaultValue = DefaultTraceMasks)]
        [IntegerValidator()]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] // The property gets accessed via ConfigurationProperty
        // ReSharper disable once UnusedMember.Local
        public int TraceMasks {
            // The default int.MaxValue sets every bit except the sign bit, so all categories below
            // that bit are enabled.
            get { return (int)base["traceMasks"]; }
            set { base["traceMasks"] = value; }
        }

        /// <summary>
        /// Specifies the tracing output. The value is a bitwise OR of
        /// <see cref="O:BriviNex.EasyOpc._Shared._Toolkit.SdkTraceOutput" /> enumeration values, where
        /// the values can be combined based on individual use cases. If zero (0), then output to file is assumed.
        /// </summary>
        [ConfigurationProperty("traceOutput", DefaultValue = DefaultTraceOutput)]
        [IntegerValidator()]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")] // The property gets accessed via ConfigurationProperty
        // ReSharper disable once UnusedMember.Local
        public int TraceOutput {
            // The default of 1 is used when the attribute is absent; zero is also accepted and
            // means output to file.
            get { return (int)base["traceOutput"]; }
            set { base["traceOutput"] = value; }
        }
    }
}
