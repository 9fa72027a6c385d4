// Stands in for the iTween tweening library: a tween is an iTween component on the object it moves. The game
// only stops tweens; nothing here starts one.
using UnityEngine;

public class iTween : MonoBehaviour
{
    // Stops and removes every tween running on the object.
    public static void Stop(GameObject target)
    {
        if (target == null)
            return;
        foreach (iTween tween in target.GetComponents<iTween>())
            Destroy(tween);
    }
}
