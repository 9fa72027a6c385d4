// Stands in for the device bridge of the iOS build: the device id, quitting the app, opening the store's
// review page and the mail composer. Opening pages and mail only logs here.
using UnityEngine;

public static class VersionInterface
{
    public static string GetUDID()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public static void Exit()
    {
        Application.Quit();
    }

    public static void Mark(string url)
    {
        Debug.Log("VersionInterface: review page not opened: " + url);
    }

    public static void SendEmail(string address)
    {
        Debug.Log("VersionInterface: mail to " + address + " not composed");
    }
}
