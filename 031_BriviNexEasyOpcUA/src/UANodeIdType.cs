namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA NodeId type.
    /// </summary>
    public enum UANodeIdType
    {
        /// <summary>
        /// None type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Numeric.
        /// </summary>
        Numeric = 1,

        /// <summary>
        /// String.
        /// </summary>
        String = 2,

        /// <summary>
        /// Guid.
        /// </summary>
        Guid = 3,

        /// <summary>
        /// Opaque.
        /// </summary>
        Opaque = 4,
    }
}
