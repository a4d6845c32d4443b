using UnityEngine;

/// <summary>
/// 로비 메인 UI. m_Pages holds each page at the number of its UIStateType; one page is open at a
/// time.
/// </summary>
public class UILobbyMainHandler : MonoBehaviour, MainUICallback
{
    public UIBase[] m_Pages;

    UIStateType m_eCurrentState = UIStateType.NONE;

    public UISubPage SubPage { get; set; }

    public void Init()
    {
        for (int i = 0; i < m_Pages.Length; ++i)
        {
            if (m_Pages[i] != null)
                m_Pages[i].SetCallback(this);
        }
    }

    /// <summary>
    /// Closes the open page, then inits and opens the page of _type. This lobby keeps no page
    /// history, so going back opens a page the same way.
    /// </summary>
    public void OpenSubPage(UIStateType _type, bool _bIsBack)
    {
        if (m_Pages[(int)m_eCurrentState] != null)
            m_Pages[(int)m_eCurrentState].ClosePage();

        m_eCurrentState = _type;
        m_Pages[(int)_type].Init();
        m_Pages[(int)_type].OpenPage();
    }
}
