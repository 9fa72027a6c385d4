// Stands in for EZGUI's UIPanelManager, of which the game uses only the names of the panel transitions
// (SHOW_MODE, EZGUI's own ones first, then those of the game's panels).
using UnityEngine;

public class UIPanelManager : MonoBehaviour
{
    public enum SHOW_MODE
    {
        BringInForward,
        BringInBack,
        DismissForward,
        SHOW,
        SHOW_IMMEDIATELY,
        SHOW_STAY,
        Show,
        eShow,
        kNormalShow,
        OpenShow,
        PM_SHOW,
        _ACTIVE,
        NO_MOVE_ACTIVATE,
        Enter,
        show_script_bottom,
        SHOW_MODE_CLICK,
        HIDE,
        HIDE_IMMEDIATELY,
        HIDE_STAY,
        Hide,
        eHide,
        kHide,
        CloseHide,
        PM_HIDE,
        _INACTIVE,
        NO_MOVE_INACTIVATE,
        Exit,
        hide_panel_right,
        TransAnimation,
        Resume_Default,
        BIG_TO_SMALL,
        SMALL_TO_BIG
    }
}
