/*
 * Internal server state codes numbered 0 to 7; None shares the value 0 with Running.
 */
namespace BriviNex.EasyOpc.UA
{
    internal enum UAServerState
    {
        None = 0,

        Running = 0,

        Failed = 1,

        NoConfiguration = 2,

        Suspended = 3,

        Shutdown = 4,

        Test = 5,

        CommunicationFault = 6,

        Unknown = 7,
    }
}
