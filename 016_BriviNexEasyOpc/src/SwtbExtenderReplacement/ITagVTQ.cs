/*
 * Declares a mutable record for one read item: its identifier, value, integer quality and
 * timestamp, along with the scan rate and deadband that ISwtbOPCDABasic.Subscribe also takes, plus
 * an exception slot. ISwtbOPCDABasic.Read returns it singly or in arrays, and its contracts sit on
 * ITagVTQContract.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// ToBeRemoved. This interface declares the compound properties
    /// describing one value, its timestamp and quality.
    /// </summary>
    [System.Obsolete("This class is only made available to assist in migrating older code.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "ToBeRemoved.")]
    [ContractClass(typeof(ITagVTQContract))]
    public interface ITagVTQ
    {
        /// <summary>
        /// ItemID is non-null. The InvalidValue attribute lists null as an invalid input paired
        /// with ArgumentNullException.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "ToBeRemoved.")]
        string ItemID { get; set; }

        [CanBeNull]
        object Value { get; set; }

        int Quality { get; set; }

        System.DateTime Timestamp { get; set; }

        int ScanRate { get; set; }

        float Deadband { get; set; }

        /// <summary>
        /// Error may be null. CA1716 is suppressed because the name Error matches a keyword in
        /// another .NET language.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Error", Justification = "ToBeRemoved.")]
        System.Exception Error { get;  set; }
    }
}
