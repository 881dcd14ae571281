/*
 * Four settable int hold periods: item detach, server detach, topic write and topic read.
 */
namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAClientHoldPeriods
    {
        int ItemDetach { get; set; }

        int ServerDetach { get; set; }

        int TopicWrite { get; set; }

        int TopicRead { get; set; }
    }
}
