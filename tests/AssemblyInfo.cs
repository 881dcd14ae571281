using Xunit;

// The tests share the stand-in servers and the UA engine's shared sessions; run one at a time so that
// the timed waits for changes do not depend on what else runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
