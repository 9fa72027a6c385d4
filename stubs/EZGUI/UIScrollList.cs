// Stands in for EZGUI's UIScrollList: a scrolling list keeping its rows in order. Rows are parented under the
// list; a row taken out without being destroyed is detached and deactivated, and is shown again when added
// back. ScrollPosition runs from 0 (first row) to 1 (last row); ScrollToItem settles on a row and calls the
// item-snapped delegates. SimulateSelect is the entry through which a tap on a row arrives.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour, IUIObject
{
    public object data;
    public Vector2 viewableArea;
    public UISlider slider;
    public bool touchScroll = true;
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvokeOnSelect = "";

    List<IUIListObject> items;
    float scrollPosition;
    EZValueChangedDelegate itemSnappedDelegate;

    public object Data
    {
        get { return data; }
        set { data = value; }
    }

    List<IUIListObject> Items
    {
        get
        {
            if (items == null)
                items = new List<IUIListObject>();
            return items;
        }
    }

    public int Count
    {
        get { return Items.Count; }
    }

    public float ScrollPosition
    {
        get { return scrollPosition; }
        set { scrollPosition = value; }
    }

    public void AddItem(IUIListObject item)
    {
        InsertItem(item, Count);
    }

    // Adds the row carried by this GameObject (its UIListItemContainer).
    public void AddItem(GameObject itemGO)
    {
        if (itemGO == null)
            return;
        UIListItemContainer c = itemGO.GetComponent<UIListItemContainer>();
        if (c != null)
            AddItem(c);
    }

    public void InsertItem(IUIListObject item, int index)
    {
        if (item == null)
            return;
        if (index < 0)
            index = 0;
        if (index > Count)
            index = Count;
        Items.Insert(index, item);
        item.transform.parent = transform;
        item.gameObject.SetActiveRecursively(true);
        Reindex(index);
    }

    public IUIListObject GetItem(int index)
    {
        if (index < 0 || index >= Count)
            return null;
        return Items[index];
    }

    public void RemoveItem(int index, bool destroy)
    {
        if (index < 0 || index >= Count)
            return;
        IUIListObject item = Items[index];
        Items.RemoveAt(index);
        TakeOut(item, destroy);
        Reindex(index);
    }

    public void ClearList(bool destroy)
    {
        List<IUIListObject> old = new List<IUIListObject>(Items);
        Items.Clear();
        foreach (IUIListObject item in old)
            TakeOut(item, destroy);
        scrollPosition = 0f;
    }

    void TakeOut(IUIListObject item, bool destroy)
    {
        if (item == null || (item as Object) == null)
            return;
        if (destroy)
        {
            Destroy(item.gameObject);
            return;
        }
        item.transform.parent = null;
        item.gameObject.SetActiveRecursively(false);
    }

    void Reindex(int from)
    {
        for (int i = from; i < Count; i++)
        {
            UIListItemContainer c = Items[i] as UIListItemContainer;
            if (c != null)
                c.Index = i;
        }
    }

    public void ScrollListTo(float pos)
    {
        scrollPosition = Mathf.Clamp01(pos);
    }

    // Scrolls until the row is in place (at once here) and reports the row to the item-snapped delegates.
    public void ScrollToItem(int index, float scrollTime)
    {
        if (index < 0 || index >= Count)
            return;
        scrollPosition = Count > 1 ? index / (float)(Count - 1) : 0f;
        if (itemSnappedDelegate != null)
            itemSnappedDelegate(Items[index]);
    }

    public void AddItemSnappedDelegate(EZValueChangedDelegate del)
    {
        itemSnappedDelegate += del;
    }

    // Rebuilds the clipping of the rows to viewableArea; nothing is drawn or clipped here.
    public void UpdateCamera()
    {
    }

    // A tap on a row: calls methodToInvokeOnSelect on scriptWithMethodToInvoke by name.
    public void SimulateSelect(int index)
    {
        if (index < 0 || index >= Count || !gameObject.activeInHierarchy || UIManager.instance.blockInput)
            return;
        UIManager.instance.PointerHitUI();
        EZInvoke.CallByName(scriptWithMethodToInvoke, methodToInvokeOnSelect, this);
    }
}
