/*
 * Tests for how a character's load handler attaches weapon prefabs to prop bones and passes their
 * mesh renderers to a controller. Player builds a scene character and calls Init with its
 * SoulController, transform and job before any equip. Held lists the objects under a bone found at
 * any depth, and Prop1 requires exactly one. The weapon is chosen by an account item id (long), a
 * table id (int), a prefab name (string) or an enemy character id, and each test checks the name
 * of the attached object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests
{
    static SoulLoadHandler Player(CharJob job)
    {
        SoulLoadHandler character = Scene.Character(job.ToString());
        // Init has to run before EquipedWeapon, because it supplies the controller that receives
        // the renderers.
        character.Init(character.GetComponent<SoulController>(), character.transform, job);
        return character;
    }

    static List<GameObject> Held(SoulLoadHandler character, string bone)
    {
        Transform pivot = STUtil.FindChildRecursively(character.transform, bone);
        return Enumerable.Range(0, pivot.childCount).Select(i => pivot.GetChild(i).gameObject).ToList();
    }

    /// <summary>
    /// Single throws when the bone holds no object or more than one.
    /// </summary>
    static string Prop1(SoulLoadHandler character) => Held(character, "Bip001_Prop1").Single().name;

    [Fact]
    public void KnightHoldsTheDefaultSwordOnTheHandBone()
    {
        SoulLoadHandler knight = Player(CharJob.Knight);
        // An item id of 0 gives the job default. It sits at the identity local transform, and its
        // renderer is the only entry pushed to Lt_MeshRenderer.
        knight.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Knight, 0L);

        GameObject sword = Held(knight, "Bip001_Prop1").Single();
        Assert.Equal("weapon_sword_00", sword.name);
        Assert.Equal((Vector3.zero, Quaternion.identity, Vector3.one), (sword.transform.localPosition, sword.transform.localRotation, sword.transform.localScale));
        Assert.Equal(new[] { sword.GetComponent<MeshRenderer>() }, knight.GetComponent<SoulController>().Lt_MeshRenderer);
        Assert.Empty(Held(knight, "Bip001_Prop2"));
    }

    [Fact]
    public void AssassinHoldsADaggerInEachHand()
    {
        SoulLoadHandler assassin = Player(CharJob.Assassin);
        // A dagger job puts the same prefab on both hand bones and pushes two renderers.
        assassin.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Assassin, "weapon_dagger_01");

        Assert.Equal("weapon_dagger_01", Prop1(assassin));
        Assert.Equal("weapon_dagger_01", Held(assassin, "Bip001_Prop2").Single().name);
        Assert.Equal(2, assassin.GetComponent<SoulController>().Lt_MeshRenderer.Count);
    }

    [Theory]
    [InlineData(5L, "weapon_sword_01")]
    [InlineData(6L, "weapon_sword_00")]
    [InlineData(2003, "weapon_bow_01")]
    [InlineData(0, "weapon_sword_00")]
    public void AccountItemOrTableIdPicksThePrefab(object weaponId, string expected)
    {
        // Item 5 has proto 2001 and gives weapon_sword_01. Item 6 has no proto_id and falls back
        // to weapon_sword_00.
        AccountDataStore.instance.Dic_EquipItems[ObjectAttributeType.Soul] = new List<BosItemData> { new BosItemData { id = 5, proto_id = 2001 }, new BosItemData { id = 6 } };
        SoulLoadHandler knight = Player(CharJob.Knight);
        // Int InlineData values fail this test and take the table-id overload: 2003 gives
        // weapon_bow_01, and 0 gives the default.
        if (weaponId is long itemId)
            knight.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Knight, itemId);
        else
            knight.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Knight, (int)weaponId);

        Assert.Equal(expected, Prop1(knight));
    }

    [Fact]
    public void EmptyNameGivesTheDefault()
    {
        SoulLoadHandler wizard = Player(CharJob.Wizard);
        // An empty prefab name gives the wizard default.
        wizard.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Wizard, "");
        Assert.Equal("weapon_marble_00", Prop1(wizard));
    }

    [Theory]
    [InlineData(10, "weapon_wand_00")]
    [InlineData(11, "weapon_wand_00")]
    [InlineData(12, "weapon_dagger_01")]
    public void EnemyItemsPickThePrefab(int charId, string expected)
    {
        // Char 10 has no entry and gets the default wand. Char 11 gets the wand too. Char 12, with
        // proto 2002, gets weapon_dagger_01.
        AccountDataStore.instance.Dic_EnemyItems[11] = new[] { new BosItemData { id = 0, proto_id = 2001 } };
        AccountDataStore.instance.Dic_EnemyItems[12] = new[] { new BosItemData { id = 9, proto_id = 2002 } };
        SoulLoadHandler shaman = Player(CharJob.Shaman);
        shaman.EquipedWeapon(CharJob.Shaman, charId);
        Assert.Equal(expected, Prop1(shaman));
    }

    [Fact]
    public void ReplayActorReceivesTheRenderers()
    {
        SoulLoadHandler actor = Scene.Character("Actor");
        var replay = actor.gameObject.AddComponent<ReplayController>();
        // When Init is given a ReplayController, that controller receives the renderers and the
        // SoulController list stays empty.
        actor.Init(replay, actor.transform, CharJob.Priest);
        actor.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Priest, 0);

        Assert.Equal("weapon_book_00", Prop1(actor));
        Assert.Single(replay.Lt_MeshRenderer);
        Assert.Empty(actor.GetComponent<SoulController>().Lt_MeshRenderer);
    }

    [Fact]
    public void SimpleEquipSetsLayer20AndPushesNothing()
    {
        SoulLoadHandler preview = Scene.Character("Preview");
        // The two-argument Init passes no controller. SimpleEquipedWeapon then puts layer 20 on
        // both daggers and pushes no renderers.
        preview.Init(preview.transform, CharJob.Assassin);
        preview.SimpleEquipedWeapon(CharJob.Assassin, 0L);

        List<GameObject> daggers = Held(preview, "Bip001_Prop1").Concat(Held(preview, "Bip001_Prop2")).ToList();
        Assert.Equal(new[] { 20, 20 }, daggers.Select(d => d.layer));
        Assert.Empty(preview.GetComponent<SoulController>().Lt_MeshRenderer);
    }
}
