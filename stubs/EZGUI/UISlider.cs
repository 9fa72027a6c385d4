// Stands in for EZGUI's UISlider: a knob on a track holding a value from 0 to 1; every setting of Value
// (by the game or by a drag) calls the value-changed delegate. stopKnobFromEdge is the distance the knob
// keeps from each end of the track.
using UnityEngine;

public class UISlider : AutoSpriteControlBase
{
    public float stopKnobFromEdge;

    // Saved state, copied when the object is instantiated.
    public float m_value;

    public float Value
    {
        get { return m_value; }
        set
        {
            m_value = Mathf.Clamp01(value);
            NotifyValueChanged();
        }
    }
}
