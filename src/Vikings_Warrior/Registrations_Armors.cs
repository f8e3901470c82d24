/*
 * Registers 21 armor items: a chest, helmet and legs piece for each of seven tiers (meadows,
 * bforest, swamp, mountain, plains, mistlands, ashlands). Every item follows the same steps in
 * order. First it is constructed from "rd_warrior", its prefab name and "assets". Then it gets a
 * crafting station and level, a crafting cost and an upgrade cost. Last, its Prefab is registered
 * for a shader swap with UseUnityShader. Costs rise with the tier's station: Workbench for
 * meadows, Forge for bforest through plains, and BlackForge for mistlands and ashlands.
 */
using static ItemManager.CraftingTable;
using ItemManager;
using static PieceManager.MaterialReplacer;
using UnityEngine;

namespace Vikings_Warrior

{
    static class Registrations_Armors
    {
        /// <summary>
        /// Builds every item in one pass with no shared state between items, so tiers can be
        /// reordered or removed independently.
        /// </summary>
        public static void RegisterArmors()
        {
            // Every item in this method passes the same first and third strings. Only the second,
            // the prefab name, differs, and each of the 21 names is distinct.
            Item armor_warrior = new Item("rd_warrior", "RD_war_chest_meadows", "assets");
            // All three meadows pieces use Workbench at level 2 and have identical costs.
            armor_warrior.Crafting.Add(CraftingTable.Workbench, 2);
            // Every requirement in this method passes false as its third argument.
            armor_warrior.RequiredItems.Add("DeerHide", 6, false);
            // The upgrade cost is a list separate from the crafting cost. Here it repeats 6
            // DeerHide and adds 5 BoneFragments that crafting does not need.
            armor_warrior.RequiredUpgradeItems.Add("DeerHide", 6, false);
            armor_warrior.RequiredUpgradeItems.Add("BoneFragments", 5, false);
            // This runs after construction because it takes the item's Prefab. Moving it earlier
            // would leave no item to pass.
            RegisterGameObjectForShaderSwap(armor_warrior.Prefab, ShaderType.UseUnityShader);

            Item helmet_warrior = new Item("rd_warrior", "RD_war_helmet_meadows", "assets");
            helmet_warrior.Crafting.Add(CraftingTable.Workbench, 2);
            helmet_warrior.RequiredItems.Add("DeerHide", 6, false);
            helmet_warrior.RequiredUpgradeItems.Add("DeerHide", 6, false);
            helmet_warrior.RequiredUpgradeItems.Add("BoneFragments", 5, false);
            RegisterGameObjectForShaderSwap(helmet_warrior.Prefab, ShaderType.UseUnityShader);

            Item leggings_warrior = new Item("rd_warrior", "RD_war_legs_meadows", "assets");
            leggings_warrior.Crafting.Add(CraftingTable.Workbench, 2);
            leggings_warrior.RequiredItems.Add("DeerHide", 6, false);
            leggings_warrior.RequiredUpgradeItems.Add("DeerHide", 6, false);
            leggings_warrior.RequiredUpgradeItems.Add("BoneFragments", 5, false);
            RegisterGameObjectForShaderSwap(leggings_warrior.Prefab, ShaderType.UseUnityShader);

            // The bforest tier uses Forge level 1. Each piece costs 5 Bronze and 10 DeerHide, and
            // an upgrade costs 3 Bronze.
            Item armor_bforest = new Item("rd_warrior", "RD_war_chest_bforest", "assets");
            armor_bforest.Crafting.Add(CraftingTable.Forge, 1);
            armor_bforest.RequiredItems.Add("Bronze", 5, false);
            armor_bforest.RequiredItems.Add("DeerHide", 10, false);
            armor_bforest.RequiredUpgradeItems.Add("Bronze", 3, false);
            RegisterGameObjectForShaderSwap(armor_bforest.Prefab, ShaderType.UseUnityShader);

            Item legs_bforest = new Item("rd_warrior", "RD_war_legs_bforest", "assets");
            legs_bforest.Crafting.Add(CraftingTable.Forge, 1);
            legs_bforest.RequiredItems.Add("Bronze", 5, false);
            legs_bforest.RequiredItems.Add("DeerHide", 10, false);
            legs_bforest.RequiredUpgradeItems.Add("Bronze", 3, false);
            RegisterGameObjectForShaderSwap(legs_bforest.Prefab, ShaderType.UseUnityShader);

            Item helm_bforest = new Item("rd_warrior", "RD_war_helmet_bforest", "assets");
            helm_bforest.Crafting.Add(CraftingTable.Forge, 1);
            helm_bforest.RequiredItems.Add("Bronze", 5, false);
            helm_bforest.RequiredItems.Add("DeerHide", 10, false);
            helm_bforest.RequiredUpgradeItems.Add("Bronze", 3, false);
            RegisterGameObjectForShaderSwap(helm_bforest.Prefab, ShaderType.UseUnityShader);

            // The swamp tier moves to Forge level 2. Each piece costs 20 Iron and 10 DeerHide, and
            // an upgrade costs 6 Iron.
            Item helmet_swamp = new Item("rd_warrior", "RD_war_helmet_swamp", "assets");
            helmet_swamp.Crafting.Add(CraftingTable.Forge, 2);
            helmet_swamp.RequiredItems.Add("Iron", 20, false);
            helmet_swamp.RequiredItems.Add("DeerHide", 10, false);
            helmet_swamp.RequiredUpgradeItems.Add("Iron", 6, false);
            RegisterGameObjectForShaderSwap(helmet_swamp.Prefab, ShaderType.UseUnityShader);

            Item armor_swamp = new Item("rd_warrior", "RD_war_chest_swamp", "assets");
            armor_swamp.Crafting.Add(CraftingTable.Forge, 2);
            armor_swamp.RequiredItems.Add("Iron", 20, false);
            armor_swamp.RequiredItems.Add("DeerHide", 10, false);
            armor_swamp.RequiredUpgradeItems.Add("Iron", 6, false);
            RegisterGameObjectForShaderSwap(armor_swamp.Prefab, ShaderType.UseUnityShader);

            Item legs_swamp = new Item("rd_warrior", "RD_war_legs_swamp", "assets");
            legs_swamp.Crafting.Add(CraftingTable.Forge, 2);
            legs_swamp.RequiredItems.Add("Iron", 20, false);
            legs_swamp.RequiredItems.Add("DeerHide", 10, false);
            legs_swamp.RequiredUpgradeItems.Add("Iron", 6, false);
            RegisterGameObjectForShaderSwap(legs_swamp.Prefab, ShaderType.UseUnityShader);

            // Mountain pieces share 20 Silver and 10 WolfPelt plus one distinct third ingredient
            // each. The chest takes 1 Chain, the helmet 4 TrophyHatchling and the legs 4 WolfFang.
            Item armor_mountain = new Item("rd_warrior", "RD_war_chest_mountain", "assets");
            armor_mountain.Crafting.Add(CraftingTable.Forge, 2);
            armor_mountain.RequiredItems.Add("Silver", 20, false);
            armor_mountain.RequiredItems.Add("WolfPelt", 10, false);
            armor_mountain.RequiredItems.Add("Chain", 1, false);
            armor_mountain.RequiredUpgradeItems.Add("Silver", 6, false);
            armor_mountain.RequiredUpgradeItems.Add("WolfPelt", 4, false);
            RegisterGameObjectForShaderSwap(armor_mountain.Prefab, ShaderType.UseUnityShader);

            Item helm_mountain = new Item("rd_warrior", "RD_war_helmet_mountain", "assets");
            helm_mountain.Crafting.Add(CraftingTable.Forge, 2);
            helm_mountain.RequiredItems.Add("Silver", 20, false);
            helm_mountain.RequiredItems.Add("WolfPelt", 10, false);
            helm_mountain.RequiredItems.Add("TrophyHatchling", 4, false);
            helm_mountain.RequiredUpgradeItems.Add("Silver", 6, false);
            helm_mountain.RequiredUpgradeItems.Add("WolfPelt", 4, false);
            RegisterGameObjectForShaderSwap(helm_mountain.Prefab, ShaderType.UseUnityShader);

            Item legs_mountain = new Item("rd_warrior", "RD_war_legs_mountain", "assets");
            legs_mountain.Crafting.Add(CraftingTable.Forge, 2);
            legs_mountain.RequiredItems.Add("Silver", 20, false);
            legs_mountain.RequiredItems.Add("WolfPelt", 10, false);
            legs_mountain.RequiredItems.Add("WolfFang", 4, false);
            // Only the legs add their third ingredient to the upgrade cost, at 1 WolfFang.
            legs_mountain.RequiredUpgradeItems.Add("Silver", 6, false);
            legs_mountain.RequiredUpgradeItems.Add("WolfPelt", 4, false);
            legs_mountain.RequiredUpgradeItems.Add("WolfFang", 1, false);
            RegisterGameObjectForShaderSwap(legs_mountain.Prefab, ShaderType.UseUnityShader);

            // The plains chest and legs cost 20 Iron, 10 BlackMetal and 20 LinenThread. All three
            // plains pieces share the upgrade cost of 4, 4 and 10.
            Item armor_plains = new Item("rd_warrior", "RD_war_chest_plains", "assets");
            armor_plains.Crafting.Add(CraftingTable.Forge, 2);
            armor_plains.RequiredItems.Add("Iron", 20, false);
            armor_plains.RequiredItems.Add("BlackMetal", 10, false);
            armor_plains.RequiredItems.Add("LinenThread", 20, false);
            armor_plains.RequiredUpgradeItems.Add("Iron", 4, false);
            armor_plains.RequiredUpgradeItems.Add("BlackMetal", 4, false);
            armor_plains.RequiredUpgradeItems.Add("LinenThread", 10, false);
            RegisterGameObjectForShaderSwap(armor_plains.Prefab, ShaderType.UseUnityShader);

            // The plains helmet is cheaper to craft, at 10 Iron, 5 BlackMetal and 15 LinenThread,
            // but upgrades at the same price as the other pieces.
            Item helm_plains = new Item("rd_warrior", "RD_war_helmet_plains", "assets");
            helm_plains.Crafting.Add(CraftingTable.Forge, 2);
            helm_plains.RequiredItems.Add("Iron", 10, false);
            helm_plains.RequiredItems.Add("BlackMetal", 5, false);
            helm_plains.RequiredItems.Add("LinenThread", 15, false);
            helm_plains.RequiredUpgradeItems.Add("Iron", 4, false);
            helm_plains.RequiredUpgradeItems.Add("BlackMetal", 4, false);
            helm_plains.RequiredUpgradeItems.Add("LinenThread", 10, false);
            RegisterGameObjectForShaderSwap(helm_plains.Prefab, ShaderType.UseUnityShader);

            Item legs_plains = new Item("rd_warrior", "RD_war_legs_plains", "assets");
            legs_plains.Crafting.Add(CraftingTable.Forge, 2);
            legs_plains.RequiredItems.Add("Iron", 20, false);
            legs_plains.RequiredItems.Add("BlackMetal", 10, false);
            legs_plains.RequiredItems.Add("LinenThread", 20, false);
            legs_plains.RequiredUpgradeItems.Add("Iron", 4, false);
            legs_plains.RequiredUpgradeItems.Add("BlackMetal", 4, false);
            legs_plains.RequiredUpgradeItems.Add("LinenThread", 10, false);
            RegisterGameObjectForShaderSwap(legs_plains.Prefab, ShaderType.UseUnityShader);

            // Mistlands pieces use BlackForge level 1. The chest and legs have identical costs,
            // and Iron appears only in crafting, not in upgrades.
            Item armor_myc = new Item("rd_warrior", "RD_war_chest_mistlands", "assets");
            armor_myc.Crafting.Add(CraftingTable.BlackForge, 1);
            armor_myc.RequiredItems.Add("Carapace", 20, false);
            armor_myc.RequiredItems.Add("ScaleHide", 4, false);
            armor_myc.RequiredItems.Add("Iron", 5, false);
            armor_myc.RequiredItems.Add("Eitr", 5, false);
            armor_myc.RequiredUpgradeItems.Add("Carapace", 10, false);
            armor_myc.RequiredUpgradeItems.Add("ScaleHide", 2, false);
            armor_myc.RequiredUpgradeItems.Add("Eitr", 2, false);
            RegisterGameObjectForShaderSwap(armor_myc.Prefab, ShaderType.UseUnityShader);

            // The helmet swaps Iron for 2 Mandible and needs less Carapace and Eitr: 16 and 4
            // against 20 and 5.
            Item helm_myc = new Item("rd_warrior", "RD_war_helmet_mistlands", "assets");
            helm_myc.Crafting.Add(CraftingTable.BlackForge, 1);
            helm_myc.RequiredItems.Add("Carapace", 16, false);
            helm_myc.RequiredItems.Add("ScaleHide", 4, false);
            helm_myc.RequiredItems.Add("Mandible", 2, false);
            helm_myc.RequiredItems.Add("Eitr", 4, false);
            helm_myc.RequiredUpgradeItems.Add("Carapace", 8, false);
            helm_myc.RequiredUpgradeItems.Add("ScaleHide", 2, false);
            helm_myc.RequiredUpgradeItems.Add("Eitr", 2, false);
            RegisterGameObjectForShaderSwap(helm_myc.Prefab, ShaderType.UseUnityShader);

            Item legs_myc = new Item("rd_warrior", "RD_war_legs_mistlands", "assets");
            legs_myc.Crafting.Add(CraftingTable.BlackForge, 1);
            legs_myc.RequiredItems.Add("Carapace", 20, false);
            legs_myc.RequiredItems.Add("ScaleHide", 4, false);
            legs_myc.RequiredItems.Add("Iron", 5, false);
            legs_myc.RequiredItems.Add("Eitr", 5, false);
            legs_myc.RequiredUpgradeItems.Add("Carapace", 10, false);
            legs_myc.RequiredUpgradeItems.Add("ScaleHide", 2, false);
            legs_myc.RequiredUpgradeItems.Add("Eitr", 2, false);
            RegisterGameObjectForShaderSwap(legs_myc.Prefab, ShaderType.UseUnityShader);

            // Ashlands pieces use BlackForge level 3. The chest alone adds 1 MorgenHeart, and
            // upgrades take FlametalNew and AskHide only.
            Item armor_ash = new Item("rd_warrior", "RD_war_chest_ashlands", "assets");
            armor_ash.Crafting.Add(CraftingTable.BlackForge, 3);
            armor_ash.RequiredItems.Add("FlametalNew", 20, false);
            armor_ash.RequiredItems.Add("AskHide", 4, false);
            armor_ash.RequiredItems.Add("CharredBone", 5, false);
            armor_ash.RequiredItems.Add("MorgenHeart", 1, false);
            armor_ash.RequiredUpgradeItems.Add("FlametalNew", 10, false);
            armor_ash.RequiredUpgradeItems.Add("AskHide", 2, false);
            RegisterGameObjectForShaderSwap(armor_ash.Prefab, ShaderType.UseUnityShader);

            // The helmet takes 4 Eitr in place of the chest's MorgenHeart and only 2 CharredBone.
            // It is the one ashlands piece that also needs Eitr, 2, to upgrade.
            Item helm_ash = new Item("rd_warrior", "RD_war_helmet_ashlands", "assets");
            helm_ash.Crafting.Add(CraftingTable.BlackForge, 3);
            helm_ash.RequiredItems.Add("FlametalNew", 16, false);
            helm_ash.RequiredItems.Add("AskHide", 4, false);
            helm_ash.RequiredItems.Add("CharredBone", 2, false);
            helm_ash.RequiredItems.Add("Eitr", 4, false);
            helm_ash.RequiredUpgradeItems.Add("FlametalNew", 8, false);
            helm_ash.RequiredUpgradeItems.Add("AskHide", 2, false);
            helm_ash.RequiredUpgradeItems.Add("Eitr", 2, false);
            RegisterGameObjectForShaderSwap(helm_ash.Prefab, ShaderType.UseUnityShader);

            // The legs match the chest's cost minus the MorgenHeart.
            Item legs_ash = new Item("rd_warrior", "RD_war_legs_ashlands", "assets");
            legs_ash.Crafting.Add(CraftingTable.BlackForge, 3);
            legs_ash.RequiredItems.Add("FlametalNew", 20, false);
            legs_ash.RequiredItems.Add("AskHide", 4, false);
            legs_ash.RequiredItems.Add("CharredBone", 5, false);
            legs_ash.RequiredUpgradeItems.Add("FlametalNew", 10, false);
            legs_ash.RequiredUpgradeItems.Add("AskHide", 2, false);
            RegisterGameObjectForShaderSwap(legs_ash.Prefab, ShaderType.UseUnityShader);
        }
    }
}
