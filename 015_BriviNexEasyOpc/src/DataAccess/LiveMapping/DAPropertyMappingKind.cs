namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Specifies which part of an OPC-DA property get operation's result a mapping target receives.
    /// </summary>
    public enum DAPropertyMappingKind
    {
        /// <summary>The value of the property.</summary>
        Value = 0,
        /// <summary>The whole operation result.</summary>
        Result = 1,
        /// <summary>The error code of the operation.</summary>
        ErrorCode = 2,
        /// <summary>The exception of the operation (null if it succeeded).</summary>
        Exception = 3,
        /// <summary>The message of the exception of the operation (null if it succeeded).</summary>
        ExceptionMessage = 4,
        /// <summary>The error message of the operation (empty if it succeeded).</summary>
        ErrorMessage = 5,
        /// <summary>The status information of the operation.</summary>
        StatusInfo = 6,
    } // DAPropertyMappingKind
}
