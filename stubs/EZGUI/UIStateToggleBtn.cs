// Stands in for EZGUI's UIStateToggleBtn: a button cycling through its states (stateCount of them, two
// unless set). Setting the state, toggling it and a tap (which toggles) each call the value-changed delegate.
using UnityEngine;

public class UIStateToggleBtn : AutoSpriteControlBase
{
    public int stateCount = 2;

    int curState;

    public int StateNum
    {
        get { return curState; }
    }

    public void SetToggleState(int s)
    {
        int n = stateCount > 0 ? stateCount : 1;
        curState = ((s % n) + n) % n;
        SetState(curState);
        NotifyValueChanged();
    }

    public int ToggleState()
    {
        SetToggleState(curState + 1);
        return curState;
    }

    protected override void OnTap()
    {
        ToggleState();
    }
}
