/*
 * Registers a BepInEx plugin that applies this mod's edits once the game's services exist. Awake
 * starts the call coroutine, which waits for a ServiceLocator and a save-loader service, then
 * pauses briefly in real time. It then sets up SLMALoader and UManager, applies the Harmony
 * patches, registers UManager's callbacks with GOSLMA, and passes every loaded UnitBlueprint to
 * EditBlueprint.
 */
using BepInEx;
using System.Collections.Generic;
using HarmonyLib;
using Landfall.TABS.AI;
using UnityEngine;
using UnityEngine.Analytics;
using Landfall.TABS;
using VALKYRIEREDUX;
using System.Collections;
using UnityEngine.SceneManagement;
using DM;
namespace VALKYRIEREDUX
{
    [BepInPlugin("Valkyries", "Valkyries", "1.0.0")]
    class Loader : BaseUnityPlugin
    {
        void Awake()
        {
            // The coroutine is started by its method name string, so renaming call means this
            // string must change too.
            StartCoroutine("call");
        }
        IEnumerator call()
        {
            yield return new WaitUntil(() => FindObjectOfType<ServiceLocator>() != null);
            yield return new WaitUntil(() => ServiceLocator.GetService<ISaveLoaderService>() != null);
            // A real-time wait still elapses when game time is paused or scaled.
            yield return new WaitForSecondsRealtime(0.3f);
            SLMALoader.GetInstance();
            var db = ContentDatabase.Instance().LandfallContentDatabase;
            UManager.Init(db);
            Harmony harmony = new Harmony(UManager.modname);
            harmony.PatchAll();
            GOSLMA.EditWeapons.Add(UManager.EditWeapons);
            GOSLMA.EditClothes.Add(UManager.EditClothes);
            GOSLMA.EditCombatMoves.Add(UManager.EditCombatMoves);
            GOSLMA.CodeAfterSpawn.Add(UManager.CodeAfterSpawn);
            GOSLMA.EditProjectiles.Add(UManager.EditProjectiles);
            // FindObjectsOfTypeAll also returns loaded assets that are in no scene, so blueprints
            // held only by the database are edited as well.
            foreach (UnitBlueprint unit in Resources.FindObjectsOfTypeAll<UnitBlueprint>())
            {
                UManager.EditBlueprint(unit, db);
            }
            Debug.Log("Loaded " + UManager.modname + " Successfully");
            Debug.Log($"{UManager.modname}is made in SFT by Alex Sample");
            Debug.Log($"{UManager.modder}wished you a pleasant trip");

            yield break;
        }

    }
}
