/*
 * One DPS meter slot. Init and Release hide it, Ready sets its face and shows it, and UpdateDPS
 * rewrites its face, rate, total and share.
 */
using UnityEngine;

/// <summary>
/// DPS 미터 슬롯 하나.
/// </summary>
public class EzIngameDPSSlotItem : MonoBehaviour
{
    public UISprite m_Sprite_Face;
    public UILabel m_Label_DPS;
    public UILabel m_Label_TotalDamage;
    public UILabel m_Label_Percent;

    public void Init()
    {
        Release();
    }

    public void Ready(string _resourceName)
    {
        m_Sprite_Face.spriteName = _resourceName;
        gameObject.SetActive(true);
    }

    // _name : 리소스 이름, _percent : 최고 데미지 대비 비율 0 ~ 1
    public void UpdateDPS(string _name, int _dps, int _total, float _percent)
    {
        m_Sprite_Face.spriteName = _name;
        m_Label_DPS.text = _dps.ToString();
        m_Label_TotalDamage.text = _total.ToString();
        // The cast truncates, so a share of 0.1667 shows 16%, not 17%.
        m_Label_Percent.text = (int)(_percent * 100) + "%";
    }

    public void Release()
    {
        gameObject.SetActive(false);
    }
}
