// Stand-in for the PieceManager library: the shader swap that the mod calls, and the types that
// src/PieceManager/ConventionAttributes.cs uses. No renderer runs here, so nothing is swapped.
using System.Collections.Generic;
using UnityEngine;

namespace PieceManager
{
    public enum CraftingTable
    {
        Custom
    }

    public enum BuildPieceCategory
    {
        Custom
    }

    public class ExtensionConfig
    {
        public CraftingTable Table;
        public string? custom;
        public int maxStationDistance;
    }

    public class CraftingStationConfig
    {
        public CraftingTable Table;
        public string? custom;
    }

    public class Requirement
    {
        public string itemName = "";
        public int amount;
        public bool recover;
    }

    public static class MaterialReplacer
    {
        public enum ShaderType
        {
            UseUnityShader
        }

        /// <summary>
        /// The prefabs recorded for the swap, with the shader each one takes.
        /// </summary>
        public static readonly Dictionary<GameObject, ShaderType> Registered = new();

        public static void RegisterGameObjectForShaderSwap(GameObject gameObject, ShaderType shaderType) => Registered[gameObject] = shaderType;
    }
}
