/*
 * Drives a clan popup against TestServer. Each test queues posts with Serve, opens the popup and
 * waits for the board to show. It then checks post positions and contents, item reuse, failure
 * handling and the two buttons. xUnit builds a new instance per test, so each test gets a fresh
 * popup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ClanBoardTests
{
    readonly EzClanMainPopupHandler m_Popup = Scene.ClanPopup();

    EzUIClanBoardPopupLinker Board => m_Popup.m_BoardPopup;

    static void Serve(params string[] contents)
    {
        // Posts get ids from 1 and writers W0, W1 and so on, in the order given.
        TestServer.Data(new { board = contents.Select((content, i) => new { id = i + 1, writerName = "W" + i, content }) });
    }

    List<EzUIClanBoardMsgListItem> Items()
    {
        return Enumerable.Range(0, Board.m_Tr_Content.childCount).Select(i => Board.m_Tr_Content.GetChild(i).GetComponent<EzUIClanBoardMsgListItem>()).ToList();
    }

    void Refresh()
    {
        // Hiding the board first makes the wait below end only when the new answer has shown it
        // again.
        Board.OnClickBtn_Close();
        Board.Refresh();
        Scene.RunUntil(() => Board.gameObject.activeSelf);
    }

    [Fact]
    public void BoardStacksPostsByTheirLineCount()
    {
        Serve("one", "two\nlines", "three");
        m_Popup.Init();
        Scene.RunUntil(() => Board.gameObject.activeSelf);

        // A post takes 45 plus 25 per line. "one" takes 70, so "two\nlines" starts at -70, and its
        // 95 puts "three" at -165.
        Assert.Equal(new float[] { 0, -70, -165 }, Items().Select(i => i.transform.localPosition.y));
        Assert.Equal(25, Board.m_ScrollView.transform.localPosition.y);
        Assert.Equal(-20, Board.m_ScrollView.panel.clipOffset.y);
        Assert.Equal(new[] { "W0: one", "W1: two\nlines", "W2: three" }, Items().Select(i => i.m_Label_WriterName.text + ": " + i.m_Label_Content.text));

        Serve("one", "two\nlines", "three", "four");
        Refresh();
        // Four shown items means the list grew past the three items of the first load.
        Assert.Equal(4, Items().Count(i => i.gameObject.activeSelf));
    }

    [Fact]
    public void FewerPostsReuseItemsAndLeaveTheRestReleased()
    {
        Serve("a", "b", "c");
        m_Popup.Init();
        Scene.RunUntil(() => Board.gameObject.activeSelf);
        List<EzUIClanBoardMsgListItem> first = Items();

        Serve("x\ny\nz", "w");
        Refresh();

        // The same item objects come back. A three-line post takes 45 + 3 × 25 = 120, which puts
        // the second post at -120, and the third item is hidden.
        Assert.Equal(first, Items());
        Assert.Equal(new[] { true, true, false }, first.Select(i => i.gameObject.activeSelf));
        Assert.Equal(new float[] { 0, -120 }, first.Take(2).Select(i => i.transform.localPosition.y));
        Assert.Equal(new[] { "x\ny\nz", "w" }, first.Take(2).Select(i => i.m_Label_Content.text));
    }

    [Fact]
    public void FailedAnswerLeavesPostsInPlaceAndBoardHidden()
    {
        Serve("a", "b");
        m_Popup.Init();
        Scene.RunUntil(() => Board.gameObject.activeSelf);
        Board.OnClickBtn_Close();

        // A failed answer never shows the board, so the test waits on the server instead of on the
        // board.
        TestServer.Fail();
        Board.Refresh();
        TestServer.Wait();

        Assert.False(Board.gameObject.activeSelf);
        Assert.Equal(new[] { "a", "b" }, Items().Where(i => i.gameObject.activeSelf).Select(i => i.m_Label_Content.text));
    }

    [Fact]
    public void WriteOpensTheWritePopupAndCloseHidesTheBoard()
    {
        Serve("a");
        m_Popup.Init();
        Scene.RunUntil(() => Board.gameObject.activeSelf);

        Assert.False(m_Popup.m_Obj_BoardWritePopup.activeSelf);
        Board.OnClickBtn_Write();
        Assert.True(m_Popup.m_Obj_BoardWritePopup.activeSelf);
        Board.OnClickBtn_Close();
        Assert.False(Board.gameObject.activeSelf);
    }
}
