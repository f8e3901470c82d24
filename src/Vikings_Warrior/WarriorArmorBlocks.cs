/*
 * Two Harmony postfixes hide armor recipes whose item prefab name
 * WarriorArmorBlockRegistry.IsBlocked reports, but only while CE_BlockConfiguredArmors is on. The
 * first filters the list that Player.GetAvailableRecipes fills, on every call. The second sets
 * m_enabled false on matching recipes after ObjectDB.Awake.
 */
using HarmonyLib;
using UnityEngine;

namespace Vikings_Warrior
{
    // Recipes of blocked armors are only removed when the config flag is on.
    [HarmonyPatch(typeof(Player), "GetAvailableRecipes")]
    internal static class WarriorArmorBlocks_Player_GetAvailableRecipes_Patch
    {
        /// <summary>
        /// The list is filtered in place, so the caller sees the shortened list.
        /// </summary>
        private static void Postfix(ref System.Collections.Generic.List<Recipe> available)
        {
            // The flag is read on each call, so a change applies to the next query.
            if (!Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value)
                return;

            if (available == null || available.Count == 0)
                return;

            available.RemoveAll(recipe =>
            {
                // Recipes without an item are kept, since there is no name to check.
                if (recipe?.m_item == null)
                    return false;

                string prefabName = recipe.m_item.gameObject.name;
                return WarriorArmorBlockRegistry.IsBlocked(prefabName);
            });
        }
    }

    // Disables the recipes of blocked armors in the object database
    [HarmonyPatch(typeof(ObjectDB), "Awake")]
    internal static class WarriorArmorBlocks_ObjectDB_Awake_Patch
    {
        private static void Postfix(ObjectDB __instance)
        {
            if (!Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value)
                return;

            if (__instance.m_recipes == null)
                return;

            // Matching recipes stay in m_recipes and are only disabled. This pass runs once per
            // ObjectDB.Awake.
            foreach (var recipe in __instance.m_recipes)
            {
                if (recipe?.m_item == null)
                    continue;

                string prefabName = recipe.m_item.gameObject.name;
                if (WarriorArmorBlockRegistry.IsBlocked(prefabName))
                {
                    recipe.m_enabled = false;
                }
            }
        }
    }
}
