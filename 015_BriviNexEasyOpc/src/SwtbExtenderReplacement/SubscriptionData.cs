/*
 * Bundles a subscription's Pc, Opc, ItemId and Tag, and overrides Equals and GetHashCode so that
 * two instances match when all four parts agree.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    internal class SubscriptionData
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SubscriptionData([NotNull] String pc, [NotNull] String opc, [NotNull] String itemId, [CanBeNull] Object tag)
        {
            this.Pc = pc;
            this.Opc = opc;
            this.ItemId = itemId;
            this.Tag = tag;
        }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public String Pc { get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public String Opc { get; set; }

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public String ItemId { get; set; }

        [CanBeNull]
        public Object Tag { get; set; }

        public override Boolean Equals([CanBeNull] Object obj)
        {
            // Comparing exact runtime types means a subclass instance never equals a base
            // instance, which keeps equality symmetric.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            SubscriptionData data = (SubscriptionData)obj;
            // Strings compare by content, but Tag is typed Object, so == compares it by reference:
            // two separately boxed equal numbers differ.
            return this.Pc == data.Pc && this.Opc == data.Opc && this.ItemId == data.ItemId && this.Tag == data.Tag;
        }

        public override Int32 GetHashCode()
        {
            // Mixes the same four parts that Equals compares, combining their hash codes with XOR.
            return this.Pc.GetHashCode() ^ this.Opc.GetHashCode() ^ this.ItemId.GetHashCode() ^ ObjectUtilities.GetHashCode(this.Tag);
        }
    }
}
