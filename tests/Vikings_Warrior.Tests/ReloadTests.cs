/*
 * Tests that the plug-in reloads its config file after the file changes. It reloads once after a
 * quiet period, skips the reload while a ZNet exists that is not the server, gives up on a locked
 * file after three attempts, logs an unparsable value once, and stops after the plug-in is
 * destroyed. Each test captures Console output in its own StringWriter, counts messages in it and
 * writes the file directly. Most tests end by setting BlockArmors back to true and waiting for
 * that reload, so the next test starts from the default.
 */
using System.Diagnostics;
using UnityEngine;

namespace Vikings_Warrior.Tests;

/// <summary>
/// Run in the order of their names: the OnDestroy test, which stops the shared plug-in's watcher,
/// comes last.
/// </summary>
[TestCaseOrderer("Vikings_Warrior.Tests.ByName", "Vikings_Warrior.Tests")]
public class ReloadTests : IDisposable
{
    /// <summary>
    /// Console.Out is kept so that Dispose can put it back after each test.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter log = new();

    public ReloadTests()
    {
        _ = Shared.Game;
        // Changes that other tests made to the file are reloaded before this test watches the log.
        Shared.RunFrames(1.5);
        Console.SetOut(log);
    }

    public void Dispose() => Console.SetOut(console);

    private static void WriteBlockArmors(string value) => File.WriteAllText(Shared.ConfigPath, $"[02 - Armor Blocks]\nBlockArmors = {value}\n");

    /// <summary>
    /// Splitting on the message gives one more piece than there are occurrences, so a log with two
    /// reload lines splits into three pieces and gives 2.
    /// </summary>
    private int Count(string text) => log.ToString().Split(text).Length - 1;

    private void SetAndWaitForReload(string value)
    {
        // The count is taken before the write, so only a reload logged after it can end the wait.
        int reloads = Count("Configuration reloaded.");
        WriteBlockArmors(value);
        Shared.RunFrames(10, () => Count("Configuration reloaded.") > reloads);
    }

    [Fact]
    public void ChangedFileReloadsOnceQuiet()
    {
        WriteBlockArmors("false");
        // After 0.5 the quiet period has not ended, so nothing has been reloaded and the setting
        // still reads true.
        Shared.RunFrames(0.5);
        Assert.Equal((0, true), (Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));

        // A single write leads to exactly one reload.
        Shared.RunFrames(10, () => Count("Configuration reloaded.") > 0);
        Assert.Equal((1, false), (Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));
        SetAndWaitForReload("true");
        Assert.True(Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value);
    }

    [Fact]
    public void ClientSkipsTheReloadAndServerReloads()
    {
        // A ZNet whose m_isServer is left false makes the plug-in skip the reload.
        ZNet zNet = new GameObject("ZNet").AddComponent<ZNet>();
        try
        {
            WriteBlockArmors("false");
            Shared.RunFrames(2);
            Assert.Equal((0, true), (Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));

            zNet.m_isServer = true;
            SetAndWaitForReload("false");
            Assert.False(Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value);
            SetAndWaitForReload("true");
        }
        finally
        {
            // Clearing ZNet.instance lets later tests run as if no ZNet existed.
            ZNet.instance = null;
        }
    }

    [Fact]
    public void LockedFileIsTriedThreeTimesThenWarned()
    {
        Stopwatch clock = Stopwatch.StartNew();
        // FileShare.None keeps every other open of the file failing while this stream is open, so
        // each read attempt fails.
        using (FileStream locked = new(Shared.ConfigPath, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            locked.Write("[02 - Armor Blocks]\nBlockArmors = false\n"u8);
            locked.Flush();
            // The wait ends inside the using block, before the lock is released.
            Shared.RunFrames(10, () => Count("could not be read after 3 attempts") > 0);
        }

        // Three quiet periods of 0.75 s passed, one an attempt.
        Assert.InRange(clock.Elapsed.TotalSeconds, 2.25, 10);
        Assert.Equal((1, 0, true), (Count("could not be read after 3 attempts"), Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));
        SetAndWaitForReload("true");
    }

    [Fact]
    public void UnparsableValueIsLoggedOnceAndChangesNothing()
    {
        WriteBlockArmors("maybe");
        // The test waits for the failure, then runs 1.5 more, so a repeated attempt would show up
        // as a second message.
        Shared.RunFrames(10, () => Count("Configuration reload failed") > 0);
        Shared.RunFrames(1.5);

        Assert.Equal((1, 0, true), (Count("Configuration reload failed"), Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));
        SetAndWaitForReload("true");
    }

    [Fact]
    public void WatchingStopsOnDestroy()
    {
        UnityEngine.Object.Destroy(Shared.Game.Plugin);
        WriteBlockArmors("false");
        Shared.RunFrames(2);

        // No reload happens, and the setting keeps true although the file now says false.
        Assert.Equal((0, true), (Count("Configuration reloaded."), Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value));
    }
}
