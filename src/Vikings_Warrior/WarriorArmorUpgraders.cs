/*
 * Gives every Warrior armor recipe a biome-tier upgrader item in its upgrade cost. Harmony
 * postfixes run after an ItemManager.Item registers its recipes into an ObjectDB and after it
 * updates its craft config. Both call Apply, which looks up the item's tier by prefab name and
 * fetches the matching Upgrader{tier}Armor prefab. It then rewrites each recipe for that armor so
 * it holds exactly one upgrader requirement.
 */
using HarmonyLib;
using System.Collections.Generic;
using System.Linq;

namespace Vikings_Warrior
{
        /// <summary>
        /// Maps each Warrior armor prefab name to its biome tier (0-6).
        /// Tier determines which UpgraderXArmor item is required.
        ///
        ///   Meadows=0  Black Forest=1  Swamps=2  Mountains=3
        ///   Plains=4   Mistlands=5     Ashlands=6
        /// </summary>
        internal static class WarriorArmorUpgraders
        {
            /// <summary>
            /// Keys must match the prefab names WarriorArmorRegistry creates. A piece without a key
            /// is left unchanged.
            /// </summary>
            private static readonly Dictionary<string, int> ArmorTiers = new()
            {
                // Meadows
                { "RD_war_chest_meadows",       0 },
                { "RD_war_helmet_meadows",      0 },
                { "RD_war_legs_meadows",        0 },
                { "RD_war_cape_meadows",        0 },
                // Black Forest
                { "RD_war_chest_bforest",       1 },
                { "RD_war_helmet_bforest",      1 },
                { "RD_war_legs_bforest",        1 },
                { "RD_war_cape_bforest",        1 },
                // Swamps
                { "RD_war_chest_swamp",         2 },
                { "RD_war_helmet_swamp",        2 },
                { "RD_war_legs_swamp",          2 },
                { "RD_war_cape_swamp",          2 },
                // Mountains
                { "RD_war_chest_mountain",      3 },
                { "RD_war_helmet_mountain",     3 },
                { "RD_war_legs_mountain",       3 },
                { "RD_war_cape_mountain",       3 },
                // Plains
                { "RD_war_chest_plains",        4 },
                { "RD_war_helmet_plains",       4 },
                { "RD_war_legs_plains",         4 },
                { "RD_war_cape_plains",         4 },
                // Mistlands
                { "RD_war_chest_mistlands",     5 },
                { "RD_war_helmet_mistlands",    5 },
                { "RD_war_legs_mistlands",      5 },
                { "RD_war_cape_mistlands",      5 },
                // Ashlands
                { "RD_war_chest_ashlands",      6 },
                { "RD_war_helmet_ashlands",     6 },
                { "RD_war_legs_ashlands",       6 },
                { "RD_war_cape_ashlands",       6 },
            };

            /// <summary>
            /// Adds the appropriate UpgraderXArmor item to the recipe's upgrade cost,
            /// replacing any upgrader requirement already on the recipe.
            /// </summary>
            private static void Apply(ItemManager.Item item, ObjectDB objectDB)
            {
                // The lookup also filters out every ItemManager item that is not Warrior armor.
                // For example, RD_war_cape_swamp gives tier 2.
                if (objectDB == null || !ArmorTiers.TryGetValue(item.Prefab.name, out int tier)) return;
                // Tier 2 builds "Upgrader2Armor". If ObjectDB has no such prefab, the result is
                // null.
                ItemDrop upgraderDrop = objectDB.GetItemPrefab($"Upgrader{tier}Armor")?.GetComponent<ItemDrop>();
                ItemDrop armorItemDrop = item.Prefab.GetComponent<ItemDrop>();
                if (upgraderDrop == null || armorItemDrop == null) return;
                foreach (Recipe recipe in objectDB.m_recipes)
                {
                    // Recipes are matched by ItemDrop reference, and every match is rewritten.
                    if (recipe.m_item != armorItemDrop) continue;
                    List<Piece.Requirement> requirements = new(recipe.m_resources);
                    // Removing existing upgrader entries first means repeated calls from either
                    // patch replace the upgrader rather than add another.
                    requirements.RemoveAll(requirement => requirement.m_upgraderResource);
                    requirements.Add(new Piece.Requirement
                    {
                        m_resItem = upgraderDrop,
                        m_amount = 1,
                        m_amountPerLevel = 0,
                        m_upgraderResource = true
                    });
                    // Assigns a new array instead of editing the old one.
                    recipe.m_resources = requirements.ToArray();
                }
            }

            [HarmonyPatch(typeof(ItemManager.Item), "UpdateCraftConfig")]
            private static class UpdateCraftConfig
            {
                private static void Postfix(ItemManager.Item __instance)
                {
                    // This postfix gets no ObjectDB argument, so it uses ObjectDB.instance. If
                    // that is null, Apply returns without changes.
                    Apply(__instance, ObjectDB.instance);
                }
            }

            [HarmonyPatch(typeof(ItemManager.Item), "registerRecipesInObjectDB")]
            private static class RegisterRecipes
            {
                private static void Postfix(ItemManager.Item __instance, ObjectDB objectDB)
                {
                    Apply(__instance, objectDB);
                }
            }
        }
    }
