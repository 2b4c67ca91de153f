/*
 * Looks up named children under this UI object to read their anchored positions, fetch map images
 * and fill number and name labels. SetNewLevel moves a flag under a holder child named new plus an
 * index and remembers where the flag came from. On destroy, the first child of each such holder is
 * moved back under the remembered parent.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class ChildrenPositionGetter : MonoBehaviour
{
    private Dictionary<string, Transform> owner = new Dictionary<string, Transform>();
    private Dictionary<string, Transform> newFlags = new Dictionary<string, Transform>();

    public Vector2 GetPositionByName(string name)
    {
        Vector2 result = Vector2.zero;

        // Find takes a path relative to this object; a missing child yields Vector2.zero, the same
        // as a child really placed at the origin.
        Transform transform = this.transform.Find(name);

        if (transform != null)
        {
            result = transform.GetComponent<RectTransform>().anchoredPosition;
        }

        return result;
    }

    public RawImage[] GetMapCellState(int index)
    {
        Transform go = this.transform.Find("Bg/map" + index);
        if (go == null)
        {
            return null;
        }

        // Includes a RawImage on the map object itself as well as those on its active descendants.
        RawImage[] raw = go.GetComponentsInChildren<RawImage>();
        return raw;
    }

    public RawImage GetMapLinkObj(int index)
    {
        Transform go = this.transform.Find("Bg/link" + index);
        if (go == null)
        {
            return null;
        }

        RawImage raw = go.GetComponent<RawImage>();

        return raw;
    }

    public void SetTitle(int index, string numTitle, string title)
    {
        Transform go = this.transform.Find("num" + index);
        Text text;
        if (go != null)
        {
            text = go.GetComponent<Text>();
            text.text = numTitle;
            // The name label is only looked up when the number label exists.
            go = this.transform.Find("name" + index);
            if (go != null)
            {
                text = go.GetComponent<Text>();
                text.text = title;
            }
        }
    }

    public void OnDestroy()
    {
        if (newFlags.Count > 0)
        {
            foreach (KeyValuePair<string, Transform> flag in newFlags)
            {
                Transform own = owner[flag.Key];
                if (own != null)
                {
                    if (flag.Value.childCount > 0)
                    {
                        // Only the holder's first child goes back, and its local position, scale
                        // and rotation are reset under the recorded parent.
                        Transform child = flag.Value.GetChild(0);
                        child.SetParent(own);
                        child.localPosition = Vector3.zero;
                        child.localScale = Vector3.one;
                        child.localRotation = Quaternion.identity;
                    }

                }

            }
            newFlags.Clear();
            owner.Clear();
        }
    }
    public void SetNewLevel(Transform newFlag, int idx)
    {
        Transform oldPrarent = newFlag.parent;
        if (oldPrarent == null)
        {
            return;
        }
        string newName = "new" + idx;
        RectTransform parent = this.transform.Find(newName) as RectTransform;
        // Only the first call for a given idx records the original parent. Example: SetNewLevel(f,
        // 2) moves f under new2 and remembers f's old parent, and a later flag sent to new2 is
        // restored to that same parent.
        if (!owner.ContainsKey(newName))
        {
            owner[newName] = oldPrarent;
        }
        if (!newFlags.ContainsKey(newName))
        {
            newFlags[newName] = parent;
        }
        newFlag.SetParent(parent);
        newFlag.localPosition = Vector3.zero;
        newFlag.localScale = Vector3.one;
        newFlag.localRotation = Quaternion.identity;
    }
}
