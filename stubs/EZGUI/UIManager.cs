// Stands in for EZGUI's UIManager: the single object dispatching pointer input to the controls. It is found in
// the scene, or made on first use. It holds the input block flag and the focused control (giving a text field
// the focus calls its focus delegate, taking it away its lose-focus delegate), and knows whether a pointer hit
// a control this frame.
using UnityEngine;

public class UIManager : MonoBehaviour
{
    static UIManager s_instance;

    public bool blockInput;

    IUIObject focusObject;
    int hitFrame = -1;

    public static UIManager instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = (UIManager)FindObjectOfType(typeof(UIManager));
                if (s_instance == null)
                    s_instance = new GameObject("UIManager").AddComponent<UIManager>();
            }
            return s_instance;
        }
    }

    public IUIObject FocusObject
    {
        get { return focusObject; }
        set
        {
            if (focusObject == value)
                return;
            IUIObject old = focusObject;
            focusObject = value;
            UITextField oldField = old as UITextField;
            if (oldField != null)
                oldField.LostFocus();
            UITextField newField = value as UITextField;
            if (newField != null)
                newField.GotFocus();
        }
    }

    public bool DidAnyPointerHitUI()
    {
        return hitFrame == Time.frameCount;
    }

    internal void PointerHitUI()
    {
        hitFrame = Time.frameCount;
    }
}
