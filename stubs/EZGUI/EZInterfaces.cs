// Stands in for EZGUI's control interfaces (IEZDragDrop, IUIObject, IUIListObject), its value-changed delegate
// and its pointer-event names: the shapes the game's code passes controls around by.
using UnityEngine;

public delegate void EZValueChangedDelegate(IUIObject obj);

public interface IEZDragDrop
{
    object Data { get; set; }
    string name { get; set; }
    Transform transform { get; }
    GameObject gameObject { get; }
}

public interface IUIObject : IEZDragDrop
{
}

public interface IUIListObject : IUIObject
{
    string Text { get; set; }
}

public struct POINTER_INFO
{
    // When a button calls its method: as the pointer goes down, or on a completed tap.
    public enum INPUT_EVENT
    {
        PRESS,
        TAP
    }
}
