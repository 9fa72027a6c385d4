// Stands in for EZGUI's panel transitions (EZTransitionList, EZTransition, AnimParams): each transition of a
// panel is a list of animation steps. Transitions end at once here; a step given an end position (vec)
// leaves the panel at that local position.
using UnityEngine;

public class AnimParams
{
    Vector3 m_vec;
    bool m_hasVec;

    public Vector3 vec
    {
        get { return m_vec; }
        set { m_vec = value; m_hasVec = true; }
    }

    internal void Finish(Transform t)
    {
        if (m_hasVec)
            t.localPosition = m_vec;
    }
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
