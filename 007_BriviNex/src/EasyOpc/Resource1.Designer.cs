using System.Globalization;
using System.Resources;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Strongly-typed access to the strings of Resource1.resx.
    /// </summary>
    internal static class Resource1
    {
        private static ResourceManager _resourceManager;

        /// <summary>The resource manager of this class.</summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("BriviNex.EasyOpc.Resource1", typeof(Resource1).Assembly);
                return _resourceManager;
            }
        }

        /// <summary>The culture used for lookups (null for the current UI culture).</summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>Format of the message of an OPC operation failure: {0} error code, {1} source.</summary>
        internal static string opcOperationFailureFormat
        {
            get { return ResourceManager.GetString("opcOperationFailureFormat", Culture); }
        }

        /// <summary>Message when a value to convert is not an AEEventType: {0} the type of the value.</summary>
        internal static string AEEventTypeConverter_ConvertTo_NotAEEventType
        {
            get { return ResourceManager.GetString("AEEventTypeConverter_ConvertTo_NotAEEventType", Culture); }
        }
    } // Resource1
}
