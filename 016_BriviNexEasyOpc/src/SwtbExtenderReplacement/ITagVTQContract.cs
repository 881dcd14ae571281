/*
 * Defines the Code Contracts conditions for ITagVTQ. ItemID must be non-null both when read and
 * when set. The abstract properties carry no conditions.
 */
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    using System.Diagnostics.Contracts;

    using BriviNex.BaseLib.Diagnostics.Contracts;

    /// <summary>
    /// Contracts for <see cref="ITagVTQ" />
    /// </summary>
    [ContractClassFor(typeof (ITagVTQ))]
    internal abstract class ITagVTQContract : ITagVTQ
    {
        public abstract float Deadband { get; set; }

        public abstract System.Exception Error { get; set; }

        /// <summary>
        /// The getter requires a non-null result and the setter rejects a null value, so ItemID can
        /// never be null.
        /// </summary>
        public string ItemID
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public abstract int Quality { get; set; }

        public abstract int ScanRate { get; set; }

        public abstract System.DateTime Timestamp { get; set; }

        public abstract object Value { get; set; }
    }
}
