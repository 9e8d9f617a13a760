// Stand-in for SLMA, the TABS modding library, which can't be had here: what the plugin calls of it, not its spawning.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using UnityEngine;

namespace DM
{
    public class SLMALoader
    {
        public static Dictionary<string, Dictionary<string, dynamic>> SDic;

        public static SLMALoader GetInstance()
        {
            SDic = new()
            {
                ["blueprints"] = Index<UnitBlueprint>(blueprint => blueprint.Name),
                ["weapons"] = Index<GameObject>(weapon => weapon.name),
                ["materials"] = Index<Material>(material => material.name),
            };
            return new();
        }

        static Dictionary<string, dynamic> Index<T>(Func<T, string> key) => Resources.FindObjectsOfTypeAll<T>().ToDictionary(key, item => (dynamic)item);
    }

    public static class GOSLMA
    {
        public static List<Delegate> EditWeapons = new(), EditClothes = new(), EditCombatMoves = new(), CodeAfterSpawn = new(), EditProjectiles = new();
    }

    public static class SLMATool
    {
        public static void UnitCost(UnitBlueprint unit, int cost) => unit.cost = cost;
    }

    public class SLMA
    {
        public static SLMA s = new();
        public void SetField(object target, string field, object value) => target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
