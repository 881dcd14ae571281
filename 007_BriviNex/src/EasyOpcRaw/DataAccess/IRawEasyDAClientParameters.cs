namespace BriviNex.EasyOpcRaw.DataAccess
{
    public interface IRawEasyDAClientParameters : IRawEasyClientParameters
    {
        int TopicRetrialPeriod { get; set; }
        int BrowseNodesChunk { get; set; }

        /// <summary>
        /// Capacities of the response, link-callback and request queues.
        /// </summary>
        int ResponseQueueSize { get; set; }
        int LinkCallbackQueueSize { get; set; }
        int RequestQueueSize { get; set; }
        bool ElementNameCaseSensitive { get; set; }

        // Each decade (tenfold) will have this many buckets to allow for gradual deviations of requested rates.
        float UpdateRateBucketsPerDecade { get; set; }

        // Each hundredfold (tenfold of percent) will have this many buckets to allow for gradual deviations
        // of requested percent deadbands.
        float PercentDeadbandBucketsPerDecade { get; set; }

        /// <summary>
        /// Total and per-interval limits for topic processing.
        /// </summary>
        int TopicProcessingTotalTimeout { get; set; }
        int TopicProcessingIntervalTimeout { get; set; }
    }
}
