/*
 * Holds GUID strings, and the package string is the value of the QuickOpcVSPackage Guid attribute.
 */
namespace BriviNex.QuickOpcVS
{
    static class GuidList
    {
        public const string GuidQuickOpcVSPkgString = "aff44120-17ad-4e0f-91ca-3bc8fdc4987e";
        public const string GuidQuickOpcVSCmdSetString = "5f5bb8b2-c96d-428b-a6e4-3f3f9cf446a2";
    }
}
