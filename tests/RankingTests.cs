/*
 * Runs the lobby's ranking page against TestServer. Each test builds a new lobby and serves one
 * ranking under both the arena and colosseum keys. It then opens a sub page with Open. Open blanks
 * the user name label and waits until an answer writes it again. Failed requests never write it,
 * so they are awaited with TestServer.Wait instead. The expected numbers pin the reward bands for
 * the header and the rows, row spacing and reuse, and which passive sprites and soul boxes show.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RankingTests
{
    readonly UILobbyMainHandler m_Lobby = Scene.Lobby();

    public RankingTests() => m_Lobby.Init();

    UIRankingHandler Page => (UIRankingHandler)m_Lobby.m_Pages[(int)UIStateType.RANKING];

    /// <summary>
    /// Grade 3 shows as Gold. The second character, level 0 with skinId "0", is the empty slot
    /// whose box stays hidden; passive0 is the first soul's passive grade.
    /// </summary>
    static object Player(int rank, string name, int percent = 0, int passive0 = 0, int level = 30) => new
    {
        rank, grade = 3, name, win = 42, lose = 17, myPercent = percent,
        characters = new[] { new { level, skinId = "1001", passive0 }, new { level = 0, skinId = "0", passive0 = 0 }, new { level = 12, skinId = "1002", passive0 = 0 } },
    };

    /// <summary>
    /// Both keys get the same players, so only the rewards and their icon differ between sub pages.
    /// </summary>
    static void Serve(Dictionary<string, object> ranks) => TestServer.Data(new { arena = ranks, colosseum = ranks });

    void Open(UISubPage _sub)
    {
        m_Lobby.SubPage = _sub;
        // Blanked so that the wait below cannot pass on the previous answer's text.
        Page.m_Label_UserName.text = null;
        Page.OpenPage(UIStateType.RANKING);
        Scene.RunUntil(() => Page.m_Label_UserName.text != null);
    }

    List<EzUIPlayerRankItem> Rows()
    {
        return Enumerable.Range(0, Page.m_Tr_Content.childCount).Select(i => Page.m_Tr_Content.GetChild(i).GetComponent<EzUIPlayerRankItem>()).ToList();
    }

    [Fact]
    public void ArenaRankingFillsHeaderAndRowsFromServer()
    {
        // The myRank entry fills the header and every other entry becomes a row.
        Serve(new Dictionary<string, object> { ["u1"] = Player(1, "Aria"), ["myRank"] = Player(150, "Me", 25), ["u7"] = Player(7, "Borin"), ["u60"] = Player(60, "Cyra") });
        Open(UISubPage.ArenaRanking);

        UIRankingHandler page = Page;
        Assert.Equal(("Me", "Gold", "42", "17"), (page.m_Label_UserName.text, page.m_Label_UserTier.text, page.m_Label_Win_Score.text, page.m_Label_Lose_Score.text));
        Assert.Equal("150", page.m_Label_MyRank.text);
        Assert.Equal(("Lv.30", "soul_knight_01", "Bg_Soul_FIRE"), (page.m_Labels_SoulLv[0].text, page.m_Sprites_Soul[0].spriteName, page.m_Sprites_Attribute[0].spriteName));
        Assert.Equal(("150", "500", "Icon_ap"), (page.m_Label_RewardCnt_Gem.text, page.m_Label_RewardCnt_AP.text, page.m_Sprite_Reward02Icon.spriteName));

        List<EzUIPlayerRankItem> rows = Rows();
        Assert.Equal(new[] { "Aria", "Borin", "Cyra" }, rows.Select(r => r.m_Label_UserName.text));
        // Rank 1 earns 1,000 gems and 3,000 AP, rank 7 earns 700 and 2,000, and rank 60 earns 300
        // and 1,000, written with thousands separators.
        Assert.Equal(new[] { "1,000", "700", "300" }, rows.Select(r => r.m_Label_RewardCnt_Gem.text));
        Assert.Equal(new[] { "3,000", "2,000", "1,000" }, rows.Select(r => r.m_Label_RewardCnt_AP.text));
        // Rows sit 120 apart, starting at 0.
        Assert.Equal(new float[] { 0, -120, -240 }, rows.Select(r => r.transform.localPosition.y));
        Assert.True(rows[0].m_Label_Rank_01.gameObject.activeSelf);
        Assert.Equal("7", rows[1].m_Label_Rank.text);
    }

    /// <summary>
    /// Up to rank 100 the rank picks the header reward: rank 1 gets 1,000 gems, 10 gets 700, 11
    /// gets 500 and 100 gets 300. Above 100, and at rank 0, the percent picks it instead: 10 gives
    /// 200, 30 gives 150, 50 gives 100 and 51 gives 50, so 50 and 51 fall in different bands.
    /// Colosseum uses the same bands with its own gems and CP.
    /// </summary>
    [Theory]
    [InlineData(1, 90, "1,000", "3,000", "1,200", "2,500")]
    [InlineData(10, 90, "700", "2,000", "800", "1,800")]
    [InlineData(11, 90, "500", "1,500", "600", "1,200")]
    [InlineData(100, 90, "300", "1,000", "400", "900")]
    [InlineData(101, 10, "200", "800", "250", "600")]
    [InlineData(0, 30, "150", "500", "180", "400")]
    [InlineData(150, 50, "100", "300", "120", "250")]
    [InlineData(150, 51, "50", "100", "60", "120")]
    public void HeaderRewardGoesByRankThenByPercent(int rank, int percent, string arenaGem, string ap, string colosseumGem, string cp)
    {
        Serve(new Dictionary<string, object> { ["myRank"] = Player(rank, "Me", percent) });

        Open(UISubPage.ArenaRanking);
        Assert.Equal((arenaGem, ap, "Icon_ap"), (Page.m_Label_RewardCnt_Gem.text, Page.m_Label_RewardCnt_AP.text, Page.m_Sprite_Reward02Icon.spriteName));
        Open(UISubPage.ColosseumRanking);
        Assert.Equal((colosseumGem, cp, "Icon_cp"), (Page.m_Label_RewardCnt_Gem.text, Page.m_Label_RewardCnt_AP.text, Page.m_Sprite_Reward02Icon.spriteName));
    }

    [Fact]
    public void RowRewardGoesByRankUpTo100AndIsLeftAloneAfter()
    {
        // Rows follow the header's bands for ranks 1, 10 and 11, and rank 51 earns 300 like rank
        // 100. Rank 101 gets nothing written, so its labels stay null on these new rows.
        var ranks = new Dictionary<string, object> { ["myRank"] = Player(5, "Me") };
        foreach (int rank in new[] { 1, 10, 11, 51, 101 })
            ranks["u" + rank] = Player(rank, "P" + rank);
        Serve(ranks);

        Open(UISubPage.ArenaRanking);
        Assert.Equal(new[] { "1,000", "700", "500", "300", null }, Rows().Select(r => r.m_Label_RewardCnt_Gem.text));
        Assert.Equal(new[] { "3,000", "2,000", "1,500", "1,000", null }, Rows().Select(r => r.m_Label_RewardCnt_AP.text));
        Open(UISubPage.ColosseumRanking);
        Assert.Equal(new[] { "1,200", "800", "600", "400", null }, Rows().Select(r => r.m_Label_RewardCnt_Gem.text));
        // Every row shows the CP icon, even the rank 101 row whose amounts are left alone.
        Assert.All(Rows(), r => Assert.Equal("Icon_cp", r.m_Sprite_Reward02Icon.spriteName));
    }

    [Fact]
    public void RowsAreReusedOnTheNextLoadAndLeftoverRowsHidden()
    {
        var two = new Dictionary<string, object> { ["myRank"] = Player(150, "Me"), ["a"] = Player(1, "Aria"), ["b"] = Player(2, "Borin") };
        Serve(two);
        Open(UISubPage.ArenaRanking);
        List<EzUIPlayerRankItem> first = Rows();

        Serve(new Dictionary<string, object> { ["myRank"] = Player(150, "Me"), ["c"] = Player(3, "Cyra") });
        Open(UISubPage.ArenaRanking);

        // The same row objects come back. The first row now shows Cyra, and the second is hidden
        // but not removed.
        Assert.Equal(first, Rows());
        Assert.Equal("Cyra", first[0].m_Label_UserName.text);
        Assert.Equal(new[] { true, false }, first.Select(r => r.gameObject.activeSelf));
        // Cyra's rank 3 shows Rank_03 and hides the two labels that Aria's rank 1 had used.
        Assert.Equal(new[] { false, false, true }, new[] { first[0].m_Label_Rank_01, first[0].m_Label_Rank_02, first[0].m_Label_Rank_03 }.Select(l => l.gameObject.activeSelf));

        Serve(two);
        Open(UISubPage.ArenaRanking);
        // Serving two players again reactivates the hidden row.
        Assert.Equal(new[] { true, true }, first.Select(r => r.gameObject.activeSelf));
    }

    [Fact]
    public void PassivesShowPassive0PlusOneAndEmptySlotsHideTheirBox()
    {
        // The first load, with passive0 4, shows five sprites, so the second load must hide two of
        // them; passive0 2 shows 3.
        Serve(new Dictionary<string, object> { ["myRank"] = Player(150, "Me", passive0: 4), ["a"] = Player(1, "Aria", passive0: 4) });
        Open(UISubPage.ArenaRanking);
        Serve(new Dictionary<string, object> { ["myRank"] = Player(150, "Me", passive0: 2), ["a"] = Player(1, "Aria", passive0: 2) });
        Open(UISubPage.ArenaRanking);

        EzUIPlayerRankItem row = Rows()[0];
        bool[] threeShown = { true, true, true, false, false };
        Assert.Equal(threeShown, Page.m_Sprites_PassiveGrade01.Select(s => s.gameObject.activeSelf));
        Assert.Equal(threeShown, row.m_Sprites_PassiveGrade01.Select(s => s.gameObject.activeSelf));
        // Box 1 holds the empty character. The header has five boxes but Player sends three
        // characters, so boxes 3 and 4 stay hidden too.
        Assert.Equal(new[] { true, false, true, false, false }, Page.m_Objs_SoulBox.Select(b => b.activeSelf));
        Assert.Equal(new[] { true, false, true }, row.m_Objs_SoulBox.Take(3).Select(b => b.activeSelf));
    }

    [Fact]
    public void FailedRequestLeavesTheScreenAsItWas()
    {
        Serve(new Dictionary<string, object> { ["myRank"] = Player(150, "Me", 25), ["a"] = Player(1, "Aria") });
        Open(UISubPage.ArenaRanking);

        // The next request fails and writes nothing. The header keeps the arena values, Icon_ap
        // included, even though the sub page is now colosseum.
        TestServer.Fail();
        m_Lobby.SubPage = UISubPage.ColosseumRanking;
        Page.OpenPage(UIStateType.RANKING);
        TestServer.Wait();

        Assert.Equal(("Me", "150", "Icon_ap"), (Page.m_Label_UserName.text, Page.m_Label_RewardCnt_Gem.text, Page.m_Sprite_Reward02Icon.spriteName));
        Assert.Equal(new[] { "Aria" }, Rows().Select(r => r.m_Label_UserName.text));
    }
}
