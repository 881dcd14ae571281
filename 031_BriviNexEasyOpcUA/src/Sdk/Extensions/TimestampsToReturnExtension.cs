/*
 * Tests whether a TimestampsToReturn setting includes a given single timestamp kind, with Both
 * counting as including both Source and Server.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="TimestampsToReturn"/>.
    /// </summary>
    [SecurityCritical]
    internal static class TimestampsToReturnExtension
    {
        /// <summary>
        /// Determines whether this instance contains an element
        /// </summary>
        public static bool Contains(this TimestampsToReturn timestampsToReturn, TimestampsToReturn element)
        {
            switch (element)
            {
                // Source is included by Source itself or by Both, so Contains(Both, Source) is
                // true and Contains(Server, Source) is false.
                case Opc.Ua.TimestampsToReturn.Source:
                    return timestampsToReturn == Opc.Ua.TimestampsToReturn.Source ||
                        timestampsToReturn == Opc.Ua.TimestampsToReturn.Both;
                case Opc.Ua.TimestampsToReturn.Server:
                    return timestampsToReturn == Opc.Ua.TimestampsToReturn.Server ||
                        timestampsToReturn == Opc.Ua.TimestampsToReturn.Both;
                // Any other element, including Both or Neither, gives false whatever the receiver
                // is, so even Contains(Both, Both) is false.
                default:
                    return false;
            }
        }
    }
}
