using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Reflection;
using DM;
using Landfall.TABS;
using UnityEngine;
using VALKYRIEREDUX;
using Xunit;

public class ValkyriesTests
{
    static ValkyriesTests() => Game.Main();

    // SLMA's part: calling each edit on what it spawns.
    static void Spawn(List<Delegate> edits, params object[] args) => edits.ForEach(edit => edit.DynamicInvoke(args));

    [Fact]
    public void LoadingArmsTheValkyrieOnly()
    {
        var valkyrie = (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_VIKING_VALKYRIE"];
        var m16 = (GameObject)SLMALoader.SDic["weapons"]["M16"];
        Assert.Equal((m16, m16, false, 500), (valkyrie.RightWeapon, valkyrie.LeftWeapon, valkyrie.holdinigWithTwoHands, valkyrie.cost));
        var other = new UnitBlueprint();
        UManager.EditBlueprint(other, null);
        Assert.True(other.holdinigWithTwoHands);
    }

    /// <summary>
    /// 'unit name' expects only the weapon, material and projectile edits (3 shots, spread 12,
    /// scale 3), the empty name expects only head scale 2 and a 5-key dodge curve, and 'other'
    /// expects neither.
    /// </summary>
    [Theory]
    [InlineData("unit name", true, false)]
    [InlineData("", false, true)]
    [InlineData("other", false, false)]
    public void SpawnEditsChangeOnlyUnitsOfTheirName(string name, bool armed, bool dodges)
    {
        var unit = new Unit { unitBlueprint = new() { Entity = { Name = name } } };
        var weapon = new GameObject();
        var renderer = weapon.AddComponent<MeshRenderer>();
        var range = weapon.AddComponent<RangeWeapon>();
        var move = new GameObject();
        var dodge = move.AddComponent<DodgeMove>();
        var projectile = new GameObject();
        var log = new StringWriter();
        Console.SetOut(log);
        // DynamicInvoke throws unless each array's length matches the delegate's parameter count,
        // and the unit sits in a different slot in each list.
        Spawn(GOSLMA.EditWeapons, weapon, null, unit, null, range, null);
        Spawn(GOSLMA.EditClothes, null, null, null, unit, 0, null);
        Spawn(GOSLMA.EditCombatMoves, move, 0, unit, null);
        // Index 1 on an object with no DodgeMove: the test only requires that this call does not
        // throw.
        Spawn(GOSLMA.EditCombatMoves, new GameObject(), 1, unit, null);
        Spawn(GOSLMA.CodeAfterSpawn, unit, null);
        Spawn(GOSLMA.EditProjectiles, projectile, null, unit, null);
        Assert.Equal(armed ? SLMALoader.SDic["materials"]["Glow_Neon_Red_212484"] : null, renderer.materials?[0]);
        Assert.Equal(armed ? (3, 12f) : (1, 0f), (range.numberOfObjects, range.spread));
        Assert.Equal(Vector3.One * (armed ? 3 : 1), projectile.transform.localScale);
        Assert.Equal(Vector3.One * (dodges ? 2 : 1), unit.data.head.localScale);
        Assert.Equal(dodges, dodge.moves[0].forceCurve?.keys.Length == 5);
        // Checked on all three rows, so this text must be logged whatever the unit's name.
        Assert.Contains("hifjow", log.ToString());
    }

    [Fact]
    public void SetRidersSetsTheBlueprintsRiders()
    {
        var blueprint = new UnitBlueprint();
        UnitBlueprint[] riders = { new() };
        UManager.SetRiders(blueprint, riders);
        // Riders is private, hence the reflection, and Assert.Same demands the very array that was
        // passed, not a copy.
        Assert.Same(riders, typeof(UnitBlueprint).GetField("Riders", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(blueprint));
    }

    [Fact]
    public void MyModItemsFindsItemsByName()
    {
        var items = MyModItems.GetInstance();
        items.AddItem(new Item { name = "Valkyrie", Kind = Item.kind.Unit });
        Assert.Same(items, MyModItems.GetInstance());
        Assert.Equal(Item.kind.Unit, items.GetItem("Valkyrie").Kind);
        // A name that was never added gives an item of kind Other, not null.
        Assert.Equal(Item.kind.Other, items.GetItem("Berserker").Kind);
    }
}
