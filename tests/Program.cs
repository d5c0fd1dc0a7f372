/*
 * Runs this assembly's tests with xunit's AssemblyRunner in the current process, with no separate
 * app domain, one test at a time. It prints a RUN, PASS, SKIP or FAIL line per test and then a
 * summary. The exit code is 0 only when nothing failed and at least one test passed.
 */
using System;
using System.Reflection;
using System.Threading;
using Xunit;
using Xunit.Runners;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlleMex.NetControls.Tests
{
    /// <summary>
    /// Runs this assembly's tests in its own process, so that the library's cAppConfig opens this
    /// exe's own .config, and prints "N passed, N failed".
    /// </summary>
    static class Program
    {
        static int Main()
        {
            int passed = 0, failed = 0, skipped = 0;
            // Callbacks arrive on runner threads, so the counters use Interlocked and completion
            // is signalled through this event.
            var finished = new ManualResetEvent(false);
            using (var runner = AssemblyRunner.WithoutAppDomain(Assembly.GetExecutingAssembly().Location))
            {
                runner.OnTestPassed = info => { Interlocked.Increment(ref passed); Console.WriteLine("PASS " + info.TestDisplayName); };
                runner.OnTestSkipped = info => { Interlocked.Increment(ref skipped); Console.WriteLine("SKIP " + info.TestDisplayName); };
                runner.OnTestFailed = info =>
                {
                    Interlocked.Increment(ref failed);
                    Console.WriteLine("FAIL " + info.TestDisplayName + "\n  " + info.ExceptionMessage + "\n" + info.ExceptionStackTrace);
                };
                runner.OnExecutionComplete = info => finished.Set(); runner.OnTestStarting = info => Console.WriteLine("RUN " + info.TestDisplayName);
                runner.Start(parallel: false);
                // Waits until the runner is Idle as well before the using block disposes it.
                finished.WaitOne();
                while (runner.Status != AssemblyRunnerStatus.Idle) Thread.Sleep(100);
            }
            Console.WriteLine($"{passed} passed, {failed} failed" + (skipped > 0 ? $", {skipped} skipped" : ""));
            // A run with no passing tests counts as failed: 0 passed and 0 failed returns 1.
            return failed == 0 && passed > 0 ? 0 : 1;
        }
    }
}
