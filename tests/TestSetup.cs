using Xunit;

// The parts keep their state in singletons and factories: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
