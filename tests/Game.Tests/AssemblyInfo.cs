// The tests share the engine stand-in and the config tables, both static: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
