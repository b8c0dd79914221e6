using Xunit;

// Many parts keep their class factory and managers in static members that the tests set, so the
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
