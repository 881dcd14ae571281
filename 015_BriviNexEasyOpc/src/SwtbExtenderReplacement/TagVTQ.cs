using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Represents a tag with its value, quality, and timestamp.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public class TagVTQ : ITagVTQ
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.TagVTQ"/> class.
        /// </summary>
        /// <param name="itemId">The OPC data-access item ID of the target tag.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] String itemId)
        {
            // Checked before assignment, so a null is refused by the constructor's own check
            // rather than by the setter's check on 'value'.
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            // Quality, ScanRate and Deadband stay 0, Value stays null and Timestamp keeps the
            // DateTime default (year 1, Kind Unspecified).
            this.ItemID = itemId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.TagVTQ"/> class.
        /// </summary>
        /// <param name="itemId">The OPC data-access item ID of the target tag.</param>
        /// <param name="initialValue">An initial value.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] String itemId, [CanBeNull] Object initialValue)
        {
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            // Quality, ScanRate, Deadband and Timestamp keep their defaults. A null initialValue
            // is stored as given.
            this.ItemID = itemId;
            this.Value = initialValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.TagVTQ"/> class.
        /// </summary>
        /// <param name="itemId">The OPC data-access item ID of the target tag.</param>
        /// <param name="scanRate">The scan rate (in milliseconds).</param>
        /// <param name="deadband">The percentage deadband.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] String itemId, Int32 scanRate, Single deadband)
        {
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            this.ItemID = itemId;
            // No range check: a zero or negative scan rate and any deadband, NaN included, are
            // stored unchanged. Value stays null.
            this.ScanRate = scanRate;
            this.Deadband = deadband;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.TagVTQ"/> class.
        /// </summary>
        /// <param name="itemId">The OPC data-access item ID of the target tag.</param>
        /// <param name="quality">The item quality.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="initialValue">An initial value.</param>
        /// <param name="deadband">The percentage deadband.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] String itemId, Int32 quality, DateTime timestamp, [CanBeNull] Object initialValue, Single deadband)
        {
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            this.ItemID = itemId;
            // Quality is a raw Int32 stored without validation. ScanRate stays 0.
            this.Quality = quality;
            this.Timestamp = timestamp;
            this.Value = initialValue;
            this.Deadband = deadband;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.TagVTQ"/> class.
        /// </summary>
        /// <param name="itemId">The OPC data-access item ID of the target tag.</param>
        /// <param name="error">An error object corresponding to an operation failure.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TagVTQ([NotNull] String itemId, [CanBeNull] Exception error)
        {
            Contract.Requires<ArgumentNullException>(itemId != null, "itemId");

            this.ItemID = itemId;
            // A null error is accepted. This leaves a tag that carries neither a value nor an
            // error, with Quality 0.
            this.Error = error;
        }

        /// <summary>
        /// Gets and sets the percentage deadband.
        /// </summary>
        /// <value>
        /// The property value is the percentage deadband.
        /// </value>
        public Single Deadband { get; set; }

        /// <summary>
        /// Gets and sets an error object corresponding to an operation failure.
        /// </summary>
        /// <value>
        /// The property value is an error object corresponding to an operation failure.
        /// </value>
        public Exception Error { get; set; }

        /// <summary>
        /// Gets and sets the OPC data-access item ID of the target tag.
        /// </summary>
        /// <value>
        /// The property value is the OPC data-access item ID of the target tag.
        /// </value>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public String ItemID
        {
            get
            {
                return this.itemID;
            }
            set
            {
                // Every constructor assigns ItemID through this setter, so this check also guards
                // construction. It enforces the non-null rule that the InvalidValue attribute
                // declares.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this.itemID = value;
            }
        }

        /// <summary>
        /// An explicit backing field is needed because the setter carries a contract check, which
        /// an auto-property cannot hold.
        /// </summary>
        private String itemID;

        /// <summary>
        /// Gets and sets the item quality.
        /// </summary>
        /// <value>
        /// The property value is the item quality.
        /// </value>
        public Int32 Quality { get; set; }

        /// <summary>
        /// Gets and sets the scan rate (in milliseconds).
        /// </summary>
        /// <value>
        /// The property value is the scan rate (in milliseconds).
        /// </value>
        public Int32 ScanRate { get; set; }

        /// <summary>
        /// Gets and sets the timestamp.
        /// </summary>
        /// <value>
        /// The property value is the timestamp.
        /// </value>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets and sets the value.
        /// </summary>
        /// <value>
        /// The property value is the value.
        /// </value>
        public Object Value { get; set; }
    }
}
