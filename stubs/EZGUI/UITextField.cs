// Stands in for EZGUI's UITextField: an input field. A tap gives it the focus (UIManager.FocusObject), which
// calls its focus delegate, and the lose-focus delegate of the field that had it. Typed text arrives through
// SimulateInput: it is cut to maxLength, passed through the validation delegates, stored, and reported to the
// value-changed delegate.
using System;
using UnityEngine;

public class UITextField : AutoSpriteControlBase
{
    public delegate string ValidationDelegate(UITextField field, string text);
    public delegate void FocusDelegate(UITextField field);

    // Largest number of characters the player can enter; 0 means no limit.
    public int maxLength;

    ValidationDelegate validationDelegate;
    FocusDelegate focusDelegate;
    FocusDelegate loseFocusDelegate;

    public void AddValidationDelegate(ValidationDelegate del)
    {
        validationDelegate += del;
    }

    public void SetFocusDelegate(FocusDelegate del)
    {
        focusDelegate = del;
    }

    public void SetLoseFocusDelegate(FocusDelegate del)
    {
        loseFocusDelegate = del;
    }

    protected override void OnTap()
    {
        UIManager.instance.FocusObject = this;
    }

    // Keyboard input typed into the field: the field takes the focus if it does not have it, then the typed
    // characters are added to its text.
    public void SimulateInput(string typed)
    {
        if (!controlIsEnabled || UIManager.instance.blockInput)
            return;
        if (UIManager.instance.FocusObject != (IUIObject)this)
            UIManager.instance.FocusObject = this;
        string s = Clamp(Text + typed);
        if (validationDelegate != null)
        {
            // Each validation delegate gets the text the one before it returned.
            foreach (Delegate d in validationDelegate.GetInvocationList())
                s = Clamp(((ValidationDelegate)d)(this, s));
        }
        Text = s;
        NotifyValueChanged();
    }

    string Clamp(string s)
    {
        if (s == null)
            return "";
        if (maxLength > 0 && s.Length > maxLength)
            return s.Substring(0, maxLength);
        return s;
    }

    internal void GotFocus()
    {
        if (focusDelegate != null)
            focusDelegate(this);
    }

    internal void LostFocus()
    {
        if (loseFocusDelegate != null)
            loseFocusDelegate(this);
    }
}
