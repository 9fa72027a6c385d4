// Stands in for EZGUI's UIProgressBar: a bar showing a fill value from 0 to 1.
using UnityEngine;

public class UIProgressBar : AutoSpriteControlBase
{
    // Saved state, copied when the object is instantiated.
    public float m_value;

    public float Value
    {
        get { return m_value; }
        set { m_value = Mathf.Clamp01(value); }
    }
}
