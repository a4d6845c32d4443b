// The start: runs each job as a player would and prints what the screens show. The game server
// stand-in must be listening at the address of src/Tables/Router.json (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Each job builds its own objects through Scene; only Weapons leaves global state behind, the
    /// equip list it writes into AccountDataStore.
    /// </summary>
    public static void Main()
    {
        Ranking();
        ClanBoard();
        DPSMeter();
        Weapons();
        ResourceLoading();
    }

    /// <summary>
    /// Opens the ranking page once per sub page and prints the player's header and every shown row.
    /// The sub page picks which ranking is requested.
    /// </summary>
    static void Ranking()
    {
        UILobbyMainHandler lobby = Scene.Lobby();
        lobby.Init();
        var ranking = (UIRankingHandler)lobby.m_Pages[(int)UIStateType.RANKING];
        foreach (UISubPage page in new[] { UISubPage.ArenaRanking, UISubPage.ColosseumRanking })
        {
            lobby.SubPage = page;
            // The header text before the request. The wait below ends when this text changes,
            // which marks the answer's arrival; the two rankings always differ because the reward
            // icon switches from Icon_ap to Icon_cp.
            string before = Describe(ranking, ranking.m_Label_MyRank);
            ranking.OpenPage(UIStateType.RANKING);
            Scene.RunUntil(() => Describe(ranking, ranking.m_Label_MyRank) != before);
            Console.WriteLine($"== {page} ==");
            Console.WriteLine("me   " + Describe(ranking, ranking.m_Label_MyRank));
            // Rows left over from a longer earlier list stay as children but are hidden, so
            // inactive ones are skipped.
            for (int i = 0; i < ranking.m_Tr_Content.childCount; i++)
            {
                Transform row = ranking.m_Tr_Content.GetChild(i);
                if (!row.gameObject.activeSelf)
                    continue;
                var item = row.GetComponent<EzUIPlayerRankItem>();
                Console.WriteLine($"row {i} at y {row.localPosition.y}: " + Describe(item, item.m_Label_Rank));
            }
        }
    }

    // The header and a row hold the same widgets under the same names.
    static string Describe(dynamic v, UILabel rank)
    {
        // Ranks 1 to 3 have their own labels, shown instead of the number. Any other rank prints
        // as # and the rank label's text, such as #150.
        string place = v.m_Label_Rank_01.gameObject.activeSelf ? "1st" : v.m_Label_Rank_02.gameObject.activeSelf ? "2nd"
            : v.m_Label_Rank_03.gameObject.activeSelf ? "3rd" : "#" + rank.text;
        // One array of grade sprites per soul slot, in slot order. A soul's passive count is how
        // many of its sprites are shown, which is passive0 plus one, so passive0 2 prints passive
        // 3.
        UISprite[][] passives = { v.m_Sprites_PassiveGrade01, v.m_Sprites_PassiveGrade02, v.m_Sprites_PassiveGrade03, v.m_Sprites_PassiveGrade04, v.m_Sprites_PassiveGrade05 };
        var team = new List<string>();
        for (int i = 0; i < v.m_Objs_SoulBox.Length; i++)
        {
            // A hidden box is an empty team slot, such as a level 0 character, and is left out.
            if (v.m_Objs_SoulBox[i].activeSelf)
                team.Add($"{v.m_Sprites_Soul[i].spriteName} {v.m_Labels_SoulLv[i].text} passive {passives[i].Count(s => s.gameObject.activeSelf)}");
        }
        return $"{place} {v.m_Label_UserName.text} [{v.m_Label_UserTier.text}] win {v.m_Label_Win_Score.text} lose {v.m_Label_Lose_Score.text}"
            + $" | team: {string.Join(", ", team)} | reward: {v.m_Label_RewardCnt_Gem.text} gems, {v.m_Label_RewardCnt_AP.text} {v.m_Sprite_Reward02Icon.spriteName}";
    }

    /// <summary>
    /// Opens the clan popup, waits for the board, prints each shown post with its stacking
    /// position, then presses Write and Close.
    /// </summary>
    static void ClanBoard()
    {
        EzClanMainPopupHandler popup = Scene.ClanPopup();
        EzUIClanBoardPopupLinker board = popup.m_BoardPopup;
        popup.Init();
        // Init only starts the request, and the board becomes active only after a successful
        // answer, so this wait makes the posts below current.
        Scene.RunUntil(() => board.gameObject.activeSelf);
        Console.WriteLine("== Clan board ==");
        for (int i = 0; i < board.m_Tr_Content.childCount; i++)
        {
            Transform post = board.m_Tr_Content.GetChild(i);
            var item = post.GetComponent<EzUIClanBoardMsgListItem>();
            if (post.gameObject.activeSelf)
                Console.WriteLine($"post at y {post.localPosition.y}: {item.m_Label_WriterName.text}: {item.m_Label_Content.text.Replace("\n", " / ")}");
        }
        Console.WriteLine($"scroll view at {board.m_ScrollView.transform.localPosition}, clip offset {board.m_ScrollView.panel.clipOffset}");
        // Write activates the popup's write object and Close hides the board itself.
        board.OnClickBtn_Write();
        Console.WriteLine("Write pressed: write popup shown " + popup.m_Obj_BoardWritePopup.activeSelf);
        board.OnClickBtn_Close();
        Console.WriteLine("Close pressed: board shown " + board.gameObject.activeSelf);
    }

    /// <summary>
    /// Worked: at start one second is counted, so A shows 300/s, B shows 100/s and B's share 100 /
    /// 300 truncates to 33%. After a second, with A at 600, A shows 600 / 2 = 300/s, B shows 100 /
    /// 2 = 50/s and B's share is 16%.
    /// </summary>
    static void DPSMeter()
    {
        Console.WriteLine("== DPS meter ==");
        var dps = Scene.Fill(Scene.New<UIIngameDPSHandler>(null, "DPS"));
        dps.Init();
        var fighters = new[] { "A", "B", "C" }.Select(n => Scene.New<SoulController>(null, n)).ToArray();
        int[] damage = { 300, 100, 0 };
        for (int i = 0; i < fighters.Length; i++)
        {
            // ResourceName is what the slot shows as its face sprite.
            fighters[i].ResourceName = fighters[i].name;
            fighters[i].TotalDamage = damage[i];
            dps.Push(fighters[i]);
        }
        dps.DoStart();
        PrintSlots(dps, "started");
        fighters[0].TotalDamage = 600;
        Scene.Run(1);
        PrintSlots(dps, "after 1 s, A at 600");
        // Paused seconds are not counted, so the rates after resuming divide only by the seconds
        // run outside the pause.
        dps.DoPause(true);
        Scene.Run(3);
        PrintSlots(dps, "paused for 3 s");
        fighters[1].TotalDamage = 400;
        dps.DoPause(false);
        Scene.Run(1.5f);
        PrintSlots(dps, "resumed 1.5 s, B at 400, the pause not counted");
        // Clear releases every slot, so the next print falls back to "no slot shown".
        dps.Clear();
        PrintSlots(dps, "cleared");
    }

    static void PrintSlots(UIIngameDPSHandler dps, string when)
    {
        var shown = dps.m_Slots.Where(s => s.gameObject.activeSelf).Select(s => $"{s.m_Sprite_Face.spriteName} {s.m_Label_DPS.text}/s total {s.m_Label_TotalDamage.text} ({s.m_Label_Percent.text})");
        Console.WriteLine($"{when}: {string.Join(" | ", shown.DefaultIfEmpty("no slot shown"))}");
    }

    /// <summary>
    /// Loads two characters with no owned weapon (id 0), then a Knight whose weapon is item 77, and
    /// prints what hangs under the prop bones.
    /// </summary>
    static void Weapons()
    {
        Console.WriteLine("== Weapons ==");
        SoulLoadHandler knight = Scene.Character("Knight");
        knight.Init(knight.GetComponent<SoulController>(), knight.transform, CharJob.Knight);
        knight.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Knight, 0L);
        PrintWeapons(knight);

        SoulLoadHandler assassin = Scene.Character("Assassin");
        assassin.Init(assassin.GetComponent<SoulController>(), assassin.transform, CharJob.Assassin);
        assassin.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Assassin, 0L);
        PrintWeapons(assassin);

        // Must come before the EquipedWeapon call with 77 below, which names the item placed here.
        // It replaces the whole Soul list for the rest of the run.
        AccountDataStore.instance.Dic_EquipItems[ObjectAttributeType.Soul] = new List<BosItemData> { new BosItemData { id = 77, proto_id = 2001 } };
        SoulLoadHandler owned = Scene.Character("KnightWithItem77");
        owned.Init(owned.GetComponent<SoulController>(), owned.transform, CharJob.Knight);
        owned.EquipedWeapon(ObjectAttributeType.Soul, CharJob.Knight, 77L);
        PrintWeapons(owned);
    }

    static void PrintWeapons(SoulLoadHandler character)
    {
        foreach (string bone in new[] { "Bip001_Prop1", "Bip001_Prop2" })
        {
            // The bone is searched at any depth below the character.
            Transform pivot = STUtil.FindChildRecursively(character.transform, bone);
            for (int i = 0; i < pivot.childCount; i++)
                Console.WriteLine($"{character.name}/Bip001/{bone}: {pivot.GetChild(i).name} at {pivot.GetChild(i).localPosition}");
        }
        // Counts the renderers the load handed to the character's SoulController.
        Console.WriteLine($"{character.name}: renderers pushed to the controller: {character.GetComponent<SoulController>().Lt_MeshRenderer.Count}");
    }

    /// <summary>
    /// Shows that load callbacks run only as the scene advances, and that a bundle once loaded
    /// answers later requests at once.
    /// </summary>
    static void ResourceLoading()
    {
        Console.WriteLine("== Resources ==");
        var handler = Scene.New<ResourceHandler>(null, "ResourceHandler");
        var loaded = new List<string>();
        handler.LoadGameObject("ui/", "hud", true, go => loaded.Add("first hud: " + go.name));
        Console.WriteLine($"after LoadGameObject(ui/, hud): {loaded.Count} callback (the bundle loads on the next frame)");
        // Advancing the scene lets the first bundle finish and its callback run.
        Scene.Run(0.1f);
        handler.LoadGameObject("ui/", "hud", true, go => loaded.Add("second hud: " + go.name + " (from the kept bundle, at once)"));
        // The ?. keeps a null result printable instead of throwing.
        handler.LoadTexture("ui/", "icon", tex => loaded.Add("texture: " + tex?.name));
        handler.LoadTriggerEffectItem("fx/", "hit", fx => loaded.Add("effect: " + fx?.name + " with its TriggerEffectItem"));
        handler.LoadAudioSource("sound/", "die", audio => loaded.Add("audio: " + audio?.name));
        handler.LoadGameObject("ui/", "missing", true, go => loaded.Add("missing bundle: " + (go == null ? "null" : go.name)));
        Scene.Run(0.1f);
        loaded.ForEach(Console.WriteLine);
        // The program labels the default call a clone and the call with false the shared asset;
        // Instantiate names a clone with a "(Clone)" suffix.
        GameObject weapon = handler.GetObject<GameObject>("Prefabs/Item/Weapon/", "weapon_bow_00");
        Console.WriteLine($"GetObject clone: {weapon.name}, shared asset: {handler.GetObject<GameObject>("Prefabs/Item/Weapon/", "weapon_bow_00", false).name}");
    }
}
