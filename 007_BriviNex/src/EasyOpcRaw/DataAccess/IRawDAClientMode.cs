namespace BriviNex.EasyOpcRaw.DataAccess
{
    /// <summary>
    /// Client mode of a raw data access client; the base of <see cref="IRawEasyDAClientMode"/>.
    /// </summary>
    public interface IRawDAClientMode
    {
    }
}
