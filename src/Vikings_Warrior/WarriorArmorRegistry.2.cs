/*
 * Registers 21 custom armor pieces from the "rd_warrior" asset bundle through ItemManager: a
 * chest, helmet and legs piece for each of seven tiers. For each piece it sets the crafting
 * station and level, the craft and upgrade costs, and a shader swap. The second class holds two
 * Harmony patches that Awake applies through PatchAll. When the block setting is on, they remove
 * vanilla armor recipes from the player's available list and cancel crafting when such a recipe is
 * selected. Both patches use IsBlocked, which checks a recipe's item prefab name against a fixed
 * set of 21 vanilla names.
 */
using System;
using HarmonyLib;
using PieceManager;
using System.Collections.Generic;
using static ItemManager.CraftingTable;
using static PieceManager.MaterialReplacer;
using ItemManager;

namespace Vikings_Warrior;
internal static class WarriorArmorRegistry
{
    /// <summary>
    /// Called once from the plugin's Awake, inside the bootstrap guard. Each piece is fully
    /// configured through its local variable, which is not used afterwards. The bundle name and the
    /// prefab names must match the asset bundle exactly.
    /// </summary>
    internal static void RegisterArmors()
    {
        // Meadows tier, crafted at the Workbench, level 2. All three pieces cost 6 DeerHide to
        // craft and list 6 DeerHide plus 5 BoneFragments as upgrade items.
        var Armor_Warrior_Chest_Meadows = new Item("rd_warrior", "RD_war_chest_meadows");
        Armor_Warrior_Chest_Meadows.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
        Armor_Warrior_Chest_Meadows.RequiredItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Chest_Meadows.RequiredUpgradeItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Chest_Meadows.RequiredUpgradeItems.Add("BoneFragments", 5, 0);
        // Each piece ends with the same call: its loaded Prefab is queued for PieceManager's
        // shader swap in UseUnityShader mode.
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Meadows.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Meadows = new Item("rd_warrior", "RD_war_helmet_meadows");
        Armor_Warrior_Helmet_Meadows.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
        Armor_Warrior_Helmet_Meadows.RequiredItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Helmet_Meadows.RequiredUpgradeItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Helmet_Meadows.RequiredUpgradeItems.Add("BoneFragments", 5, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Meadows.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Meadows = new Item("rd_warrior", "RD_war_legs_meadows");
        Armor_Warrior_Legs_Meadows.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
        Armor_Warrior_Legs_Meadows.RequiredItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Legs_Meadows.RequiredUpgradeItems.Add("DeerHide", 6, 0);
        Armor_Warrior_Legs_Meadows.RequiredUpgradeItems.Add("BoneFragments", 5, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Meadows.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        //blackforest tier 2

        var Armor_Warrior_Chest_Blackforest = new Item("rd_warrior", "RD_war_chest_bforest");
        // Black forest tier, crafted at the Forge, level 1. The three pieces are identical: 5
        // Bronze and 10 DeerHide to craft, and 3 Bronze per upgrade.
        Armor_Warrior_Chest_Blackforest.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
        Armor_Warrior_Chest_Blackforest.RequiredItems.Add("Bronze", 5, 0);
        Armor_Warrior_Chest_Blackforest.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Chest_Blackforest.RequiredUpgradeItems.Add("Bronze", 3, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Blackforest.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Blackforest = new Item("rd_warrior", "RD_war_legs_bforest");
        Armor_Warrior_Legs_Blackforest.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
        Armor_Warrior_Legs_Blackforest.RequiredItems.Add("Bronze", 5, 0);
        Armor_Warrior_Legs_Blackforest.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Legs_Blackforest.RequiredUpgradeItems.Add("Bronze", 3, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Blackforest.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Blackforest = new Item("rd_warrior", "RD_war_helmet_bforest");
        Armor_Warrior_Helmet_Blackforest.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
        Armor_Warrior_Helmet_Blackforest.RequiredItems.Add("Bronze", 5, 0);
        Armor_Warrior_Helmet_Blackforest.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Helmet_Blackforest.RequiredUpgradeItems.Add("Bronze", 3, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Blackforest.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        //swamp tier 3

        var Armor_Warrior_Helmet_Swamp = new Item("rd_warrior", "RD_war_helmet_swamp");
        // Swamp tier, crafted at the Forge, level 2. Every piece costs 20 Iron and 10 DeerHide to
        // craft and 6 Iron per upgrade.
        Armor_Warrior_Helmet_Swamp.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Helmet_Swamp.RequiredItems.Add("Iron", 20, 0);
        Armor_Warrior_Helmet_Swamp.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Helmet_Swamp.RequiredUpgradeItems.Add("Iron", 6, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Swamp.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Chest_Swamp = new Item("rd_warrior", "RD_war_chest_swamp");
        Armor_Warrior_Chest_Swamp.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Chest_Swamp.RequiredItems.Add("Iron", 20, 0);
        Armor_Warrior_Chest_Swamp.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Chest_Swamp.RequiredUpgradeItems.Add("Iron", 6, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Swamp.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Swamp = new Item("rd_warrior", "RD_war_legs_swamp");
        Armor_Warrior_Legs_Swamp.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Legs_Swamp.RequiredItems.Add("Iron", 20, 0);
        Armor_Warrior_Legs_Swamp.RequiredItems.Add("DeerHide", 10, 0);
        Armor_Warrior_Legs_Swamp.RequiredUpgradeItems.Add("Iron", 6, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Swamp.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        //mountain tier 4

        var Armor_Warrior_Chest_Mountain = new Item("rd_warrior", "RD_war_chest_mountain");
        // Mountain tier, crafted at the Forge, level 2. Each piece costs 20 Silver and 10 WolfPelt
        // plus one extra item: 1 Chain here, 4 TrophyHatchling for the helmet and 4 WolfFang for
        // the legs.
        Armor_Warrior_Chest_Mountain.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Chest_Mountain.RequiredItems.Add("Silver", 20, 0);
        Armor_Warrior_Chest_Mountain.RequiredItems.Add("WolfPelt", 10, 0);
        Armor_Warrior_Chest_Mountain.RequiredItems.Add("Chain", 1, 0);
        // The upgrades for all three mountain pieces list 6 Silver and 4 WolfPelt. Only the legs
        // add 1 WolfFang.
        Armor_Warrior_Chest_Mountain.RequiredUpgradeItems.Add("Silver", 6, 0);
        Armor_Warrior_Chest_Mountain.RequiredUpgradeItems.Add("WolfPelt", 4, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Mountain.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Mountain = new Item("rd_warrior", "RD_war_helmet_mountain");
        Armor_Warrior_Helmet_Mountain.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Helmet_Mountain.RequiredItems.Add("Silver", 20, 0);
        Armor_Warrior_Helmet_Mountain.RequiredItems.Add("WolfPelt", 10, 0);
        Armor_Warrior_Helmet_Mountain.RequiredItems.Add("TrophyHatchling", 4, 0);
        Armor_Warrior_Helmet_Mountain.RequiredUpgradeItems.Add("Silver", 6, 0);
        Armor_Warrior_Helmet_Mountain.RequiredUpgradeItems.Add("WolfPelt", 4, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Mountain.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Mountain = new Item("rd_warrior", "RD_war_legs_mountain");
        Armor_Warrior_Legs_Mountain.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Legs_Mountain.RequiredItems.Add("Silver", 20, 0);
        Armor_Warrior_Legs_Mountain.RequiredItems.Add("WolfPelt", 10, 0);
        Armor_Warrior_Legs_Mountain.RequiredItems.Add("WolfFang", 4, 0);
        Armor_Warrior_Legs_Mountain.RequiredUpgradeItems.Add("Silver", 6, 0);
        Armor_Warrior_Legs_Mountain.RequiredUpgradeItems.Add("WolfPelt", 4, 0);
        Armor_Warrior_Legs_Mountain.RequiredUpgradeItems.Add("WolfFang", 1, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Mountain.Prefab, MaterialReplacer.ShaderType.UseUnityShader);


        //plains tier 5

        var Armor_Warrior_Chest_Plains = new Item("rd_warrior", "RD_war_chest_plains");
        // Plains tier, still crafted at the Forge, level 2. Chest and legs cost 20 Iron, 10
        // BlackMetal and 20 LinenThread.
        Armor_Warrior_Chest_Plains.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Chest_Plains.RequiredItems.Add("Iron", 20, 0);
        Armor_Warrior_Chest_Plains.RequiredItems.Add("BlackMetal", 10, 0);
        Armor_Warrior_Chest_Plains.RequiredItems.Add("LinenThread", 20, 0);
        Armor_Warrior_Chest_Plains.RequiredUpgradeItems.Add("Iron", 4, 0);
        Armor_Warrior_Chest_Plains.RequiredUpgradeItems.Add("BlackMetal", 4, 0);
        Armor_Warrior_Chest_Plains.RequiredUpgradeItems.Add("LinenThread", 10, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Plains.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Plains = new Item("rd_warrior", "RD_war_helmet_plains");
        Armor_Warrior_Helmet_Plains.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        // The helmet costs less to craft: 10 Iron, 5 BlackMetal and 15 LinenThread. Its upgrade
        // items (4, 4, 10) match the chest and legs.
        Armor_Warrior_Helmet_Plains.RequiredItems.Add("Iron", 10, 0);
        Armor_Warrior_Helmet_Plains.RequiredItems.Add("BlackMetal", 5, 0);
        Armor_Warrior_Helmet_Plains.RequiredItems.Add("LinenThread", 15, 0);
        Armor_Warrior_Helmet_Plains.RequiredUpgradeItems.Add("Iron", 4, 0);
        Armor_Warrior_Helmet_Plains.RequiredUpgradeItems.Add("BlackMetal", 4, 0);
        Armor_Warrior_Helmet_Plains.RequiredUpgradeItems.Add("LinenThread", 10, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Plains.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Plains = new Item("rd_warrior", "RD_war_legs_plains");
        Armor_Warrior_Legs_Plains.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
        Armor_Warrior_Legs_Plains.RequiredItems.Add("Iron", 20, 0);
        Armor_Warrior_Legs_Plains.RequiredItems.Add("BlackMetal", 10, 0);
        Armor_Warrior_Legs_Plains.RequiredItems.Add("LinenThread", 20, 0);
        Armor_Warrior_Legs_Plains.RequiredUpgradeItems.Add("Iron", 4, 0);
        Armor_Warrior_Legs_Plains.RequiredUpgradeItems.Add("BlackMetal", 4, 0);
        Armor_Warrior_Legs_Plains.RequiredUpgradeItems.Add("LinenThread", 10, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Plains.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        //mistlands tier 6

        var Armor_Warrior_Chest_Mistland = new Item("rd_warrior", "RD_war_chest_mistlands");
        // Mistlands tier, crafted at the BlackForge, level 1. Chest and legs are identical: 20
        // Carapace, 4 ScaleHide, 5 Iron and 5 Eitr, with upgrades of 10 Carapace, 2 ScaleHide and
        // 2 Eitr.
        Armor_Warrior_Chest_Mistland.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
        Armor_Warrior_Chest_Mistland.RequiredItems.Add("Carapace", 20, 0);
        Armor_Warrior_Chest_Mistland.RequiredItems.Add("ScaleHide", 4, 0);
        Armor_Warrior_Chest_Mistland.RequiredItems.Add("Iron", 5, 0);
        Armor_Warrior_Chest_Mistland.RequiredItems.Add("Eitr", 5, 0);
        Armor_Warrior_Chest_Mistland.RequiredUpgradeItems.Add("Carapace", 10, 0);
        Armor_Warrior_Chest_Mistland.RequiredUpgradeItems.Add("ScaleHide", 2, 0);
        Armor_Warrior_Chest_Mistland.RequiredUpgradeItems.Add("Eitr", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Mistland.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Mistland = new Item("rd_warrior", "RD_war_helmet_mistlands");
        Armor_Warrior_Helmet_Mistland.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
        // The helmet uses 16 Carapace and swaps the Iron for 2 Mandible. It also takes 4 Eitr, and
        // its upgrade Carapace drops to 8.
        Armor_Warrior_Helmet_Mistland.RequiredItems.Add("Carapace", 16, 0);
        Armor_Warrior_Helmet_Mistland.RequiredItems.Add("ScaleHide", 4, 0);
        Armor_Warrior_Helmet_Mistland.RequiredItems.Add("Mandible", 2, 0);
        Armor_Warrior_Helmet_Mistland.RequiredItems.Add("Eitr", 4, 0);
        Armor_Warrior_Helmet_Mistland.RequiredUpgradeItems.Add("Carapace", 8, 0);
        Armor_Warrior_Helmet_Mistland.RequiredUpgradeItems.Add("ScaleHide", 2, 0);
        Armor_Warrior_Helmet_Mistland.RequiredUpgradeItems.Add("Eitr", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Mistland.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Mistland = new Item("rd_warrior", "RD_war_legs_mistlands");
        Armor_Warrior_Legs_Mistland.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
        Armor_Warrior_Legs_Mistland.RequiredItems.Add("Carapace", 20, 0);
        Armor_Warrior_Legs_Mistland.RequiredItems.Add("ScaleHide", 4, 0);
        Armor_Warrior_Legs_Mistland.RequiredItems.Add("Iron", 5, 0);
        Armor_Warrior_Legs_Mistland.RequiredItems.Add("Eitr", 5, 0);
        Armor_Warrior_Legs_Mistland.RequiredUpgradeItems.Add("Carapace", 10, 0);
        Armor_Warrior_Legs_Mistland.RequiredUpgradeItems.Add("ScaleHide", 2, 0);
        Armor_Warrior_Legs_Mistland.RequiredUpgradeItems.Add("Eitr", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Mistland.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        // Ashlands tier 7

        var Armor_Warrior_Chest_Ashlands = new Item("rd_warrior", "RD_war_chest_ashlands");
        // Ashlands tier, crafted at the BlackForge, level 3. Only the chest needs a MorgenHeart
        // (1). Its other costs are 20 FlametalNew, 4 AskHide and 5 CharredBone, the same as the
        // legs.
        Armor_Warrior_Chest_Ashlands.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
        Armor_Warrior_Chest_Ashlands.RequiredItems.Add("FlametalNew", 20, 0);
        Armor_Warrior_Chest_Ashlands.RequiredItems.Add("AskHide", 4, 0);
        Armor_Warrior_Chest_Ashlands.RequiredItems.Add("CharredBone", 5, 0);
        Armor_Warrior_Chest_Ashlands.RequiredItems.Add("MorgenHeart", 1, 0);
        Armor_Warrior_Chest_Ashlands.RequiredUpgradeItems.Add("FlametalNew", 10, 0);
        Armor_Warrior_Chest_Ashlands.RequiredUpgradeItems.Add("AskHide", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Chest_Ashlands.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Helmet_Ashlands = new Item("rd_warrior", "RD_war_helmet_ashlands");
        Armor_Warrior_Helmet_Ashlands.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
        // The helmet needs 16 FlametalNew, 2 CharredBone and 4 Eitr. Unlike the chest and legs,
        // its upgrades add 2 Eitr to 8 FlametalNew and 2 AskHide.
        Armor_Warrior_Helmet_Ashlands.RequiredItems.Add("FlametalNew", 16, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredItems.Add("AskHide", 4, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredItems.Add("CharredBone", 2, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredItems.Add("Eitr", 4, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredUpgradeItems.Add("FlametalNew", 8, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredUpgradeItems.Add("AskHide", 2, 0);
        Armor_Warrior_Helmet_Ashlands.RequiredUpgradeItems.Add("Eitr", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Helmet_Ashlands.Prefab, MaterialReplacer.ShaderType.UseUnityShader);

        var Armor_Warrior_Legs_Ashlands = new Item("rd_warrior", "RD_war_legs_ashlands");
        Armor_Warrior_Legs_Ashlands.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
        // Same craft cost as the chest without the MorgenHeart. Its upgrades are 10 FlametalNew
        // and 2 AskHide.
        Armor_Warrior_Legs_Ashlands.RequiredItems.Add("FlametalNew", 20, 0);
        Armor_Warrior_Legs_Ashlands.RequiredItems.Add("AskHide", 4, 0);
        Armor_Warrior_Legs_Ashlands.RequiredItems.Add("CharredBone", 5, 0);
        Armor_Warrior_Legs_Ashlands.RequiredUpgradeItems.Add("FlametalNew", 10, 0);
        Armor_Warrior_Legs_Ashlands.RequiredUpgradeItems.Add("AskHide", 2, 0);
        MaterialReplacer.RegisterGameObjectForShaderSwap(Armor_Warrior_Legs_Ashlands.Prefab, MaterialReplacer.ShaderType.UseUnityShader);


    }
}

/// <summary>
/// Holds no state besides the name set. PatchAll in Awake finds the nested patch classes through
/// their HarmonyPatch attributes.
/// </summary>
internal static class WarriorArmorBlockRegistry
{
    [HarmonyPatch(typeof(Player), nameof(Player.GetAvailableRecipes))]
    private static class Player_GetAvailableRecipes_BlockArmors
    {
        /// <summary>
        /// Harmony binds the parameter by name, so it must stay "available" to match the original
        /// method's parameter. Using ref lets the patch change the list the caller receives.
        /// </summary>
        private static void Postfix(ref List<Recipe> available)
        {
            // When the setting is off, the list is left untouched. A null list is skipped.
            if (Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value && available is not null)
            {
                // Removes every recipe whose item is in the blocked set, so those armors do not
                // appear at the stations.
                available.RemoveAll(IsBlocked);
            }
        }
    }

    [HarmonyPatch(typeof(InventoryGui), nameof(InventoryGui.DoCrafting))]
    private static class InventoryGui_DoCrafting_BlockArmors
    {
        /// <summary>
        /// Returning false skips the original DoCrafting. This still stops a blocked recipe that
        /// was selected before the list was filtered, for example after the setting was turned on.
        /// </summary>
        private static bool Prefix(InventoryGui __instance)
        {
            // A null m_craftRecipe counts as not blocked, so crafting proceeds normally.
            return !Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value || !IsBlocked(__instance.m_craftRecipe);
        }
    }

    /// <summary>
    /// Ordinal comparison means exact, case-sensitive prefab names. A name that differs in case or
    /// has a suffix is not matched.
    /// </summary>
    private static readonly HashSet<string> BlockedPrefabs = new(StringComparer.Ordinal)
    {
        "HelmetLeather",
        "ArmorLeatherChest",
        "ArmorLeatherLegs",
        "HelmetBronze",
        "ArmorBronzeChest",
        "ArmorBronzeLegs",
        "ArmorIronChest",
        "ArmorIronLegs",
        "HelmetIron",
        "ArmorWolfChest",
        "ArmorWolfLegs",
        "HelmetDrake",
        "HelmetPadded",
        "ArmorPaddedGreaves",
        "ArmorPaddedCuirass",
        "ArmorCarapaceChest",
        "ArmorCarapaceLegs",
        "HelmetCarapace",
        "ArmorFlametalChest",
        "ArmorFlametalLegs",
        "HelmetFlametal",
    };

    internal static bool IsBlocked(Recipe? recipe)
    {
        // Returns false for a null recipe or a null item; the item test uses Unity's overloaded
        // null check. Otherwise the result depends only on the item GameObject's name.
        return recipe?.m_item != null && BlockedPrefabs.Contains(recipe.m_item.gameObject.name);
    }
}
