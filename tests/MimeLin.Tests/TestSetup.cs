using Xunit;

// The SDK keeps process-wide singletons and reads one hosts file, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
