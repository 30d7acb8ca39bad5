using Xunit;

// The tests share one database, Portal.gc and the forms' message boxes: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
