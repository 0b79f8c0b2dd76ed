/*
 * Registers the headless Avalonia application for the tests and runs them one at a time, because
 * they share the app, the working folder and environment variables.
 */
global using Xunit;
using Avalonia;
using Avalonia.Headless;
using FendeNor;

[assembly: AvaloniaTestApplication(typeof(PointOpcUaServer.Tests.TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PointOpcUaServer.Tests;

public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp()
    {
        // The program keeps NodesConfigurationFilePath.json in its working folder.
        string folder = Path.Combine(Path.GetTempPath(), "cytavo-tests-" + Environment.ProcessId);
        Directory.CreateDirectory(folder);
        // A per-process folder under the temp path becomes the working folder, so the program's
        // file lands there.
        Directory.SetCurrentDirectory(folder);

        return AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }
}
