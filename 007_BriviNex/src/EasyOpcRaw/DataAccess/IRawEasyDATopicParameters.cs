/*
 * Settable topic tuning: ranges for manual deadbands and for manual and automatic update rates,
 * slowdown and speedup weights, abandonment values, hysteresis and a retrial delay.
 */
namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDATopicParameters
    {
        bool ExactManualGroupMatch { get; set; }
        /// <summary>
        /// Deadband bounds are floats, while the update rate bounds below are ints.
        /// </summary>
        float HighestManualPercentDeadband { get; set; }
        float LowestManualPercentDeadband { get; set; }
        int SlowestManualUpdateRate { get; set; }
        int FastestManualUpdateRate { get; set; }
        int SlowestAutomaticUpdateRate { get; set; }
        int FastestAutomaticUpdateRate { get; set; }
        float SlowdownWeight { get; set; }
        float SpeedupWeight { get; set; }

        /// <summary>
        /// A float multiplier, kept separate from the int minimum interval below.
        /// </summary>
        float AbandonRateMultiplier { get; set; }

        // Minimum time interval after which the topic may be abandoned.
        int AbandonIntervalMinimum { get; set; }
        /// <summary>
        /// Separate positive and negative values let each direction of rate change have its own
        /// hysteresis.
        /// </summary>
        float UpdateRatePositiveHysteresis { get; set; }
        float UpdateRateNegativeHysteresis { get; set; }

        int TopicRetrialDelay { get; set; }
    }
}
