using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 리플레이 액터.
/// </summary>
public class ReplayController : MonoBehaviour
{
    public List<MeshRenderer> Lt_MeshRenderer = new List<MeshRenderer>();

    // 장착한 무기의 렌더러.
    public void PushMeshRenderer(MeshRenderer[] _renderers)
    {
        Lt_MeshRenderer.AddRange(_renderers);
    }
}
