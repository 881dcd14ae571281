using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// Kinds of data that can be used from a data mapping object.
    /// </summary>
    [Designable]
    // ReSharper disable once UnusedMember.Global
    public enum UADataMappingKind
    {
        /// <summary>
        /// Operation result.
        /// </summary>
        Result,

        /// <summary>
        /// Error code.
        /// </summary>
        ErrorCode,

        /// <summary>
        /// Exception.
        /// </summary>
        Exception,

        /// <summary>
        /// Error message.
        /// </summary>
        ErrorMessage,

        /// <summary>
        /// Status information.
        /// </summary>
        StatusInfo,

        /// <summary>
        /// Attribute data.
        /// </summary>
        AttributeData,

        /// <summary>
        /// Value.
        /// </summary>
        Value,

        /// <summary>
        /// OPC UA server timestamp, as <see cref="System.DateTime"/>.
        /// </summary>
        ServerTimestamp,

        /// <summary>
        /// OPC UA server timestamp, as <see cref="System.DateTime"/>, in local timezone.
        /// </summary>
        ServerTimestampLocal,

        /// <summary>
        /// OPC UA source timestamp, as <see cref="System.DateTime"/>.
        /// </summary>
        SourceTimestamp,

        /// <summary>
        /// OPC UA source timestamp, as <see cref="System.DateTime"/>, in local timezone.
        /// </summary>
        SourceTimestampLocal,

        /// <summary>
        /// OPC UA status code.
        /// </summary>
        StatusCode,
    }
}
