// Stands in for EZGUI's UIStateToggleBtn: a button cycling through its states (stateCount of them, two
// unless set). Setting the state, toggling it and a tap (which toggles) each call the value-changed delegate.
using UnityEngine;

public class UIStateToggleBtn : AutoSpriteControlBase
{
    // Saved state, copied when the object is instantiated.
    public int stateCount = 2;
    public int stateNum;

    public int StateNum
    {
        get { return stateNum; }
    }

    public void SetToggleState(int s)
    {
        int n = stateCount > 0 ? stateCount : 1;
        stateNum = ((s % n) + n) % n;
        SetState(stateNum);
        NotifyValueChanged();
    }

    public int ToggleState()
    {
        SetToggleState(stateNum + 1);
        return stateNum;
    }

    protected override void OnTap()
    {
        ToggleState();
    }
}
