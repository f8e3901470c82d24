/*
 * Checks how warrior armour recipes get their upgrader requirement. Each of the 28 RD_war_ recipes
 * holds one upgrader, with amount 1 and no per-level amount, whose tier is the index of the region
 * in its name. A separate database without Upgrader6Armor shows that the ashlands cape keeps only
 * its own materials, while recipes of other tiers still get their upgraders.
 */
namespace Vikings_Warrior.Tests;

public class UpgraderTests
{
    /// <summary>
    /// A region's index in this array is its upgrader tier: meadows is 0, mountain 3, mistlands 5
    /// and ashlands 6.
    /// </summary>
    private static readonly string[] Regions = { "meadows", "bforest", "swamp", "mountain", "plains", "mistlands", "ashlands" };

    public UpgraderTests() => _ = Shared.Game;

    [Fact]
    public void WarriorRecipesTakeTheirMaterialsAndTierUpgrader()
    {
        string recipes = Shared.Game.Act("recipes");

        Assert.Contains("RD_war_cape_mistlands at MageTable level 1: Feathers 10 (2 per level), ScaleHide 5 (5 per level), Eitr 20 (3 per level), Upgrader5Armor 1 (0 per level, upgrader)", recipes);
        Assert.Contains("RD_war_legs_mountain at Forge level 2: Silver 20 (6 per level), WolfPelt 10 (4 per level), WolfFang 4 (1 per level), Upgrader3Armor 1 (0 per level, upgrader)", recipes);
        Assert.Equal("You got RD_war_chest_meadows.\n", Shared.Game.Act("craft RD_war_chest_meadows").ReplaceLineEndings("\n"));
    }

    [Fact]
    public void EachRecipeHoldsOneUpgraderOfTheTierInItsName()
    {
        List<Recipe> recipes = ObjectDB.instance!.m_recipes.FindAll(recipe => recipe.m_item!.gameObject.name.StartsWith("RD_war_"));

        Assert.Equal(28, recipes.Count);
        Assert.All(recipes, recipe =>
        {
            // Both patched methods ran on each recipe when the database woke.
            Piece.Requirement upgrader = Assert.Single(recipe.m_resources, requirement => requirement.m_upgraderResource);
            // The name splits on underscores into RD, war, piece and region, so index 3 is the
            // region: RD_war_cape_mistlands gives mistlands, tier 5, and so Upgrader5Armor.
            int tier = Array.IndexOf(Regions, recipe.m_item!.gameObject.name.Split('_')[3]);
            Assert.Equal(($"Upgrader{tier}Armor", 1, 0), (upgrader.m_resItem!.gameObject.name, upgrader.m_amount, upgrader.m_amountPerLevel));
        });
    }

    [Fact]
    public void MissingUpgraderLeavesTheRecipeAsItWas()
    {
        // The database gets every item except Upgrader6Armor and the warrior pieces.
        IEnumerable<UnityEngine.GameObject> items = ObjectDB.instance!.m_items.Where(item => item.name != "Upgrader6Armor" && !item.name.StartsWith("RD_war_"));

        Shared.WithOwnDatabase(items, [], objectDB =>
        {
            Recipe cape = objectDB.m_recipes.Single(recipe => recipe.m_item!.gameObject.name == "RD_war_cape_ashlands");
            // The cape keeps only its three own materials, with no upgrader appended, because the
            // tier 6 upgrader is absent.
            Assert.Equal(new[] { ("AskHide", 6, 2), ("MorgenSinew", 2, 0), ("FlametalNew", 5, 0) },
                cape.m_resources.Select(requirement => (requirement.m_resItem!.gameObject.name, requirement.m_amount, requirement.m_amountPerLevel)));
            // A recipe still holding Upgrader5Armor shows that only the tier of the missing item
            // is skipped.
            Assert.Contains(objectDB.m_recipes, recipe => recipe.m_resources.Any(requirement => requirement.m_resItem!.gameObject.name == "Upgrader5Armor"));
        });
    }
}
