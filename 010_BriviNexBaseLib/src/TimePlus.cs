using System;
using System.Threading;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Time intervals measured with the millisecond tick count (<see cref="Environment.TickCount"/>), which
    /// wraps around; intervals of <see cref="Timeout.Infinite"/> never end.
    /// </summary>
    [CLSCompliant(true)]
    public static class TimePlus
    {
        /// <summary>
        /// The current tick count, in milliseconds.
        /// </summary>
        public static int TickCount
        {
            get { return Environment.TickCount; }
        }

        /// <summary>
        /// Returns the milliseconds elapsed from one tick count to a later one.
        /// </summary>
        public static int IntervalBetween(int startTick, int endTick)
        {
            return unchecked(endTick - startTick);
        }

        /// <summary>
        /// Determines whether the interval that started at the tick count is over now.
        /// </summary>
        public static bool IsIntervalOver(int startTick, int interval)
        {
            return IsIntervalOver(startTick, interval, Environment.TickCount);
        }

        /// <summary>
        /// Determines whether the interval that started at the start tick is over at the current tick.
        /// </summary>
        public static bool IsIntervalOver(int startTick, int interval, int currentTick)
        {
            if (interval == Timeout.Infinite)
                return false;
            return IntervalBetween(startTick, currentTick) >= interval;
        }

        /// <summary>
        /// Returns the milliseconds left of a timeout that started at the start tick, at the current tick: 0 when
        /// it is over, <see cref="Timeout.Infinite"/> for an infinite timeout.
        /// </summary>
        public static int TimeoutSince(int startTick, int timeout, int currentTick)
        {
            if (timeout == Timeout.Infinite)
                return Timeout.Infinite;
            int elapsed = IntervalBetween(startTick, currentTick);
            return elapsed >= timeout ? 0 : timeout - Math.Max(elapsed, 0);
        }
    } // TimePlus
}
