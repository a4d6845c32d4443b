using UnityEngine;

/// <summary>
/// 로비 페이지의 기반. 로비 메인 UI 가 SetCallback 으로 자신을 넘긴다.
/// </summary>
public abstract class UIBase : MonoBehaviour
{
    public abstract void Init();
    public abstract void SetCallback(MainUICallback _callback);
    public abstract void OpenPage();
    public abstract void OpenPage(UIStateType _type);
    public abstract void ClosePage();
}

/// <summary>
/// 페이지가 로비 메인 UI 에 묻는 것.
/// </summary>
public interface MainUICallback
{
    UISubPage SubPage { get; }
    void OpenSubPage(UIStateType _type, bool _bIsBack);
}
