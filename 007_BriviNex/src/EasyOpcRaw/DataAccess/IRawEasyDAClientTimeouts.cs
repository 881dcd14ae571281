/*
 * One settable int timeout for each of four browse operations and for property get, item write and
 * item read.
 */
namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAClientTimeouts
    {
        int BrowseProperties { get; set; }

        int BrowseAccessPaths { get; set; }

        int BrowseNodes { get; set; }

        int BrowseServers { get; set; }

        int GetProperty { get; set; }

        int WriteItem { get; set; }

        int ReadItem { get; set; }
    }
}
