// Stands in for the advertising plug-in: it records whether ads are switched on, and shows none.
using UnityEngine;

public static class AdvertisementHandler
{
    static bool enabled;

    public static void EnableAds()
    {
        enabled = true;
        Debug.Log("AdvertisementHandler: ads enabled (none shown)");
    }

    public static void DisableAds()
    {
        enabled = false;
        Debug.Log("AdvertisementHandler: ads disabled");
    }
}
