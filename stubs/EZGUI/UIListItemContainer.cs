// Stands in for EZGUI's UIListItemContainer: one row of a UIScrollList, holding its text, Data and its
// position (Index) in the list.
using UnityEngine;

public class UIListItemContainer : MonoBehaviour, IUIListObject
{
    public object data;
    // Saved state, copied when the object is instantiated.
    public string text = "";

    int m_index;

    public object Data
    {
        get { return data; }
        set { data = value; }
    }

    public virtual string Text
    {
        get { return text; }
        set { text = value == null ? "" : value; }
    }

    public int Index
    {
        get { return m_index; }
        set { m_index = value; }
    }
}
