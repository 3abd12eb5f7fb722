// Stand-ins for the UI widget library's components (UILabel, UISprite, UIGrid, UIDraggablePanel,
// UIDragPanelContents, UIDragObject, UITexture): they keep what the scripts set and do the plain
// layout work; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    [SerializeField]
    private string mText = string.Empty;

    public string text
    {
        get { return mText; }
        set { mText = value ?? string.Empty; }
    }
}

public class UISprite : MonoBehaviour
{
    public string spriteName = string.Empty;
    public Color color = Color.white;

    public void MakePixelPerfect()
    {
    }
}

public class UITexture : MonoBehaviour
{
    public Material material;
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical
    }

    public Arrangement arrangement = Arrangement.Vertical;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted;
    public bool hideInactive = true;
    public bool repositionNow;

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>Lays the children out in a row or column, sorted by name when asked.</summary>
    public void Reposition()
    {
        var children = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        if (sorted)
        {
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        for (int i = 0; i < children.Count; i++)
        {
            children[i].localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * i, 0f, 0f)
                : new Vector3(0f, -cellHeight * i, 0f);
        }
    }
}

public class UIDraggablePanel : MonoBehaviour
{
    /// <summary>The scroll position, 0 to 1 on each axis, that ResetPosition moves the panel to.</summary>
    public Vector2 relativePositionOnReset;

    public void ResetPosition()
    {
    }
}

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;
}

public class UIDragObject : MonoBehaviour
{
    public Transform target;
}
