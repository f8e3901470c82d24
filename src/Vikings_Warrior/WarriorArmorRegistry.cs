/*
 * Defines the 28 Warrior gear pieces (a chest, helmet, legs and cape for each of seven biomes)
 * through the ItemManager library. Each piece gets a crafting station with a minimum level, a cost
 * for the first craft and a cost per upgrade, and its prefab is handed to PieceManager for a
 * shader swap. RegisterArmors does all of this in one pass. The prefab names it creates are the
 * keys WarriorArmorUpgraders maps to tiers, so a name changed here must change there too, or that
 * piece stops getting its upgrader requirement. None of these names are in
 * WarriorArmorBlockRegistry's blocked set, so they stay craftable when vanilla armor is hidden.
 */
namespace Vikings_Warrior
{
    /// <summary>
    /// Registers all the Warrior armor sets.
    /// 
    /// Naming convention:    RD_war_[type]_[biome]
    /// </summary>
    internal static class WarriorArmorRegistry
    {
        /// <summary>
        /// Every block follows the same steps: construct the item from the shared "rd_warrior"
        /// source and its prefab name, pick a station and minimum level, list the craft and upgrade
        /// costs, then register the prefab for the shader swap. The steps read item.Prefab, so the
        /// constructor must come first in each block.
        /// </summary>
        internal static void RegisterArmors()
        {
            // Meadows  (Workbench)
            ItemManager.Item item = new("rd_warrior", "RD_war_chest_meadows");
            // Crafting.Add takes the station and the minimum level that station must reach before
            // the recipe is offered, here a Workbench upgraded to level 2.
            item.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            // RequiredItems is the cost of making a new copy at quality 1.
            item.RequiredItems.Add("DeerHide", 6);
            // RequiredUpgradeItems is charged per quality level when upgrading. ItemManager merges
            // both lists into one requirement per resource, so DeerHide costs 6 to craft and 6 per
            // level. BoneFragments appears only in the upgrade list, so it costs nothing to craft
            // and 5 per level. Under Valheim's per-level costing, upgrading to quality 3 takes
            // (3-1)×6 = 12 DeerHide and (3-1)×5 = 10 BoneFragments.
            item.RequiredUpgradeItems.Add("DeerHide", 6);
            item.RequiredUpgradeItems.Add("BoneFragments", 5);
            // Hands the prefab to PieceManager's MaterialReplacer for a shader swap of the
            // UseUnityShader kind. The same call ends every one of the 28 blocks.
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // The Meadows helmet and legs use exactly the chest's station and costs.
            ItemManager.Item item2 = new("rd_warrior", "RD_war_helmet_meadows");
            item2.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item2.RequiredItems.Add("DeerHide", 6);
            item2.RequiredUpgradeItems.Add("DeerHide", 6);
            item2.RequiredUpgradeItems.Add("BoneFragments", 5);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item2.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item3 = new("rd_warrior", "RD_war_legs_meadows");
            item3.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item3.RequiredItems.Add("DeerHide", 6);
            item3.RequiredUpgradeItems.Add("DeerHide", 6);
            item3.RequiredUpgradeItems.Add("BoneFragments", 5);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item3.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Unlike the Meadows body pieces, the cape also lists BoneFragments among its craft
            // costs, so a new cape needs 4 DeerHide and 5 BoneFragments.
            ItemManager.Item item4 = new("rd_warrior", "RD_war_cape_meadows");
            item4.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item4.RequiredItems.Add("DeerHide", 4);
            item4.RequiredItems.Add("BoneFragments", 5);
            item4.RequiredUpgradeItems.Add("DeerHide", 4);
            item4.RequiredUpgradeItems.Add("BoneFragments", 5);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item4.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Black Forest
            ItemManager.Item item5 = new("rd_warrior", "RD_war_chest_bforest");
            // The Black Forest body pieces move to the Forge at level 1, while this biome's cape
            // stays at Workbench level 2.
            item5.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
            item5.RequiredItems.Add("Bronze", 5);
            // DeerHide is only a craft cost here, so each upgrade level costs just 3 Bronze.
            item5.RequiredItems.Add("DeerHide", 10);
            item5.RequiredUpgradeItems.Add("Bronze", 3);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item5.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item6 = new("rd_warrior", "RD_war_legs_bforest");
            item6.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
            item6.RequiredItems.Add("Bronze", 5);
            item6.RequiredItems.Add("DeerHide", 10);
            item6.RequiredUpgradeItems.Add("Bronze", 3);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item6.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item7 = new("rd_warrior", "RD_war_helmet_bforest");
            item7.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
            item7.RequiredItems.Add("Bronze", 5);
            item7.RequiredItems.Add("DeerHide", 10);
            item7.RequiredUpgradeItems.Add("Bronze", 3);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item7.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // The Black Forest cape uses TrollHide and BoneFragments, each costing 10 to craft and
            // 5 per upgrade level.
            ItemManager.Item item8 = new("rd_warrior", "RD_war_cape_bforest");
            item8.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item8.RequiredItems.Add("TrollHide", 10);
            item8.RequiredItems.Add("BoneFragments", 10);
            item8.RequiredUpgradeItems.Add("TrollHide", 5);
            item8.RequiredUpgradeItems.Add("BoneFragments", 5);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item8.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Swamp
            ItemManager.Item item9 = new("rd_warrior", "RD_war_helmet_swamp");
            // Swamp pieces need the Forge at level 2. Each body piece costs 20 Iron and 10
            // DeerHide to craft, then 6 Iron per upgrade level.
            item9.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item9.RequiredItems.Add("Iron", 20);
            item9.RequiredItems.Add("DeerHide", 10);
            item9.RequiredUpgradeItems.Add("Iron", 6);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item9.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item10 = new("rd_warrior", "RD_war_chest_swamp");
            item10.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item10.RequiredItems.Add("Iron", 20);
            item10.RequiredItems.Add("DeerHide", 10);
            item10.RequiredUpgradeItems.Add("Iron", 6);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item10.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item11 = new("rd_warrior", "RD_war_legs_swamp");
            item11.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item11.RequiredItems.Add("Iron", 20);
            item11.RequiredItems.Add("DeerHide", 10);
            item11.RequiredUpgradeItems.Add("Iron", 6);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item11.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // The Swamp cape takes 2 Iron only when first crafted; upgrades cost 2 DeerHide per
            // level and no Iron.
            ItemManager.Item item12 = new("rd_warrior", "RD_war_cape_swamp");
            item12.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item12.RequiredItems.Add("DeerHide", 6);
            item12.RequiredItems.Add("Iron", 2);
            item12.RequiredUpgradeItems.Add("DeerHide", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item12.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Mountains
            ItemManager.Item item13 = new("rd_warrior", "RD_war_chest_mountain");
            // Mountain body pieces share 20 Silver and 10 WolfPelt to craft and 6 Silver plus 4
            // WolfPelt per level. Each piece adds its own extra ingredient.
            item13.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item13.RequiredItems.Add("Silver", 20);
            item13.RequiredItems.Add("WolfPelt", 10);
            // The single Chain is a craft-only cost and is not charged again on upgrade.
            item13.RequiredItems.Add("Chain", 1);
            item13.RequiredUpgradeItems.Add("Silver", 6);
            item13.RequiredUpgradeItems.Add("WolfPelt", 4);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item13.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item14 = new("rd_warrior", "RD_war_helmet_mountain");
            item14.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item14.RequiredItems.Add("Silver", 20);
            item14.RequiredItems.Add("WolfPelt", 10);
            // The 4 TrophyHatchling are a craft-only cost for the helmet.
            item14.RequiredItems.Add("TrophyHatchling", 4);
            item14.RequiredUpgradeItems.Add("Silver", 6);
            item14.RequiredUpgradeItems.Add("WolfPelt", 4);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item14.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item15 = new("rd_warrior", "RD_war_legs_mountain");
            item15.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item15.RequiredItems.Add("Silver", 20);
            item15.RequiredItems.Add("WolfPelt", 10);
            // WolfFang is the only Mountain extra that is also charged on upgrade, 1 per level.
            item15.RequiredItems.Add("WolfFang", 4);
            item15.RequiredUpgradeItems.Add("Silver", 6);
            item15.RequiredUpgradeItems.Add("WolfPelt", 4);
            item15.RequiredUpgradeItems.Add("WolfFang", 1);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item15.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item16 = new("rd_warrior", "RD_war_cape_mountain");
            item16.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item16.RequiredItems.Add("WolfPelt", 6);
            item16.RequiredItems.Add("Silver", 4);
            // The cape needs one TrophyWolf to craft but none to upgrade.
            item16.RequiredItems.Add("TrophyWolf", 1);
            item16.RequiredUpgradeItems.Add("WolfPelt", 4);
            item16.RequiredUpgradeItems.Add("Silver", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item16.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Plains
            ItemManager.Item item17 = new("rd_warrior", "RD_war_chest_plains");
            // Plains body pieces use the Forge at level 2 and three resources that are each also
            // charged per upgrade level.
            item17.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item17.RequiredItems.Add("Iron", 20);
            item17.RequiredItems.Add("BlackMetal", 10);
            item17.RequiredItems.Add("LinenThread", 20);
            item17.RequiredUpgradeItems.Add("Iron", 4);
            item17.RequiredUpgradeItems.Add("BlackMetal", 4);
            item17.RequiredUpgradeItems.Add("LinenThread", 10);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item17.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item18 = new("rd_warrior", "RD_war_helmet_plains");
            item18.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            // The helmet's craft cost is lower than the chest's and legs' (10 Iron, 5 BlackMetal
            // and 15 LinenThread instead of 20, 10 and 20), but its upgrade cost is the same as
            // theirs.
            item18.RequiredItems.Add("Iron", 10);
            item18.RequiredItems.Add("BlackMetal", 5);
            item18.RequiredItems.Add("LinenThread", 15);
            item18.RequiredUpgradeItems.Add("Iron", 4);
            item18.RequiredUpgradeItems.Add("BlackMetal", 4);
            item18.RequiredUpgradeItems.Add("LinenThread", 10);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item18.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item19 = new("rd_warrior", "RD_war_legs_plains");
            item19.Crafting.Add(ItemManager.CraftingTable.Forge, 2);
            item19.RequiredItems.Add("Iron", 20);
            item19.RequiredItems.Add("BlackMetal", 10);
            item19.RequiredItems.Add("LinenThread", 20);
            item19.RequiredUpgradeItems.Add("Iron", 4);
            item19.RequiredUpgradeItems.Add("BlackMetal", 4);
            item19.RequiredUpgradeItems.Add("LinenThread", 10);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item19.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item20 = new("rd_warrior", "RD_war_cape_plains");
            item20.Crafting.Add(ItemManager.CraftingTable.Workbench, 2);
            item20.RequiredItems.Add("LinenThread", 20);
            // The Plains cape needs one Silver to craft. Its upgrade cost is LinenThread only, 4
            // per level.
            item20.RequiredItems.Add("Silver", 1);
            item20.RequiredUpgradeItems.Add("LinenThread", 4);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item20.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Mistlands
            ItemManager.Item item21 = new("rd_warrior", "RD_war_chest_mistlands");
            // Mistlands body pieces need the BlackForge at level 1. Iron, where it is listed, is a
            // craft-only cost.
            item21.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
            item21.RequiredItems.Add("Carapace", 20);
            item21.RequiredItems.Add("ScaleHide", 4);
            item21.RequiredItems.Add("Iron", 5);
            item21.RequiredItems.Add("Eitr", 5);
            item21.RequiredUpgradeItems.Add("Carapace", 10);
            item21.RequiredUpgradeItems.Add("ScaleHide", 2);
            item21.RequiredUpgradeItems.Add("Eitr", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item21.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item22 = new("rd_warrior", "RD_war_helmet_mistlands");
            item22.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
            item22.RequiredItems.Add("Carapace", 16);
            item22.RequiredItems.Add("ScaleHide", 4);
            // The helmet takes 2 Mandible in place of the Iron the chest and legs need.
            item22.RequiredItems.Add("Mandible", 2);
            item22.RequiredItems.Add("Eitr", 4);
            item22.RequiredUpgradeItems.Add("Carapace", 8);
            item22.RequiredUpgradeItems.Add("ScaleHide", 2);
            item22.RequiredUpgradeItems.Add("Eitr", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item22.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item23 = new("rd_warrior", "RD_war_legs_mistlands");
            item23.Crafting.Add(ItemManager.CraftingTable.BlackForge, 1);
            item23.RequiredItems.Add("Carapace", 20);
            item23.RequiredItems.Add("ScaleHide", 4);
            item23.RequiredItems.Add("Iron", 5);
            item23.RequiredItems.Add("Eitr", 5);
            item23.RequiredUpgradeItems.Add("Carapace", 10);
            item23.RequiredUpgradeItems.Add("ScaleHide", 2);
            item23.RequiredUpgradeItems.Add("Eitr", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item23.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item24 = new("rd_warrior", "RD_war_cape_mistlands");
            // The Mistlands cape is the only piece crafted at the MageTable. Its ScaleHide cost
            // per upgrade level equals its craft cost of 5.
            item24.Crafting.Add(ItemManager.CraftingTable.MageTable, 1);
            item24.RequiredItems.Add("Feathers", 10);
            item24.RequiredItems.Add("ScaleHide", 5);
            item24.RequiredItems.Add("Eitr", 20);
            item24.RequiredUpgradeItems.Add("Feathers", 2);
            item24.RequiredUpgradeItems.Add("ScaleHide", 5);
            item24.RequiredUpgradeItems.Add("Eitr", 3);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item24.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            // Ashlands
            ItemManager.Item item25 = new("rd_warrior", "RD_war_chest_ashlands");
            // All four Ashlands pieces need the BlackForge at level 3.
            item25.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
            item25.RequiredItems.Add("FlametalNew", 20);
            item25.RequiredItems.Add("AskHide", 4);
            item25.RequiredItems.Add("CharredBone", 5);
            // Only the chest needs a MorgenHeart, and only when it is first crafted.
            item25.RequiredItems.Add("MorgenHeart", 1);
            item25.RequiredUpgradeItems.Add("FlametalNew", 10);
            item25.RequiredUpgradeItems.Add("AskHide", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item25.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item26 = new("rd_warrior", "RD_war_helmet_ashlands");
            item26.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
            item26.RequiredItems.Add("FlametalNew", 16);
            item26.RequiredItems.Add("AskHide", 4);
            item26.RequiredItems.Add("CharredBone", 2);
            // Eitr makes the helmet the only Ashlands piece with a third resource on upgrade, 2
            // per level.
            item26.RequiredItems.Add("Eitr", 4);
            item26.RequiredUpgradeItems.Add("FlametalNew", 8);
            item26.RequiredUpgradeItems.Add("AskHide", 2);
            item26.RequiredUpgradeItems.Add("Eitr", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item26.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item27 = new("rd_warrior", "RD_war_legs_ashlands");
            item27.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
            item27.RequiredItems.Add("FlametalNew", 20);
            item27.RequiredItems.Add("AskHide", 4);
            item27.RequiredItems.Add("CharredBone", 5);
            item27.RequiredUpgradeItems.Add("FlametalNew", 10);
            item27.RequiredUpgradeItems.Add("AskHide", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item27.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            ItemManager.Item item28 = new("rd_warrior", "RD_war_cape_ashlands");
            item28.Crafting.Add(ItemManager.CraftingTable.BlackForge, 3);
            item28.RequiredItems.Add("AskHide", 6);
            // MorgenSinew and FlametalNew are craft-only costs for the cape, so each upgrade level
            // costs just 2 AskHide.
            item28.RequiredItems.Add("MorgenSinew", 2);
            item28.RequiredItems.Add("FlametalNew", 5);
            item28.RequiredUpgradeItems.Add("AskHide", 2);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(item28.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);
        }
    }
}
