using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;

namespace Vikings_Warrior
{
    internal static class WarriorArmorBlockRegistry
{
    /// <summary>
    /// Item prefab names blocked from the player's crafting menu.
    /// Covers vanilla armor sets and vanilla capes.
    /// </summary>
    private static readonly HashSet<string> BlockedPrefabs = new()
    {
        // Vanilla Leather
        "HelmetLeather",
        "ArmorLeatherChest",
        "ArmorLeatherLegs",
        // Vanilla Bronze
        "HelmetBronze",
        "ArmorBronzeChest",
        "ArmorBronzeLegs",
        // Vanilla Iron
        "ArmorIronChest",
        "ArmorIronLegs",
        "HelmetIron",
        // Vanilla Wolf
        "ArmorWolfChest",
        "ArmorWolfLegs",
        // Vanilla Drake
        "HelmetDrake",
        // Vanilla Padded
        "HelmetPadded",
        "ArmorPaddedGreaves",
        "ArmorPaddedCuirass",
        // Vanilla Mistlands
        "ArmorCarapaceChest",
        "ArmorCarapaceLegs",
        "HelmetCarapace",
        // Vanilla Ashlands
        "ArmorFlametalChest",
        "ArmorFlametalLegs",
        "HelmetFlametal",
        // CAPES — vanilla
        "CapeDeerHide",
        "CapeTrollHide",
        "CapeLox",
        "CapeWolf",
        "CapeLinen",
        "CapeFeather",
        "CapeAsh"
    };

    /// <summary>
    /// A null recipe, or one with no item, is never blocked. Matching uses the exact GameObject
    /// name.
    /// </summary>
    internal static bool IsBlocked(Recipe recipe) =>
        recipe?.m_item != null &&
        BlockedPrefabs.Contains(recipe.m_item.gameObject.name);

    /// <summary>
    /// The same exact match for a prefab name that the caller has already read from a recipe's item.
    /// </summary>
    internal static bool IsBlocked(string prefabName) => BlockedPrefabs.Contains(prefabName);

    [HarmonyPatch(typeof(Player), nameof(Player.GetAvailableRecipes))]
    private static class Player_GetAvailableRecipes_BlockArmors
    {
        private static void Postfix(ref List<Recipe> available)
        {
            // The setting is read on every call, so the next recipe list follows any change to it.
            if (!Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value || available == null) return;
            available.RemoveAll(IsBlocked);
        }
    }

    [HarmonyPatch(typeof(InventoryGui), nameof(InventoryGui.DoCrafting))]
    private static class InventoryGui_DoCrafting_BlockArmors
    {
        /// <summary>
        /// This is a second barrier. Even if a blocked recipe reaches m_craftRecipe, returning
        /// false skips DoCrafting.
        /// </summary>
        private static bool Prefix(InventoryGui __instance) =>
            !Vikings_WarriorPlugin.CE_BlockConfiguredArmors.Value ||
            !IsBlocked(__instance.m_craftRecipe);
    }
}
}
