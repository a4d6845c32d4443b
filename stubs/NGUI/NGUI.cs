// Stand-in for the NGUI UI kit: its widgets keep what the game's scripts set on them, with only
// the members that those scripts call.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UILabel : MonoBehaviour
{
    public string text;
    public Color color = Color.white;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
}

public class UIPanel : MonoBehaviour
{
    public Vector2 clipOffset;
}

public class UIScrollView : MonoBehaviour
{
    public UIPanel panel;

    /// <summary>The project's own addition to NGUI: finds the view's panel on its object.</summary>
    public void CustomAwake()
    {
        panel = GetComponent<UIPanel>();
    }
}

/// <summary>Lays out its active children one under another, a cell each.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellHeight = 200f;

    public void Reposition()
    {
        int cell = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
                child.localPosition = new Vector3(0, 0 - cellHeight * cell++, 0);
        }
    }
}

public static class NGUITools
{
    /// <summary>Sets the layer of the transform and of everything below it.</summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
            SetChildLayer(t.GetChild(i), layer);
    }
}
