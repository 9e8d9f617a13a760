/*
 * Holds the mod's edit callbacks, which Loader registers with GOSLMA, and the per-blueprint edit
 * that Loader runs once at load. EditBlueprint retunes the Valkyrie blueprint by comparing its
 * name with the entry in SLMALoader.SDic. The projectile, combat-move, spawn and weapon callbacks
 * change only units whose entity name equals a fixed string. They scale projectiles, reshape a
 * dodge curve, enlarge heads, or recolour weapons and multiply ranged shots.
 */
using HarmonyLib;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.SceneManagement;
using DM;

namespace VALKYRIEREDUX
{
    public static class UManager
    {
        public static string modname = "scdsds";
        public static string modder = "sdsdssc";
        static string com;
        public static void SetRiders(UnitBlueprint me, UnitBlueprint[] riders)
        {
            SLMA.s.SetField(me, "Riders", riders);
        }
        public static void EditBlueprint(UnitBlueprint unit,LandfallContentDatabase db)
        {
            // The match is by Name rather than by reference, so any blueprint that shares the
            // Valkyrie's name is edited too.
            if (unit.Name == SLMALoader.SDic["blueprints"]["UNIT_VIKING_VALKYRIE"].Name)
            {
                unit.holdinigWithTwoHands = false;
                SLMATool.UnitCost(unit, 500);
                // Both hands take the same M16 entry from SDic, after two-handed holding is
                // switched off above.
                unit.RightWeapon = SLMALoader.SDic["weapons"]["M16"];
                unit.LeftWeapon = SLMALoader.SDic["weapons"]["M16"];
            }

        }
        public static void EditClothes(GameObject cloth, CharacterItem item,PropItemData data,Unit unit, int index, LandfallContentDatabase db)
        {
            Debug.Log("hifjow");
        }
        public static void EditProjectiles(GameObject proj, ProjectileHit projhit, Unit unit,LandfallContentDatabase db)
        {
            if (unit.unitBlueprint.Entity.Name == "unit name")
            {
                // The scale is multiplied rather than set, so a projectile 1 unit wide becomes 3.
                proj.transform.localScale *= 3f;
            }
        }
        public static void EditCombatMoves(GameObject move, int index, Unit unit, LandfallContentDatabase db)
        {
            if (unit.unitBlueprint.Entity.Name == "" && move.GetComponentInChildren<DodgeMove>())
            {
                // This replaces the force curve of the first dodge move. The keys sit at times 0,
                // 1, 2, 6 and 8 with values 1, -2, 5, -16 and 0, and the force between keys is
                // interpolated.
                move.GetComponentInChildren<DodgeMove>().moves[0].forceCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, -2), new Keyframe(2, 5), new Keyframe(6, -16), new Keyframe(8, 0));
            }
        }
        public static void CodeAfterSpawn(Unit unit, LandfallContentDatabase db)
        {
            if (unit.unitBlueprint.Entity.Name == "")
            {
                // The head scale doubles relative to its spawned size; for example, 1 becomes 2.
                unit.data.head.localScale *= 2;
            }
        }

        public static void Init(LandfallContentDatabase db)
        {

            
        }
        public static void EditWeapons(GameObject weapon, Team team, Unit unit, MeleeWeapon melee, RangeWeapon range, LandfallContentDatabase db)
        {
            Debug.Log(weapon);
            if (unit.unitBlueprint.Entity.Name == "unit name")
            {
                foreach(MeshRenderer r in weapon.GetComponentsInChildren<MeshRenderer>())
                {
                    // Each renderer gets a one-element array holding the SDic material, which
                    // replaces all of its existing material slots.
                    r.materials = new Material[] { SLMALoader.SDic["materials"]["Glow_Neon_Red_212484"]};
                }
                // For a matched unit, range must be non-null; it then fires three objects per shot
                // with a spread of 12.
                range.numberOfObjects = 3;
                range.spread = 12;
            }    
        }
    }
}
