// The designer runs on its host's one thread: its domain model fills static lookup tables on first use
// without a lock, so the test classes do not run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
