using Xunit;

// The tests share the user's settings folder and one schema registry.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
