using UnityEngine;

/// <summary>
/// Mouse/touch input used by the game scripts. Reads UnityEngine.Input; the ray helpers tell
/// whether the held pointer is over a given object.
/// </summary>
public static class GameInput
{
    public static Vector3 mousePosition
    {
        get { return Input.mousePosition; }
    }

    public static float GetAxis(string axisName)
    {
        return Input.GetAxis(axisName);
    }

    public static bool GetMouseButton(int button)
    {
        return Input.GetMouseButton(button);
    }

    public static bool GetMouseButtonDown(int button)
    {
        return Input.GetMouseButtonDown(button);
    }

    public static bool GetMouseButtonUp(int button)
    {
        return Input.GetMouseButtonUp(button);
    }

    /// <summary>
    /// True while the button is held and a ray from the main camera through the pointer hits the
    /// object or one of its children.
    /// </summary>
    public static bool hitObject(Transform target, int button)
    {
        return hitObjectByDistance(target, button, Camera.main, Mathf.Infinity);
    }

    public static bool hitObjectByDistance(Transform target, int button, Camera camera, float distance)
    {
        if (!GetMouseButton(button) || camera == null || target == null)
        {
            return false;
        }
        RaycastHit[] hits = Physics.RaycastAll(camera.ScreenPointToRay(mousePosition), distance);
        foreach (RaycastHit hit in hits)
        {
            Transform t = hit.transform;
            while (t != null)
            {
                if (t == target)
                {
                    return true;
                }
                t = t.parent;
            }
        }
        return false;
    }
}
