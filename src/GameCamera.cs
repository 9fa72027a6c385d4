using UnityEngine;
using System.Collections;

/// <summary>
/// Main-camera helpers for the disc mini game (MiniGameCamera): turn toward a target each frame,
/// and tween back to a rotation with iTween.
/// </summary>
public static class GameCamera
{
    /// <summary>
    /// Builds an iTween argument table from name/value pairs, e.g. args("rotation", v, "speed", 3).
    /// </summary>
    public static Hashtable args(params object[] pairs)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < pairs.Length; i += 2)
        {
            table[pairs[i]] = pairs[i + 1];
        }
        return table;
    }

    /// <summary>
    /// Turns the main camera a step toward the target; speed scales the step per second.
    /// </summary>
    public static void LookUpdate(Transform target, float speed)
    {
        Camera cam = Camera.main;
        if (cam == null || target == null)
        {
            return;
        }
        Vector3 dir = target.position - cam.transform.position;
        if (dir == Vector3.zero)
        {
            return;
        }
        Quaternion look = Quaternion.LookRotation(dir, Vector3.up);
        cam.transform.rotation = Quaternion.Slerp(cam.transform.rotation, look, Time.deltaTime * speed);
    }

    public static void RotateTo(Hashtable table)
    {
        if (Camera.main != null)
        {
            iTween.RotateTo(Camera.main.gameObject, table);
        }
    }
}
