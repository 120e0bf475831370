using Xunit.Runner.InProc.SystemConsole;

// Runs the tests as xunit's generated entry point does, but without the check for foreground
// threads that ConsoleRunner.Run queues after the run: Mono can abort the process when it ends
// while that check is starting its timer.
static class Program
{
    static int Main(string[] args)
    {
        using (ConsoleRunner runner = new ConsoleRunner(args))
        {
            return runner.EntryPoint().GetAwaiter().GetResult();
        }
    }
}
