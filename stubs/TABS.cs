// Stand-in for the game, TABS, which can't be had here: the types the plugin touches, and Game.Main, the host's start.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace Landfall.TABS
{
    public interface ISaveLoaderService { }
    class SaveLoaderService : ISaveLoaderService { }

    public class ServiceLocator : Object
    {
        public static readonly List<object> services = new();
        public static T GetService<T>() => services.OfType<T>().FirstOrDefault();
    }

    public class ContentDatabase
    {
        static readonly ContentDatabase instance = new();
        public static ContentDatabase Instance() => instance;
        public LandfallContentDatabase LandfallContentDatabase = new();
    }

    public class LandfallContentDatabase { }
    public class DatabaseEntity { public string Name; }

    public class UnitBlueprint : Object
    {
        public DatabaseEntity Entity = new();
        public string Name => Entity.Name;
        public bool holdinigWithTwoHands = true;
        public int cost;
        public GameObject RightWeapon, LeftWeapon;
        UnitBlueprint[] Riders;
    }

    public class Unit : MonoBehaviour
    {
        public UnitBlueprint unitBlueprint;
        public DataHandler data = new();
    }

    public class DataHandler { public Transform head = new(); }
    public class Team { }
    public class MeleeWeapon : MonoBehaviour { }
    public class RangeWeapon : MonoBehaviour { public int numberOfObjects = 1; public float spread; }
    public class CharacterItem : MonoBehaviour { }
    public class PropItemData { }
    public class ProjectileHit : MonoBehaviour { }
    public class CombatMove { public AnimationCurve forceCurve; }
    public class DodgeMove : MonoBehaviour { public CombatMove[] moves = { new() }; }

    public static class Game
    {
        public static void Main()
        {
            new GameObject("Valkyries").AddComponent<VALKYRIEREDUX.Loader>();
            MonoBehaviour.Frame();
            new UnitBlueprint { Entity = { Name = "UNIT_VIKING_VALKYRIE" } };
            new GameObject("M16");
            new Material { name = "Glow_Neon_Red_212484" };
            new ServiceLocator();
            ServiceLocator.services.Add(new SaveLoaderService());
            while (MonoBehaviour.Frame()) Thread.Sleep(16);
        }
    }
}

namespace Landfall.TABS.AI { }
