/*
 * Clan popup that hands itself to its board, then shows the board or the write popup object as
 * asked; other popup types do nothing.
 */
using UnityEngine;

/// <summary>
/// 클랜 메인 팝업. Init opens the board.
/// </summary>
public class EzClanMainPopupHandler : MonoBehaviour
{
    public EzUIClanBoardPopupLinker m_BoardPopup;
    public GameObject m_Obj_BoardWritePopup;

    public void Init()
    {
        // Comes before the board is shown, so the board already holds this popup when it opens.
        m_BoardPopup.Init(this);
        OpenSubPopup(CLAN_SUB_POPUP_TYPE.BOARD);
    }

    public void OpenSubPopup(CLAN_SUB_POPUP_TYPE _type)
    {
        switch (_type)
        {
            case CLAN_SUB_POPUP_TYPE.BOARD:
                m_BoardPopup.ShowPopup();
                break;
            case CLAN_SUB_POPUP_TYPE.BOARD_WRITE:
                m_Obj_BoardWritePopup.SetActive(true);
                break;
        }
    }
}
