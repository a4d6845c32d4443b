using UnityEngine;

/// <summary>
/// 스킬 효과 프리팹의 컴포넌트.
/// </summary>
public class TriggerEffectItem : MonoBehaviour
{
}
