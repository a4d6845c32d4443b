using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 플레이어 소울.
/// </summary>
public class SoulController : BaseBehaviour
{
    public List<MeshRenderer> Lt_MeshRenderer = new List<MeshRenderer>();

    // 장착한 무기의 렌더러.
    public void PushMeshRenderer(MeshRenderer[] _renderers)
    {
        Lt_MeshRenderer.AddRange(_renderers);
    }
}
