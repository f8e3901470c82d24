// Stand-in for the ItemManager library: only the members that the mod calls or patches. The art
// bundle is not in the repo, so each item's Prefab is a blank placeholder with an ItemDrop.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HarmonyLib;
using UnityEngine;

namespace ItemManager
{
    public enum CraftingTable
    {
        Workbench,
        Forge,
        BlackForge,
        MageTable
    }

    public class CraftingStationList
    {
        public readonly List<(CraftingTable Table, int Level)> Stations = new();
        public void Add(CraftingTable table, int level) => Stations.Add((table, level));
    }

    public class RequiredResourceList
    {
        public readonly List<(string ItemName, int Amount)> Requirements = new();
        public void Add(string itemName, int amount) => Requirements.Add((itemName, amount));
        internal int AmountOf(string itemName) => Requirements.Where(requirement => requirement.ItemName == itemName).Sum(requirement => requirement.Amount);
    }

    public class Item
    {
        private static readonly List<Item> registeredItems = new();

        public readonly GameObject Prefab;
        public readonly CraftingStationList Crafting = new();
        public readonly RequiredResourceList RequiredItems = new();
        public readonly RequiredResourceList RequiredUpgradeItems = new();

        // The library brings its items to the game's database when the database wakes.
        static Item() => new Harmony("ItemManager").Patch(AccessTools.DeclaredMethod(typeof(ObjectDB), "Awake"), postfix: new HarmonyMethod(typeof(Item), nameof(Patch_ObjectDBAwake)));

        public Item(string assetBundleFileName, string prefabName)
        {
            Prefab = new GameObject(prefabName);
            Prefab.AddComponent<ItemDrop>();
            registeredItems.Add(this);
        }

        private static void Patch_ObjectDBAwake(ObjectDB __instance)
        {
            foreach (Item item in registeredItems)
            {
                __instance.m_items.Add(item.Prefab);
                item.registerRecipesInObjectDB(__instance);
            }
        }

        /// <summary>
        /// Adds one recipe per Crafting entry, for that station and level, then fills them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void registerRecipesInObjectDB(ObjectDB objectDB)
        {
            foreach ((CraftingTable table, int level) in Crafting.Stations)
                objectDB.m_recipes.Add(new Recipe { m_item = Prefab.GetComponent<ItemDrop>(), m_craftingStation = table.ToString(), m_minStationLevel = level });
            UpdateCraftConfig();
        }

        /// <summary>
        /// Sets the requirements of each of this item's recipes in ObjectDB.instance: one per
        /// item name that the game has, with the amount from RequiredItems and the amount per
        /// level from RequiredUpgradeItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCraftConfig()
        {
            ObjectDB objectDB = ObjectDB.instance!;
            ItemDrop? itemDrop = Prefab.GetComponent<ItemDrop>();
            string[] itemNames = RequiredItems.Requirements.Concat(RequiredUpgradeItems.Requirements).Select(requirement => requirement.ItemName).Distinct().ToArray();
            foreach (Recipe recipe in objectDB.m_recipes.Where(recipe => recipe.m_item == itemDrop))
                recipe.m_resources = itemNames
                    .Select(itemName => new Piece.Requirement { m_resItem = objectDB.GetItemPrefab(itemName)?.GetComponent<ItemDrop>(), m_amount = RequiredItems.AmountOf(itemName), m_amountPerLevel = RequiredUpgradeItems.AmountOf(itemName) })
                    .Where(requirement => requirement.m_resItem != null)
                    .ToArray();
        }
    }
}
