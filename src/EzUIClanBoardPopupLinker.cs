/*
 * Fetches a page of clan board messages as JSON through UserDataManager, then stacks one list item
 * per message down a scroll view and shows the popup. Init must run first, because it creates the
 * item list that ShowPopup, Update_ and Clear use. Items are reused across refreshes: Clear
 * releases them all, and Update_ fills them again, adding new ones only when a page has more
 * messages than before.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EzUIClanBoardPopupLinker : MonoBehaviour
{

    public UIScrollView m_ScrollView;
    public Transform m_Tr_Content;
    public GameObject m_Obj_MessageList;

    private EzClanMainPopupHandler m_MainPopupHandler;
    private List<EzUIClanBoardMsgListItem> Lt_MessageList;

    const int MAX_COUNT = 30;
    const int DEFAULT_INTERVAL_HEIGHT_LOCAL = 45;
    const int INTERVAL_HEIGHT_PER_LINE = 25;
    const float SCROLLVIEW_HEIGHT = 380;

    float m_fLocalPositionY;
    int m_iPage;

    public void Init(EzClanMainPopupHandler _hdr)
    {
        m_fLocalPositionY = 0;
        m_iPage = 0;
        m_MainPopupHandler = _hdr;
        Lt_MessageList = new List<EzUIClanBoardMsgListItem>();
    }

    EzUIClanBoardMsgListItem AddItem()
    {
        GameObject go = STUtil.Instantiate(m_Obj_MessageList, Vector3.zero, Quaternion.identity, Vector3.one, m_Tr_Content);
        EzUIClanBoardMsgListItem linker = go.GetComponent<EzUIClanBoardMsgListItem>();
        linker.Init(this);
        return linker;
    }

    public void ShowPopup()
    {
        // A null or empty response leaves the current items and visibility unchanged.
        UserDataManager.Instance.doGetBoardList(m_iPage, ((string json) =>
        {
            if (string.IsNullOrEmpty(json) == false)
            {
                var _response = STUtil.ToObject<BosClanBoardData>(json);
                Clear();
                Update_(_response);
            }
        }));
    }
    void Update_(BosClanBoardData _data)
    {
        m_fLocalPositionY = 0;
        for (int i = 0; i < _data.boardList.Length; i++)
        {
            // Items are only ever appended here, never removed from the list.
            if (Lt_MessageList.Count <= i)
            {
                Lt_MessageList.Add(AddItem());
            }

            Lt_MessageList[i].SetPosition(new Vector3(0, m_fLocalPositionY, 0));
            Lt_MessageList[i].SetMessage(_data.boardList[i]);
            // Each item takes 45 plus 25 per text line, so a two-line message moves the next item
            // down by 95.
            m_fLocalPositionY -= DEFAULT_INTERVAL_HEIGHT_LOCAL + Lt_MessageList[i].GetLineCount() * INTERVAL_HEIGHT_PER_LINE;
        }
        m_ScrollView.CustomAwake();
        // For a total offset of -500, height is -120, giving a local y of 290 and a clip offset y
        // of -285.
        float _height = SCROLLVIEW_HEIGHT + m_fLocalPositionY;
        if (m_ScrollView.panel != null)
        {
            m_ScrollView.transform.localPosition = new Vector3(0, 170 - _height, 0);
            m_ScrollView.panel.clipOffset = new Vector2(0, -165 + _height);
        }
        gameObject.SetActive(true);
    }

    public void Refresh()
    {
        ShowPopup();
    }

    public void OnClickBtn_Close()
    {
        gameObject.SetActive(false);
    }

    // 글 작성 버튼
    public void OnClickBtn_Write()
    {
        m_MainPopupHandler.OpenSubPopup(CLAN_SUB_POPUP_TYPE.BOARD_WRITE);
    }

    /// <summary>
    /// Items stay in the list after release so Update_ can reuse them.
    /// </summary>
    void Clear()
    {
        for (int i = 0; i < Lt_MessageList.Count; i++)
        {
            Lt_MessageList[i].Release();
        }
    }
}
