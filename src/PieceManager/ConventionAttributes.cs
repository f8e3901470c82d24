/*
 * Small holder types that gather piece configuration through Set and Add calls into public fields.
 * The list-based Set methods append, so calling Set twice yields two entries.
 * BuildingPieceCategory.Set overwrites the single category instead. The string overloads store the
 * name beside the Custom enum value.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace PieceManager;

/// <summary>
/// Attribute that carries one string, fixed at construction.
/// </summary>
public class InternalName : Attribute
{
	public readonly string internalName;
	public InternalName(string internalName) => this.internalName = internalName;
}

[PublicAPI]
public class ExtensionList
{
	public readonly List<ExtensionConfig> ExtensionStations = new();

	/// <summary>
	/// The station distance defaults to 5 when the caller omits it.
	/// </summary>
	public void Set(CraftingTable table, int maxStationDistance = 5) => ExtensionStations.Add(new ExtensionConfig { Table = table, maxStationDistance = maxStationDistance });
	/// <summary>
	/// The custom table name is kept in custom, and Table is forced to Custom so readers know to
	/// look there.
	/// </summary>
	public void Set(string customTable, int maxStationDistance = 5) => ExtensionStations.Add(new ExtensionConfig { Table = CraftingTable.Custom, custom = customTable, maxStationDistance = maxStationDistance });
}

[PublicAPI]
public class CraftingStationList
{
	public readonly List<CraftingStationConfig> Stations = new();

	public void Set(CraftingTable table) => Stations.Add(new CraftingStationConfig { Table = table });
	public void Set(string customTable) => Stations.Add(new CraftingStationConfig { Table = CraftingTable.Custom, custom = customTable });
}

[PublicAPI]
public class RequiredResourcesList
{
	public readonly List<Requirement> Requirements = new();
	public void Add(string item, int amount, bool recover) => Requirements.Add(new Requirement { itemName = item, amount = amount, recover = recover });
}

[PublicAPI]
public class BuildingPieceCategory
{
	public BuildPieceCategory Category;
	public void Set(BuildPieceCategory category) => Category = category;
	public void Set(string customCategory)
	{
		// The enum overload leaves custom untouched, so an earlier custom name stays in the field
		// after Set(category).
		Category = BuildPieceCategory.Custom;
		custom = customCategory;
	}

	public string custom = "";
}

[PublicAPI]
public class PieceTool
{
	/// <summary>
	/// Because this is a HashSet, adding the same tool twice keeps one entry.
	/// </summary>
	public readonly HashSet<string> Tools = new();
	public void Add(string tool) => Tools.Add(tool);
}
