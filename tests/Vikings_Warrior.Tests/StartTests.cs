/*
 * Checks the plug-in's start-up: the settings file written at wake, the ServerSync setup with a
 * lock entry and one synced entry, the 28 warrior pieces registered with their shader choice, and
 * the Harmony patches under the plug-in's id. It then shows that a second plug-in instance adds no
 * pieces or patches. A second test exercises small PieceManager configuration types: extension
 * stations append, a category set twice keeps the last value, and a tool added twice is stored
 * once.
 */
using BepInEx.Configuration;
using HarmonyLib;
using PieceManager;
using ServerSync;
using UnityEngine;

namespace Vikings_Warrior.Tests;

public class StartTests
{
    [Fact]
    public void PluginAwakesWritesItsSettingsRegistersItsItemsAndAppliesItsPatches()
    {
        _ = Shared.Game;

        string config = Shared.ConfigAtStart;
        Assert.Contains("[01 - General]", config);
        Assert.Contains("LockConfiguration = false", config);
        Assert.Contains("[02 - Armor Blocks]", config);
        // The description line ends with the sync note and the key follows on the next line. Line
        // endings are made uniform so the check holds on any platform.
        Assert.Contains("cannot be crafted. [Synced with Server]\nBlockArmors = true", config.ReplaceLineEndings("\n"));
        // ConfigSync is a static field of the plug-in, read by reflection with a null target.
        ConfigSync configSync = (ConfigSync)AccessTools.Field(typeof(Vikings_WarriorPlugin), "ConfigSync").GetValue(null)!;
        Assert.False(configSync.LockingConfigEntry!.Value);
        // Only BlockArmors is in ConfigEntries; the lock entry is reached through
        // LockingConfigEntry instead.
        SyncedConfigEntry synced = Assert.Single(configSync.ConfigEntries);
        Assert.Same(Vikings_WarriorPlugin.CE_BlockConfiguredArmors, synced.SourceConfig);
        Assert.True(synced.SynchronizedConfig);

        List<GameObject> pieces = ObjectDB.instance!.m_items.FindAll(item => item.name.StartsWith("RD_war_"));
        Assert.Equal(28, pieces.Count);
        Assert.All(pieces, piece => Assert.Equal(MaterialReplacer.ShaderType.UseUnityShader, MaterialReplacer.Registered[piece]));
        // Order uses the culture-aware default comparer, which puts lowercase
        // registerRecipesInObjectDB before UpdateCraftConfig.
        string[] patched = new Harmony("caldebex.Vikings_Warrior").GetPatchedMethods().Select(method => method.Name).Order().ToArray();
        Assert.Equal(new[] { "Awake", "DoCrafting", "GetAvailableRecipes", "registerRecipesInObjectDB", "UpdateCraftConfig" }, patched);

        // A second plug-in skips the setup: no item or patch is added twice.
        int patches = Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), nameof(Player.GetAvailableRecipes))).Postfixes.Count;
        UnityEngine.Object.Destroy(new GameObject("Second").AddComponent<Vikings_WarriorPlugin>());
        // There are still 28 registrations, so the second plug-in registered no pieces.
        Assert.Equal(28, MaterialReplacer.Registered.Count);
        Assert.Equal(patches, Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), nameof(Player.GetAvailableRecipes))).Postfixes.Count);
    }

    [Fact]
    public void ConventionListsAppendOverwriteAndKeepEachToolOnce()
    {
        ExtensionList extensions = new();
        extensions.Set("piece_forge_ext");
        // The second Set adds a station instead of replacing the first. The name form gave custom
        // "piece_forge_ext" with distance 5; the table form gives null custom with distance 10.
        extensions.Set(CraftingTable.Custom, 10);
        Assert.Equal(new[] { ("piece_forge_ext", 5), (null, 10) }, extensions.ExtensionStations.Select(station => (station.custom, station.maxStationDistance)));
        Assert.All(extensions.ExtensionStations, station => Assert.Equal(CraftingTable.Custom, station.Table));

        BuildingPieceCategory category = new();
        category.Set("Warrior");
        // The second Set replaces the first, leaving Custom with the last name.
        category.Set("Armory");
        Assert.Equal((BuildPieceCategory.Custom, "Armory"), (category.Category, category.custom));

        PieceTool tools = new();
        tools.Add("Hammer");
        // Adding the same tool twice leaves a single entry.
        tools.Add("Hammer");
        Assert.Single(tools.Tools);
    }
}
