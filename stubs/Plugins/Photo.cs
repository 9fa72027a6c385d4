// Stands in for the iOS image-picker plug-in (photo album and camera). There is no picker here: asking for one
// only logs, and no picture is ever finished.
using UnityEngine;

public static class Photo
{
    public static void InstancePlugin()
    {
    }

    public static void ShowImagePicker(string source)
    {
        Debug.Log("Photo: no image picker for " + source);
    }

    public static bool GetIsPictureFinished()
    {
        return false;
    }

    public static string GetAssetPath()
    {
        return null;
    }
}
