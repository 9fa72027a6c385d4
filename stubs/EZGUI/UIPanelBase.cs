// Stands in for EZGUI's UIPanelBase: a panel of controls shown and hidden by transitions. A transition that
// brings the panel in activates it and all its children; one that dismisses it deactivates them when
// deactivateAllOnDismiss is set; the others (moves, resizes, effects) leave it as it is. Every transition
// ends at once.
using UnityEngine;

public class UIPanelBase : MonoBehaviour, IUIObject
{
    public object data;
    public bool deactivateAllOnDismiss;

    EZTransitionList transitions;

    public object Data
    {
        get { return data; }
        set { data = value; }
    }

    public EZTransitionList Transitions
    {
        get
        {
            if (transitions == null)
                transitions = new EZTransitionList(System.Enum.GetValues(typeof(UIPanelManager.SHOW_MODE)).Length);
            return transitions;
        }
    }

    /// <summary>
    /// Transitions is never consulted here: the mode only picks activation or deactivation, unlike
    /// EZGUI, whose panel plays the transition stored for the mode and, when dismissing with
    /// deactivateAllOnDismiss set, deactivates the panel once that transition has finished.
    /// </summary>
    public virtual void StartTransition(UIPanelManager.SHOW_MODE mode)
    {
        if (BringsIn(mode))
            gameObject.SetActiveRecursively(true);
        else if (Dismisses(mode) && deactivateAllOnDismiss)
            gameObject.SetActiveRecursively(false);
    }

    static bool BringsIn(UIPanelManager.SHOW_MODE mode)
    {
        switch (mode)
        {
            case UIPanelManager.SHOW_MODE.BringInForward:
            case UIPanelManager.SHOW_MODE.BringInBack:
            case UIPanelManager.SHOW_MODE.SHOW:
            case UIPanelManager.SHOW_MODE.SHOW_IMMEDIATELY:
            case UIPanelManager.SHOW_MODE.SHOW_STAY:
            case UIPanelManager.SHOW_MODE.Show:
            case UIPanelManager.SHOW_MODE.eShow:
            case UIPanelManager.SHOW_MODE.kNormalShow:
            case UIPanelManager.SHOW_MODE.OpenShow:
            case UIPanelManager.SHOW_MODE.PM_SHOW:
            case UIPanelManager.SHOW_MODE._ACTIVE:
            case UIPanelManager.SHOW_MODE.NO_MOVE_ACTIVATE:
            case UIPanelManager.SHOW_MODE.Enter:
            case UIPanelManager.SHOW_MODE.show_script_bottom:
            case UIPanelManager.SHOW_MODE.SHOW_MODE_CLICK:
                return true;
        }
        return false;
    }

    static bool Dismisses(UIPanelManager.SHOW_MODE mode)
    {
        switch (mode)
        {
            case UIPanelManager.SHOW_MODE.DismissForward:
            case UIPanelManager.SHOW_MODE.HIDE:
            case UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY:
            case UIPanelManager.SHOW_MODE.HIDE_STAY:
            case UIPanelManager.SHOW_MODE.Hide:
            case UIPanelManager.SHOW_MODE.eHide:
            case UIPanelManager.SHOW_MODE.kHide:
            case UIPanelManager.SHOW_MODE.CloseHide:
            case UIPanelManager.SHOW_MODE.PM_HIDE:
            case UIPanelManager.SHOW_MODE._INACTIVE:
            case UIPanelManager.SHOW_MODE.NO_MOVE_INACTIVATE:
            case UIPanelManager.SHOW_MODE.Exit:
            case UIPanelManager.SHOW_MODE.hide_panel_right:
                return true;
        }
        return false;
    }
}
