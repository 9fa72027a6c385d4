// Stands in for EZGUI's UIRadioBtn: selecting one radio button clears the others of its group (the radio
// buttons under the same parent with the same radioGroup); every change of Value calls the value-changed
// delegate. A tap selects the button and calls methodToInvoke on scriptWithMethodToInvoke by name.
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";
    public int radioGroup;
    // Saved state, copied when the object is instantiated.
    public bool selected;

    public bool Value
    {
        get { return selected; }
        set
        {
            if (selected == value)
                return;
            selected = value;
            SetState(value ? 1 : 0);
            if (value)
                ClearOthersInGroup();
            NotifyValueChanged();
        }
    }

    void ClearOthersInGroup()
    {
        Transform parent = transform.parent;
        if (parent == null)
            return;
        foreach (UIRadioBtn other in parent.GetComponentsInChildren<UIRadioBtn>(true))
        {
            if (other != this && other.transform.parent == parent && other.radioGroup == radioGroup)
                other.Value = false;
        }
    }

    protected override void OnTap()
    {
        Value = true;
        EZInvoke.CallByName(scriptWithMethodToInvoke, methodToInvoke, this);
    }
}
