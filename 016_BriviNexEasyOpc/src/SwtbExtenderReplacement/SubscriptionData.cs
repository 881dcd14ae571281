#region Using directives

using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

#endregion

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    // ReSharper disable once CheckNamespace

    /// <summary>
    ///     Data used to record a subscribed item (part of the Unsubscribe All Support back end in the SWTB Extender).
    /// </summary>
    internal class SubscriptionData
    {
        #region Construction

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="pc">Computer name.</param>
        /// <param name="opc">Server name.</param>
        /// <param name="itemId">Item ID.</param>
        /// <param name="tag">Tag.</param>
        /// <exception cref="ArgumentNullException"> <paramref name="pc" /> is a null reference. </exception>
        /// <exception cref="ArgumentNullException"> <paramref name="opc" /> is a null reference. </exception>
        /// <exception cref="ArgumentNullException"> <paramref name="itemId" /> is a null reference. </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SubscriptionData([NotNull] string pc, [NotNull] string opc, [NotNull] string itemId, [CanBeNull] object tag)
        {
            // Only the arguments are checked; none of them is stored, so the properties keep their
            // defaults until set.
            ContractUtils.RequiresNotNull(pc, nameof(pc));
            ContractUtils.RequiresNotNull(opc, nameof(opc));
            ContractUtils.RequiresNotNull(itemId, nameof(itemId));
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Gets or sets the computer name.
        /// </summary>
        [NotNull]
        // ReSharper disable once SuspiciousTypeConversion.Checked
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string Pc { get; set; }

        /// <summary>
        ///     Gets or sets the server name.
        /// </summary>
        [NotNull]
        // ReSharper disable once SuspiciousTypeConversion.Checked
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string Opc { get; set; }

        /// <summary>
        ///     Gets or sets the item ID.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        // ReSharper disable once SuspiciousTypeConversion.Checked
        public string ItemId { get; set; }

        /// <summary>
        ///     Gets or sets the item tag.
        /// </summary>
        [CanBeNull]
        public object Tag { get; set; }

        /// <summary>
        ///     Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal; the constructor leaves the properties unset, so
            // callers must assign them before comparing or hashing.
            if (obj is null)
                return false;
            if (GetType() != obj.GetType())
                return false;

            // The type check above guarantees obj is exactly this class, so the cast cannot throw;
            // equality of a subclass and base instance is always false.
            SubscriptionData e = (SubscriptionData)obj;
            // Strings compare by value, but Tag uses reference equality on object, so two boxed
            // copies of the same number make entries unequal.
            return Pc == e.Pc && Opc == e.Opc && ItemId == e.ItemId && Tag == e.Tag;
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // XOR makes field order irrelevant and cancels identical strings: with Pc equal to Opc
            // their hashes cancel out. Pc, Opc and ItemId must be non-null here or this throws.
            return Pc.GetHashCode() ^ Opc.GetHashCode() ^ ItemId.GetHashCode() ^ ObjectUtilities.GetHashCode(Tag);
        }

        #endregion

        #region Invariants

        /// <summary>
        ///     Specifies code contracts.
        /// </summary>
        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // These invariants go through the local Contract class, whose methods have empty
            // bodies, so they are never checked at run time.
            System.Diagnostics.Contracts.Contract.Invariant(Pc != null, null, "Pc != null");
            System.Diagnostics.Contracts.Contract.Invariant(Opc != null, null, "Opc != null");
            System.Diagnostics.Contracts.Contract.Invariant(ItemId != null, null, "ItemId != null");
        }

        #endregion
    }
}
