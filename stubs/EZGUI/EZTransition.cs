// Stands in for EZGUI's panel transitions (EZTransitionList, EZTransition, AnimParams): each transition of a
// panel is a list of animation steps, whose settings (such as the end position vec) the game may change.
// Transitions end at once here, so no step is played.
using UnityEngine;

public class AnimParams
{
    public Vector3 vec;
}

public class EZTransition
{
    public AnimParams[] animParams = new AnimParams[] { new AnimParams() };
}

public class EZTransitionList
{
    // One transition per UIPanelManager.SHOW_MODE, at the index of its value.
    public EZTransition[] list;

    public EZTransitionList(int count)
    {
        list = new EZTransition[count];
        for (int i = 0; i < count; i++)
            list[i] = new EZTransition();
    }
}
