using System.Diagnostics;
using UnityEngine;
using Xunit.Abstractions;
using Xunit.Sdk;

// The tests share one plug-in and one ObjectDB.instance, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vikings_Warrior.Tests;

/// <summary>
/// The plug-in sets itself up once per process, so every test shares the game that the example
/// host starts.
/// </summary>
internal static class Shared
{
    public static readonly string ConfigPath = Path.GetFullPath("BepInEx/config/caldebex.Vikings_Warrior.cfg");
    /// <summary>
    /// The config file as the plug-in wrote it at start, before other tests change it.
    /// </summary>
    public static string ConfigAtStart = "";
    public static readonly Game Game = Start();

    private static Game Start()
    {
        // A file left by an earlier start: its value is kept and BlockArmors joins it.
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath)!);
        File.WriteAllText(ConfigPath, "[01 - General]\nLockConfiguration = false\n");
        Game game = new();
        ConfigAtStart = File.ReadAllText(ConfigPath);
        return game;
    }

    /// <summary>
    /// Runs frames, as the host does, for the given time or until done holds.
    /// </summary>
    public static void RunFrames(double seconds, Func<bool>? done = null)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds && done?.Invoke() != true)
        {
            MonoBehaviour.RunFrame();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Wakes a database of its own that holds the given items and recipes, and puts the shared
    /// one back afterwards.
    /// </summary>
    public static void WithOwnDatabase(IEnumerable<GameObject> items, IEnumerable<Recipe> recipes, Action<ObjectDB> check)
    {
        ObjectDB shared = ObjectDB.instance!;
        try
        {
            check(new GameObject("_GameMain").AddComponent<ObjectDB>(objectDB =>
            {
                objectDB.m_items.AddRange(items);
                objectDB.m_recipes.AddRange(recipes);
            }));
        }
        finally
        {
            ObjectDB.instance = shared;
        }
    }
}

/// <summary>
/// Runs a class's tests in the order of their names.
/// </summary>
public class ByName : ITestCaseOrderer
{
    public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase =>
        testCases.OrderBy(testCase => testCase.TestMethod.Method.Name, StringComparer.Ordinal);
}
