// The tests share the engine stand-in and the config tables, both static: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestSettings
{
    // One persistent data folder for the whole run, set before any test: DConfig keeps the first path it reads.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init()
    {
        System.Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH",
            System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-" + System.Environment.ProcessId));
    }
}
