using System;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Passes date/time values to and from COM (OLE Automation DATE), so that a value read from COM and written
    /// back gives the same value. <see cref="DateTime.MinValue"/> stands for the OLE Automation zero date.
    /// </summary>
    [CLSCompliant(true)]
    public static class OADateRoundtrip
    {
        /// <summary>
        /// Returns the value as COM sees it: with the precision of an OLE Automation date, and of the same kind.
        /// </summary>
        public static DateTime Give(DateTime value)
        {
            if (value == DateTime.MinValue)
                return DateTime.SpecifyKind(OAZero, value.Kind);
            return DateTime.SpecifyKind(DateTime.FromOADate(value.ToOADate()), value.Kind);
        }

        /// <summary>
        /// Takes a value from COM as a value of the given kind.
        /// </summary>
        public static DateTime Take(DateTime value, DateTimeKind kind)
        {
            if (value.Ticks == OAZero.Ticks)
                return DateTime.SpecifyKind(DateTime.MinValue, kind);
            return DateTime.SpecifyKind(value, kind);
        }

        private static readonly DateTime OAZero = DateTime.FromOADate(0);
    } // OADateRoundtrip
}
