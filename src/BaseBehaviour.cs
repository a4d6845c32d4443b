using UnityEngine;

/// <summary>
/// 전투 오브젝트의 기반.
/// </summary>
public class BaseBehaviour : MonoBehaviour
{
    public string ResourceName;
    public int TotalDamage;             // 누적 데미지
    public LIFESTATUS m_eLifeStatus = LIFESTATUS.ALIVE;

    public LIFESTATUS bIsDeath()
    {
        return m_eLifeStatus;
    }
}
