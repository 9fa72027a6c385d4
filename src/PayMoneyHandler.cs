/*
 * Starts a payment by calling StartActivity0 on the current Unity player activity, passing the
 * product ID, the account login name, the game and zone IDs, and a trade page address.
 */
using UnityEngine;
using protocol;




public class PayMoneyHandler : MonoBehaviour
{
    private static AndroidJavaClass payPluginClass;
    private static AndroidJavaClass unityPlayer;
    private static AndroidJavaObject currActivity;
    public static  void Pay(string productID)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("StartActivity0", productID, GameData.instance.AccountInfo.LoginName, NetControl.instance.netbase.Dog_gameID, NetControl.instance.netbase.Dog_zoneID, "http://203.0.113.10/TradeWeb/AlipayTrade.aspx");
    }

}
