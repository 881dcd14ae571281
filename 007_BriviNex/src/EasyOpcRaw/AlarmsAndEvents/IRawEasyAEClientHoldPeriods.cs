namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    /// <summary>
    /// Hold periods per client, in milliseconds.
    /// </summary>
    public interface IRawEasyAEClientHoldPeriods
    {
        int ServerDetach { get; set; }
    }
}
