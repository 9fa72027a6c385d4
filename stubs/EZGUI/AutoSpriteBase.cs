// Stands in for AutoSpriteBase of EZGUI's sprite system: a sprite with several looks (animation states),
// one of which is shown at a time.
using UnityEngine;

public class AutoSpriteBase : SpriteRoot
{
    // Index of the look shown (saved state).
    public int curStateIndex;

    // Shows the look with this index.
    public virtual void SetState(int index)
    {
        curStateIndex = index;
    }
}
