/*
 * Adds a non-null, settable Caller string to IRawDAClientMode.
 */
using JetBrains.Annotations;

namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAClientMode : IRawDAClientMode
    {
        [NotNull]
        string Caller
        {
            get; set;
        }
    }
}
