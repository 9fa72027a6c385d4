// Stands in for EZGUI's UIButton: a tap calls the value-changed delegate and then, by name,
// methodToInvoke on scriptWithMethodToInvoke (after "delay" seconds when set).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : AutoSpriteControlBase
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";
    public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
    public float delay;

    List<float> pendingCalls;

    // A tap is a press followed by a release, so it reaches the method whichever of the two it waits for.
    protected override void OnTap()
    {
        NotifyValueChanged();
        if (delay > 0f)
        {
            if (pendingCalls == null)
                pendingCalls = new List<float>();
            pendingCalls.Add(delay);
            return;
        }
        EZInvoke.CallByName(scriptWithMethodToInvoke, methodToInvoke, this);
    }

    void Update()
    {
        if (pendingCalls == null || pendingCalls.Count == 0)
            return;
        int due = 0;
        for (int i = 0; i < pendingCalls.Count; i++)
        {
            pendingCalls[i] -= Time.deltaTime;
            if (pendingCalls[i] <= 0f)
                due++;
        }
        pendingCalls.RemoveAll(t => t <= 0f);
        for (int i = 0; i < due; i++)
            EZInvoke.CallByName(scriptWithMethodToInvoke, methodToInvoke, this);
    }
}
