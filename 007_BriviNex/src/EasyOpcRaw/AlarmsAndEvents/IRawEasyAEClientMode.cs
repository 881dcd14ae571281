using JetBrains.Annotations;

namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    public interface IRawEasyAEClientMode : IRawAEClientMode
    {
        /// <summary>
        /// Acknowledger ID used when a condition is acknowledged without one.
        /// </summary>
        [NotNull]
        string AcknowledgerId
        {
            get; set;
        }

        [NotNull]
        string Caller
        {
            get; set;
        }
    }
}
