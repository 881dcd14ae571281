namespace BriviNex.EasyOpcRaw
{
    /// <summary>
    /// Client parameters common to the raw engines; the base of <see cref="DataAccess.IRawEasyDAClientParameters"/>.
    /// </summary>
    public interface IRawEasyClientParameters
    {
    }
}
