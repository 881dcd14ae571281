#region Using directives

using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    // ReSharper disable once CheckNamespace

    /// <summary>
    ///     Class that represents a DA item information object with properties capable of holding VTQ (an item value and
    ///     quality).
    ///     (This class has been replaced by ItemVQT class in .NET control of Tier 3.)
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public class TagVTQ : ITagVTQ
    {
        #region Construction

        /// <summary>
        ///     Constructs an initialized instance of this class.
        ///     Most information is unavailable.
        /// </summary>
        /// <param name="itemId">Item ID.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] string itemId)
        {
            // Each constructor only validates itemId and stores nothing; ItemID, Value, Quality
            // and the rest keep default values until assigned.
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        /// <summary>
        ///     Constructs an initialized instance of this class.
        /// </summary>
        /// <param name="itemId">Item ID.</param>
        /// <param name="initialValue">Initial value.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] string itemId, [CanBeNull] object initialValue)
        {
            // initialValue is accepted for signature compatibility and is not stored.
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        /// <summary>
        ///     Constructs an initialized instance of this class, with the specified Scan Rate and Deadband.
        /// </summary>
        /// <param name="itemId">Item ID.</param>
        /// <param name="scanRate">Scan Rate, to be set for the object.</param>
        /// <param name="deadband">Deadband, to be set for the object.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] string itemId, int scanRate, float deadband)
        {
            // scanRate and deadband are not applied; ScanRate and Deadband stay zero.
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        /// <summary>
        ///     Constructs an initialized instance of this class.
        ///     Full information is available.
        /// </summary>
        /// <param name="itemId">Item ID.</param>
        /// <param name="quality">Quality.</param>
        /// <param name="timestamp">Time stamp.</param>
        /// <param name="initialValue">Initial value.</param>
        /// <param name="deadband">Deadband, to be set for the object.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] string itemId, int quality, DateTime timestamp, [CanBeNull] object initialValue, float deadband)
        {
            // quality, timestamp, initialValue and deadband are not copied into the properties.
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        /// <summary>
        ///     Constructs an initialized instance of this class with error.
        ///     Full information is available.
        /// </summary>
        /// <param name="itemId">Item ID.</param>
        /// <param name="error">Error.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] string itemId, [CanBeNull] Exception error)
        {
            // error is not stored, so Error stays null after construction.
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        #endregion

        #region ITagVTQ Members

        /// <summary>
        ///     Gets or sets deadband.
        /// </summary>
        public float Deadband { get; set; }

        /// <summary>
        ///     Gets or sets caught error.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        ///     Gets or sets item ID.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string ItemID { get; set; }

        /// <summary>
        ///     Gets or sets quality.
        /// </summary>
        public int Quality { get; set; }

        /// <summary>
        ///     Gets or sets scan rate.
        /// </summary>
        public int ScanRate { get; set; }

        /// <summary>
        ///     Gets or sets timestamp.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        ///     Gets or sets value.
        /// </summary>
        public object Value { get; set; }

        #endregion

        #region Invariants

        /// <summary>
        /// Empty invariant method: unlike SubscriptionData, no non-null rule is declared for
        /// ItemID.
        /// </summary>
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant() {}

        #endregion
    }
}
