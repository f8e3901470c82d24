/*
 * Tests that the BlockArmors setting keeps the configured game armour out of the crafting list and
 * refuses to craft it, while other recipes stay. The tests drive the shared game through text
 * commands, through a separate database built from chosen recipes, and through direct calls of
 * every postfix patched onto Player.GetAvailableRecipes. The last test turns the setting off and
 * sets it back in finally, so later tests still see it on.
 */
using HarmonyLib;
using UnityEngine;

namespace Vikings_Warrior.Tests;

public class BlockTests
{
    /// <summary>
    /// Builds a recipe that names only the game item, which is all the blocked-or-allowed checks
    /// below look at.
    /// </summary>
    private static Recipe GameRecipe(string item) => new() { m_item = ObjectDB.instance!.GetItemPrefab(item)!.GetComponent<ItemDrop>() };

    /// <summary>
    /// Reading Shared.Game starts the shared game before any test body runs.
    /// </summary>
    public BlockTests() => _ = Shared.Game;

    [Fact]
    public void GameArmourIsHiddenAndRefusedWhileBlockArmorsIsOn()
    {
        string recipes = Shared.Game.Act("recipes");

        Assert.DoesNotContain("HelmetLeather at", recipes);
        Assert.DoesNotContain("ArmorIronChest at", recipes);
        Assert.DoesNotContain("CapeWolf at", recipes);
        // ArmorRootChest is game armour that stays listed, so the block covers only some game
        // armour.
        Assert.Contains("ArmorRootChest at Workbench level 3", recipes);
        Assert.Contains("RD_war_chest_meadows at", recipes);
        Assert.Equal("ArmorIronChest was not crafted.\n", Shared.Game.Act("craft ArmorIronChest").ReplaceLineEndings("\n"));
    }

    [Fact]
    public void WakingDisablesBlockedRecipesAndKeepsRecipesWithNoItem()
    {
        Recipe helmet = GameRecipe("HelmetLeather"), root = GameRecipe("ArmorRootChest"), noItem = new();

        // After the separate database wakes, only the blocked helmet recipe is disabled, while the
        // root chest and the recipe with no item stay enabled.
        Shared.WithOwnDatabase([], [helmet, root, noItem], _ =>
            Assert.Equal((false, true, true), (helmet.m_enabled, root.m_enabled, noItem.m_enabled)));

        // Each GetAvailableRecipes postfix keeps a recipe with no item and drops a blocked one.
        foreach (Patch postfix in Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), nameof(Player.GetAvailableRecipes))).Postfixes)
        {
            List<Recipe> available = [noItem, GameRecipe("CapeWolf")];
            // Each postfix is static and takes the list as its only argument, so it is invoked
            // with a null target and changes the list in place.
            postfix.PatchMethod.Invoke(null, [available]);
            Assert.Same(noItem, Assert.Single(available));
        }
    }

    [Fact]
    public void NothingIsBlockedWhileBlockArmorsIsOff()
    {
        // Setting Value saves the config file, so the shared plug-in's watcher sees a change too;
        // finally puts true back for the other tests.
        Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value = false;
        try
        {
            Assert.Equal("You got ArmorIronChest.\n", Shared.Game.Act("craft ArmorIronChest").ReplaceLineEndings("\n"));
            Shared.WithOwnDatabase([], [GameRecipe("HelmetLeather"), GameRecipe("CapeWolf")], _ =>
            {
                List<Recipe> available = new();
                Shared.Game.Player.GetAvailableRecipes(ref available);
                // Warrior pieces are filtered out so that only the two game recipes are compared,
                // in the order they were given to the database.
                Assert.Equal(new[] { "HelmetLeather", "CapeWolf" }, available.Where(recipe => !recipe.m_item!.gameObject.name.StartsWith("RD_war_")).Select(recipe => recipe.m_item!.gameObject.name));
            });
        }
        finally
        {
            Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value = true;
        }
    }
}
