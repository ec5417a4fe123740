using Xunit;

// The engine stand-in and the saved preferences are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
