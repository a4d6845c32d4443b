// The host's part: builds in code what the scene and the prefabs would hold, and runs frames.
using System;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Scene
{
    public static T New<T>(Transform parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// Gives every empty public field of a script a child object, five for an array, as a
    /// prefab would; the game's own scripts made so are filled too.
    /// </summary>
    public static T Fill<T>(T script) where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (field.GetValue(script) != null || (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)))
                continue;
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, Make(type, script.transform, field.Name));
                continue;
            }
            Array array = Array.CreateInstance(type, 5);
            for (int i = 0; i < array.Length; i++)
                array.SetValue(Make(type, script.transform, field.Name + i), i);
            field.SetValue(script, array);
        }
        return script;
    }

    static object Make(Type type, Transform parent, string name)
    {
        Transform tr = New<Transform>(parent, name);
        if (type == typeof(GameObject))
            return tr.gameObject;
        Component component = tr.gameObject.AddComponent(type);
        return type.Assembly == typeof(UIBase).Assembly ? Fill(component) : component;
    }

    /// <summary>The lobby main UI holding the ranking page at UIStateType.RANKING.</summary>
    public static UILobbyMainHandler Lobby()
    {
        var lobby = New<UILobbyMainHandler>(null, "LobbyMain");
        var ranking = New<UIRankingHandler>(lobby.transform, "Ranking");
        ranking.m_Grid = New<UIGrid>(ranking.transform, "Grid");
        ranking.m_Grid.cellHeight = 120;
        ranking.m_Tr_Content = ranking.m_Grid.transform;
        var row = Fill(New<EzUIPlayerRankItem>(null, "RankItem"));
        foreach (GameObject box in row.m_Objs_SoulBox)
            box.SetActive(false);
        ranking.m_Obj_RankItem = row.gameObject;
        lobby.m_Pages = new UIBase[] { null, Fill(ranking) };
        return lobby;
    }

    /// <summary>The clan main popup with its board, hidden until it shows, and the write popup.</summary>
    public static EzClanMainPopupHandler ClanPopup()
    {
        var popup = New<EzClanMainPopupHandler>(null, "ClanMainPopup");
        var board = popup.m_BoardPopup = New<EzUIClanBoardPopupLinker>(popup.transform, "Board");
        board.m_ScrollView = New<UIScrollView>(board.transform, "ScrollView");
        board.m_ScrollView.gameObject.AddComponent<UIPanel>();
        board.m_Tr_Content = New<Transform>(board.m_ScrollView.transform, "Content");
        board.m_Obj_MessageList = Fill(New<EzUIClanBoardMsgListItem>(null, "MessageItem")).gameObject;
        board.gameObject.SetActive(false);
        Fill(popup).m_Obj_BoardWritePopup.SetActive(false);
        return popup;
    }

    /// <summary>A character whose hand bones sit under Bip001, with its controller.</summary>
    public static SoulLoadHandler Character(string name)
    {
        var soul = New<SoulController>(null, name);
        Transform bip = New<Transform>(soul.transform, "Bip001");
        New<Transform>(bip, "Bip001_Prop1");
        New<Transform>(bip, "Bip001_Prop2");
        return soul.gameObject.AddComponent<SoulLoadHandler>();
    }

    /// <summary>Runs frames of 0.05 s, in real time, until done or five seconds pass.</summary>
    public static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            Time.Step(0.05f);
            Thread.Sleep(10);
        }
    }

    /// <summary>Runs frames of 0.1 s of game time.</summary>
    public static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 10); i++)
            Time.Step(0.1f);
    }
}
