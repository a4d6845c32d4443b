/*
 * One clan board post, filled from a board entry and placed by the board. Release hides it for
 * reuse, and its line count sets the spacing the board gives it.
 */
using UnityEngine;

/// <summary>
/// 클랜 게시판 글 하나.
/// </summary>
public class EzUIClanBoardMsgListItem : MonoBehaviour
{
    public UILabel m_Label_WriterName;
    public UILabel m_Label_Content;

    EzUIClanBoardPopupLinker m_Linker;

    public void Init(EzUIClanBoardPopupLinker _linker)
    {
        m_Linker = _linker;
    }

    public void SetPosition(Vector3 _pos)
    {
        transform.localPosition = _pos;
    }

    public void SetMessage(InstanceClanBoardList _data)
    {
        m_Label_WriterName.text = _data.writerName;
        m_Label_Content.text = _data.content;
        gameObject.SetActive(true);
    }

    // 내용의 줄 수.
    public int GetLineCount()
    {
        // Counts the \n separators plus one, so "two\nlines" gives 2 and text without a line break
        // gives 1.
        return m_Label_Content.text.Split('\n').Length;
    }

    public void Release()
    {
        gameObject.SetActive(false);
    }
}
