// Stand-ins for the host game's own classes that the mod reads and patches. The game is not
// rebuilt: plain classes with only the members that the mod and the example host use.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ItemDrop : MonoBehaviour
{
}

public class Piece : MonoBehaviour
{
    public class Requirement
    {
        public ItemDrop? m_resItem;
        public int m_amount;
        public int m_amountPerLevel;
        public bool m_upgraderResource;
    }
}

public class Recipe
{
    public ItemDrop? m_item;
    public Piece.Requirement[] m_resources = Array.Empty<Piece.Requirement>();
    public bool m_enabled = true;
    /// <summary>
    /// The name of the crafting station the recipe needs, and its minimum level.
    /// </summary>
    public string m_craftingStation = "";
    public int m_minStationLevel = 1;
}

// Harmony patches the methods marked NoInlining; the mark keeps every caller on the patched code.
public class ObjectDB : MonoBehaviour
{
    public static ObjectDB? instance;
    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake() => instance = this;

    public GameObject? GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class Player : MonoBehaviour
{
    /// <summary>
    /// The items the player holds.
    /// </summary>
    public List<ItemDrop> m_inventory = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GetAvailableRecipes(ref List<Recipe> available)
    {
        available.Clear();
        available.AddRange(ObjectDB.instance!.m_recipes.FindAll(recipe => recipe.m_enabled && recipe.m_item != null));
    }
}

public class InventoryGui : MonoBehaviour
{
    public Recipe? m_craftRecipe;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoCrafting(Player player) => player.m_inventory.Add(m_craftRecipe!.m_item!);
}

public class ZNet : MonoBehaviour
{
    public static ZNet? instance;
    public bool m_isServer;

    private void Awake() => instance = this;

    public bool IsServer() => m_isServer;
}
