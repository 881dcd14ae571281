/*
 * Two settable int update rates, one for automatic writes, one for automatic reads.
 */
namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAClientUpdateRates
    {
        int WriteAutomatic { get; set; }

        int ReadAutomatic { get; set; }
    }
}
