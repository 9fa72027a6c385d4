using UnityEngine;
using System.Collections;

/// <summary>
/// Main-camera helpers for the disc mini game (MiniGameCamera): turn toward a target each frame,
/// and turn back to a rotation over the next frames.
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

    /// <summary>
    /// Turns the main camera to table["rotation"] (Euler angles) at table["speed"] degrees per
    /// second, over the following frames.
    /// </summary>
    public static void RotateTo(Hashtable table)
    {
        if (Camera.main == null)
        {
            return;
        }
        RotateTween tween = Camera.main.gameObject.GetComponent<RotateTween>();
        if (tween == null)
        {
            tween = Camera.main.gameObject.AddComponent<RotateTween>();
        }
        tween.target = Quaternion.Euler((Vector3)table["rotation"]);
        tween.speed = System.Convert.ToSingle(table["speed"]);
    }

    public class RotateTween : MonoBehaviour
    {
        public Quaternion target;
        public float speed;

        void Update()
        {
            transform.rotation = Quaternion.RotateTowards(transform.rotation, target, speed * Time.deltaTime);
            if (transform.rotation == target)
            {
                Destroy(this);
            }
        }
    }
}
