using System;
using System.IO;
using Xunit;

// Shared, PlayerPrefs and the engine's settings are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays on a new phone: empty saved progress, a store that does not pay, the log read back.
public abstract class Launch : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected readonly StringWriter log = new StringWriter();

    protected Launch()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Billing.PayForTests(false);
        Console.SetOut(log);
    }

    // The player leaves the game and starts it again.
    protected static ButtonsNotifier Relaunch()
    {
        Scenes.Quit();
        return Scenes.Menu();
    }

    public void Dispose()
    {
        Scenes.Quit();
        File.Delete(prefs);
    }
}
