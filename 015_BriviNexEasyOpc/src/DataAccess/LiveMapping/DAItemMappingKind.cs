namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Specifies which part of an OPC-DA item operation's data or result a mapping target receives (or gives, in a write).
    /// </summary>
    public enum DAItemMappingKind
    {
        /// <summary>The value of the item.</summary>
        Value = 0,
        /// <summary>The timestamp of the item (UTC).</summary>
        Timestamp = 1,
        /// <summary>The timestamp of the item (local time).</summary>
        TimestampLocal = 2,
        /// <summary>The quality of the item.</summary>
        Quality = 3,
        /// <summary>The value, timestamp and quality (a <see cref="DAVtq"/>).</summary>
        Vtq = 4,
        /// <summary>The whole operation result.</summary>
        Result = 5,
        /// <summary>The error code of the operation.</summary>
        ErrorCode = 6,
        /// <summary>The exception of the operation (null if it succeeded).</summary>
        Exception = 7,
        /// <summary>The message of the exception of the operation (null if it succeeded).</summary>
        ExceptionMessage = 8,
        /// <summary>The error message of the operation (empty if it succeeded).</summary>
        ErrorMessage = 9,
        /// <summary>The status information of the operation.</summary>
        StatusInfo = 10,

        /// <summary>The value, as an object.</summary>
        ValueObject = Value,
        /// <summary>The timestamp (UTC), as an object.</summary>
        TimestampObject = Timestamp,
        /// <summary>The timestamp (local time), as an object.</summary>
        TimestampLocalObject = TimestampLocal,
        /// <summary>The quality, as an object.</summary>
        QualityObject = Quality,
        /// <summary>The value, timestamp and quality, as an object.</summary>
        VtqObject = Vtq,
        /// <summary>The error message of the operation (older name).</summary>
        Error = ErrorMessage,
        /// <summary>The whole result of a read (older name).</summary>
        Read = Result,
        /// <summary>The exception of a read (older name).</summary>
        ReadError = Exception,
    } // DAItemMappingKind
}
