namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    /// <summary>
    /// Client mode of a raw alarms and events client; the base of <see cref="IRawEasyAEClientMode"/>.
    /// </summary>
    public interface IRawAEClientMode
    {
    }
}
