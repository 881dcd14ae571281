/*
 * Adds settable int size and maximum-age limits for topics and clients to the inherited engine
 * parameters.
 */
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAEngineParameters : IRawEasyEngineParameters
    {
        int TopicLruSize { get; set; }
        int ClientLruSize { get; set; }
        int MaxTopicAge { get; set; }
        /// <summary>
        /// The suppression covers a compound-word casing rule for this property's name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        int MaxClientAge { get; set; }
    }
}
