// Stands in for AutoSpriteControlBase of EZGUI: the base of the sprite-drawn controls (buttons, radio
// buttons, toggles, text fields, bars, sliders). It holds the control's text, Data, enabled flag and
// value-changed delegates; SimulateClick is the one entry through which a tap from EZGUI's input arrives.
using UnityEngine;

public class AutoSpriteControlBase : AutoSpriteBase, IUIObject
{
    public object data;
    // Saved state, copied when the object is instantiated.
    public string text = "";
    public bool m_controlIsEnabled = true;

    SpriteText m_label;
    protected EZValueChangedDelegate changeDelegate;

    public object Data
    {
        get { return data; }
        set { data = value; }
    }

    public virtual bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set { m_controlIsEnabled = value; }
    }

    // The text shown on the control's label (a child "control_text" SpriteText when there is one).
    public virtual string Text
    {
        get { return text; }
        set
        {
            text = value == null ? "" : value;
            SpriteText label = FindLabel();
            if (label != null)
                label.Text = text;
        }
    }

    // The control's label; made as a child "control_text" when the control has none yet.
    public SpriteText spriteText
    {
        get
        {
            SpriteText label = FindLabel();
            if (label == null)
            {
                GameObject go = new GameObject("control_text");
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                label = go.AddComponent<SpriteText>();
                label.Text = text;
                m_label = label;
            }
            return label;
        }
    }

    SpriteText FindLabel()
    {
        if (m_label != null)
            return m_label;
        Transform t = transform.Find("control_text");
        if (t != null)
            m_label = t.GetComponent<SpriteText>();
        return m_label;
    }

    public virtual void SetValueChangedDelegate(EZValueChangedDelegate del)
    {
        changeDelegate = del;
    }

    public virtual void AddValueChangedDelegate(EZValueChangedDelegate del)
    {
        changeDelegate += del;
    }

    protected void NotifyValueChanged()
    {
        if (changeDelegate != null)
            changeDelegate(this);
    }

    public override void Hide(bool tf)
    {
        base.Hide(tf);
        SpriteText label = FindLabel();
        if (label != null)
            label.Hide(tf);
    }

    // A tap on the control, as EZGUI's input delivers it. Ignored when the control is disabled, hidden or
    // inactive, or when UI input is blocked.
    public void SimulateClick()
    {
        if (!controlIsEnabled || IsHidden() || !gameObject.activeInHierarchy || UIManager.instance.blockInput)
            return;
        UIManager.instance.PointerHitUI();
        OnTap();
    }

    protected virtual void OnTap()
    {
    }
}
