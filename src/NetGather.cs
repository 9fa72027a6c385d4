/*
 * Handles replies for catching small animals in the park and at home. A park catch shows the catch
 * window and updates the tool count. At home, the server names which animal appears and
 * SmallAnimCreate spawns it. A home capture reply updates that animal, adds the dropped goods to a
 * running per-goods tally in GetDropManager, and then drops them for the selected pet. Failures
 * are logged, and the park failure is also shown to the player.
 */
using UnityEngine;
using P = protocol;
public class NetGather : P.GatherProto.ClientRequest.IReceiveRequest
{
    private static NetGather sInstance;
    public static NetGather instance
    {
        get
        {
            if (sInstance == null) 
            { 
                sInstance = new NetGather();
            } 
            return sInstance;
        } 
    }


    public void On_LS2C_CollectSmallAnimalInParkFail(P.PtKeyValueInfo errinfo, int userdogid, int regionID, int captureToolID, byte canUseCash, int sessionID)
    {
        Debug.Log("On_LS2C_CollectSmallAnimalInParkFail");
		UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
    }

    public void On_LS2C_CollectSmallAnimalInParkOK(int userdogid, int regionID, int captureToolID, byte canUseCash, int consumedCash, int consumedbones, int gatherItemID, int sessionID)
    {
        Debug.Log("On_LS2C_CollectSmallAnimalInParkOK");
        // Shows the catch result first, then ParkRayCast refreshes the displayed count of capture
        // tools.
        UIHouse.instance.ShowCatchAnimInfoWindow(regionID, gatherItemID);
		//消耗工具操作
		ParkRayCast.instance.UpdateToolNum();
    }

    public void On_LS2C_GetSmallAnimalAppearInHomeFail(P.PtKeyValueInfo errinfo, int sessionID)
    {
        Debug.Log("On_LS2C_GetSmallAnimalAppearInHomeFail");
    }


    public void On_LS2C_GetSmallAnimalAppearInHomeOK(int gatherItemID, int sessionID)
    {
        // The server picks the gatherItemID; the client only spawns the animal that matches it.
        SmallAnimCreate.instance.InstanceSmallAnim(gatherItemID);
    }
    public void On_LS2C_CaptureSmallAnimalInHomeFail(P.PtKeyValueInfo errinfo, int userdogid, int gatherItemID, int sessionID)
    {
        Debug.Log("On_LS2C_CaptureSmallAnimalInHomeFail");
    }
    public void On_LS2C_CaptureSmallAnimalInHomeOK(int userdogid, int gatherItemID, int awardgold, P.PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debug.Log("On_LS2C_CaptureSmallAnimalInHomeOK");
        SmallAnimCreate.instance.GetCapture(gatherItemID, awardgold,dropgoodslist);
		foreach(P.PtCntUserGoodsInfo goods in dropgoodslist)
		{
			// Get_FurniCollect_AllGoods sums Num per GoodsID across captures. With 2 of an item
			// already counted, a drop of 3 makes it 5; an unseen ID is added with its own Num.
			if(GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(goods.GoodsID))
			{
				GetDropManager.instance.Get_FurniCollect_AllGoods[goods.GoodsID]+=goods.Num;
			}
			else
			{
				GetDropManager.instance.Get_FurniCollect_AllGoods.Add(goods.GoodsID,goods.Num );
			}
		}
		// The drop is shown on newGameMain's selected pet control after the tally is updated.
		GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl, dropgoodslist);
    }
	
	
    
}
