// The example host's part of the game and its mod loader: it loads the plug-in as the loader does,
// wakes the game's item database and carries out the player's actions.
using UnityEngine;
using Vikings_Warrior;

public class Game
{
    /// <summary>
    /// The materials that the warrior recipes name, and the tier upgraders.
    /// </summary>
    private static readonly string[] Materials =
    {
        "DeerHide", "BoneFragments", "Bronze", "TrollHide", "Iron", "Silver", "WolfPelt", "Chain", "TrophyHatchling",
        "WolfFang", "TrophyWolf", "BlackMetal", "LinenThread", "Carapace", "ScaleHide", "Eitr", "Mandible", "Feathers",
        "FlametalNew", "AskHide", "CharredBone", "MorgenHeart", "MorgenSinew",
        "Upgrader0Armor", "Upgrader1Armor", "Upgrader2Armor", "Upgrader3Armor", "Upgrader4Armor", "Upgrader5Armor", "Upgrader6Armor"
    };

    public readonly Vikings_WarriorPlugin Plugin;
    public readonly Player Player;
    public readonly InventoryGui InventoryGui;

    public Game()
    {
        Plugin = new GameObject("BepInEx_Manager").AddComponent<Vikings_WarriorPlugin>();
        new GameObject("_GameMain").AddComponent<ObjectDB>(objectDB =>
        {
            foreach (string material in Materials) objectDB.m_items.Add(Prefab(material));
            // A few of the game's own recipes: three that the plug-in blocks and one that it does not.
            objectDB.m_recipes.Add(GameRecipe(objectDB, "HelmetLeather", "Workbench", 1, ("DeerHide", 6)));
            objectDB.m_recipes.Add(GameRecipe(objectDB, "ArmorIronChest", "Forge", 2, ("Iron", 20), ("DeerHide", 2)));
            objectDB.m_recipes.Add(GameRecipe(objectDB, "CapeWolf", "Workbench", 1, ("WolfPelt", 6), ("Silver", 4)));
            objectDB.m_recipes.Add(GameRecipe(objectDB, "ArmorRootChest", "Workbench", 3, ("TrollHide", 5)));
        });
        Player = new GameObject("Player").AddComponent<Player>();
        InventoryGui = new GameObject("InventoryGui").AddComponent<InventoryGui>();
    }

    /// <summary>
    /// Carries out one action ("recipes" or "craft NAME") and returns what the player is told.
    /// </summary>
    public string Act(string action)
    {
        if (action == "recipes")
        {
            List<Recipe> available = new();
            Player.GetAvailableRecipes(ref available);
            return string.Concat(available.Select(recipe =>
                $"{recipe.m_item!.gameObject.name} at {recipe.m_craftingStation} level {recipe.m_minStationLevel}: " +
                string.Join(", ", recipe.m_resources.Select(requirement =>
                    $"{requirement.m_resItem!.gameObject.name} {requirement.m_amount} ({requirement.m_amountPerLevel} per level{(requirement.m_upgraderResource ? ", upgrader" : "")})")) +
                Environment.NewLine));
        }
        if (action.StartsWith("craft "))
        {
            string name = action["craft ".Length..].Trim();
            InventoryGui.m_craftRecipe = ObjectDB.instance!.m_recipes.Find(recipe => recipe.m_item?.gameObject.name == name);
            if (InventoryGui.m_craftRecipe == null) return $"No recipe makes {name}." + Environment.NewLine;
            int held = Player.m_inventory.Count;
            InventoryGui.DoCrafting(Player);
            return (Player.m_inventory.Count > held ? $"You got {name}." : $"{name} was not crafted.") + Environment.NewLine;
        }
        return "Actions: recipes, craft NAME, quit." + Environment.NewLine;
    }

    private static GameObject Prefab(string name)
    {
        GameObject prefab = new(name);
        prefab.AddComponent<ItemDrop>();
        return prefab;
    }

    private static Recipe GameRecipe(ObjectDB objectDB, string item, string station, int level, params (string Name, int Amount)[] resources)
    {
        GameObject prefab = Prefab(item);
        objectDB.m_items.Add(prefab);
        return new Recipe
        {
            m_item = prefab.GetComponent<ItemDrop>(),
            m_craftingStation = station,
            m_minStationLevel = level,
            m_resources = resources.Select(resource => new Piece.Requirement { m_resItem = objectDB.GetItemPrefab(resource.Name)!.GetComponent<ItemDrop>(), m_amount = resource.Amount }).ToArray()
        };
    }
}
