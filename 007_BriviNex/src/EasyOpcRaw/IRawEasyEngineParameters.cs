namespace BriviNex.EasyOpcRaw
{
    /// <summary>
    /// Engine parameters common to the raw engines; the base of <see cref="DataAccess.IRawEasyDAEngineParameters"/>.
    /// </summary>
    public interface IRawEasyEngineParameters
    {
    }
}
