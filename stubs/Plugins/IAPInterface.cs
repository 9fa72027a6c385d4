// Stands in for the iOS in-app purchase bridge (the app store). The store answers that it can take purchases,
// but no payment is ever taken: a purchase ends the way the store reports a payment that did not go through,
// with the "SendBuyFailInfo" message to the game's scripts. Only a test's own call to
// AcceptNextPurchaseForTest makes one purchase go through (messages "SendBuyProductID" with the product and
// "SendBuyDiamondInfo" with the receipt).
using System.Collections.Generic;
using UnityEngine;

public static class IAPInterface
{
    static string testReceipt;

    public static bool CanPurchaseCall()
    {
        return true;
    }

    public static void BuyProCall(string productID)
    {
        string receipt = testReceipt;
        testReceipt = null;
        if (receipt == null)
        {
            Debug.Log("IAPInterface: purchase of " + productID + " not paid");
            SendToScripts("SendBuyFailInfo", null);
            return;
        }
        SendToScripts("SendBuyProductID", productID);
        SendToScripts("SendBuyDiamondInfo", receipt);
    }

    // For tests only: the next purchase goes through with this receipt.
    public static void AcceptNextPurchaseForTest(string receipt)
    {
        testReceipt = receipt;
    }

    // The store's answer reaches the scripts by message, as a native plug-in's message would.
    static void SendToScripts(string method, string arg)
    {
        List<GameObject> targets = new List<GameObject>();
        foreach (MonoBehaviour mb in (MonoBehaviour[])Object.FindObjectsOfType(typeof(MonoBehaviour)))
        {
            if (mb.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null
                && !targets.Contains(mb.gameObject))
                targets.Add(mb.gameObject);
        }
        foreach (GameObject go in targets)
        {
            if (arg == null)
                go.SendMessage(method, SendMessageOptions.DontRequireReceiver);
            else
                go.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
