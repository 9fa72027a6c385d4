// Stands in for the social sign-in and sharing bridge (SMS and social-network invitations): the player is never
// signed in, and nothing is sent.
using UnityEngine;

public static class WBShareInterface
{
    public static bool WBState()
    {
        return false;
    }

    public static void SendSMS(string text)
    {
        Debug.Log("WBShareInterface: SMS not sent: " + text);
    }

    public static void WBInvite(string text)
    {
        Debug.Log("WBShareInterface: invitation not sent (not signed in): " + text);
    }
}
