using Xunit;

// Common's static fields and the forms are shared by every test, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
