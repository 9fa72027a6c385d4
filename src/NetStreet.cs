/*
 * Receives street-protocol responses from the server and turns each one into local effects:
 * storing data in GameData, switching scenes, or driving the street, house, contest, drop and
 * turnplate managers. One shared instance is created on first access through the instance
 * property. Each On_ method handles one response, and most requests have an OK and a Fail variant.
 * Most handlers first check whether the target manager's instance exists and skip that manager if
 * it does not, so a response that arrives in a scene without that manager has no effect there.
 * Several handlers only log, and some have empty bodies, so those responses leave the client
 * unchanged.
 */
using UnityEngine;
using protocol;

public class NetStreet : protocol.StreetProto.ClientRequest.IReceiveRequest
{
    public NetStreet()	{}
    
    private static NetStreet sInstance = null;
    /// <summary>
    /// Creates the instance on the first read and returns that same object on every later read.
    /// </summary>
    public static NetStreet instance
    {
        get
        {
            if(sInstance == null)
            {
                sInstance = new NetStreet();
            }
            return sInstance;
        }
    }
    
    /// <summary>
    /// Only logs the error; client data and the current scene stay as they were.
    /// </summary>
    public void On_MS2C_GetStreetLodgerListFail(PtKeyValueInfo errinfo, int startHouseNo, byte runway, int sessionID)
    {
        Debug.Log("On_MS2C_GetStreetLodgerListFail" + errinfo);
    }
    
    public void On_MS2C_GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList, int sessionID)
    {
        // The lodger list is handed to GameData before any scene change is requested.
        GameData.instance.GetStreetLodgerListOK(startHouseNo,runway,streetLodgerList);

        // runway 0 marks the first load of the street block. If the loaded level is already
        // "street", no scene change is made. For any other runway value the list is only stored.
        if(runway==0)
        {   // 第一次 加载  街区
            if(Application.loadedLevelName!="street")
            {
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMESTREET);
            }
        }

        Debug.Log("On_MS2C_GetStreetLodgerListOK");
    }

    public void On_MS2C_GetSomeStreetDogResult(byte neednum, PtCntStreetDogList streetdoglist, int sessionID)
    {
        // The dog list reaches the street behaviour manager only while that manager exists;
        // otherwise it is discarded.
        if(StreetBehaviourManager.instance != null)
        {
            StreetBehaviourManager.instance.SetStreetDogList(streetdoglist);
        }
    }

    public void On_LS2C_RefreshStreetEventFail(PtKeyValueInfo errinfo, int startHouseNo, int endHouseNo, int sessionID)
    {
        Debug.Log("On_LS2C_RefreshStreetEventFail");
    }
    
    public void On_LS2C_RefreshStreetEventOK(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist, int sessionID)
    {
        Debug.Log("On_LS2C_RefreshStreetEventOK ");
        // The house range from startHouseNo to endHouseNo is passed along with the event list, so
        // GameData can refresh that range.
        GameData.instance.RefreshStreetEvent(startHouseNo,endHouseNo,streeteventlist);
    }
    
    public void On_LS2C_TriggerStreetEventFail(PtKeyValueInfo errinfo, int userdogid, int houseno, int eventid, byte canUseCash, int sessionID)
    {
        Debug.Log("On_LS2C_TriggerStreetEventFail");
        // The error window opens only when the house UI exists and the current scene is the
        // street; elsewhere the failure is only logged. The message text comes from
        // ServerLanguageInfoConfig.ParseInfo applied to errinfo.Value.
        if(UIHouse.instance!=null && newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
            UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
    }
    
    public void On_LS2C_TriggerStreetEventOK(int userdogid, int houseno, int eventid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        // The log line reads dropgoodslist.Count, so the handler expects a non-null drop list.
        Debug.Log("On_LS2C_TriggerStreetEventOK  awardgold : " + awardgold +" ,  awardexp: "+awardexp+" , awardmaturity: "+awardmaturity+" , dropgoodslist: "+dropgoodslist.Count );
        // Gold, experience, maturity and the drop list are forwarded to the street behaviour
        // manager only when it exists.
        if(StreetBehaviourManager.instance!=null)
            StreetBehaviourManager.instance.TriggerStreetEvent(awardgold,awardexp,awardmaturity,dropgoodslist);
    }
    
    public void On_LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo errinfo, int userdogid, int awardgold, int awardexp, int sessionID)
    {
    }
    
    public void On_LS2C_AwardForDogInteractOnStreetOK(int userdogid, int awardgold, int awardexp, int sessionID)
    {
    }

    public void On_MS2C_ViewLbsPosLordInfoFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
        
    }
    
    public void On_MS2C_ViewLbsPosLordInfoOK(string lbsPosXY, string lbsPosName, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {
        
    }
    
    public void On_MS2C_TakeLbsPosManorIncomeFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
        
    }
    
    public void On_MS2C_TakeLbsPosManorIncomeOK(string lbsPosXY, string lbsPosName, int takedGold, string lastTakeIncomeTime, string nextTakeIncomeTime, int sessionID)
    {
        
    }
    
    public void On_MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo errinfo, int sessionID)
    {
        
    }
    
    public void On_MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList lbsAddrExploredNumList, int sessionID)
    {
        // The explored-count list is stored in GameData whether or not the house UI exists. When
        // the UI is present, it rebuilds its explore-time list from the same object.
        GameData.instance.LBSAddrExploreList = lbsAddrExploredNumList;
        if(UIHouse.instance!=null)
        {
            UIHouse.instance.ResetExploreTimeList(lbsAddrExploredNumList);
        }
    }
    
    public void On_MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo errinfo, string continent, string country, string city, byte pageno, int sessionID)
    {
        Debug.Log("On_MS2C_GetLbsAddrExploreListFail");
    }
    
    public void On_MS2C_GetLbsAddrExploreListOK(string continent, string country, string city, byte pageno, PtCntLbsAddrExploreList lbsAddrExploreList, int sessionID)
    {
        Debug.Log("On_MS2C_GetLbsAddrExploreListOK");
        // Logs the entry count only; the received list is not stored.
        Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMMMMM"+ lbsAddrExploreList.Count);
    }
    
    public void On_MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo errinfo, int sessionID)
    {

    }
    
    public void On_MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList myLbsAddrExploreList, int sessionID)
    {

    }

    public void On_MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo errinfo, int lbsAddrID, int sessionID)
    {

    }

    public void On_MS2C_GetLbsAddrLordInfoOK(int lbsAddrID, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {

    }

    public void On_LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debug.Log("GetLeftLbsAddrExploreTimesFail");
    }

    public void On_LS2C_GetLeftLbsAddrExploreTimesOK(byte leftLbsAddrExploreTimes, int sessionID)
    {
        // The remaining explore count reaches the UI only while UIHouse exists; this handler
        // stores it nowhere else.
        if(UIHouse.instance!=null)
        {
            UIHouse.instance.SetExploreTimes(leftLbsAddrExploreTimes);
        }
    }
    
    public void On_MS2C_LbsAddrExploreFail(PtKeyValueInfo errinfo, int lbsAddrID, int userdogid, byte canUseCash, int sessionID)
    {
        Debug.Log("On_MS2C_LbsAddrExploreFail");
        
        // Key "20" is handled with no window. Every other key shows the parsed server message,
        // provided the house UI exists.
        if(errinfo.Key == "20")
        {
            // 20 卡牌数量返回服务器比较没有物品
        }
        else
        {
            if(UIHouse.instance!=null)
            {
                UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
            }
        }
    }

    public void On_MS2C_LbsAddrExploreOK(int lbsAddrID, int userdogid, byte canUseCash, byte consumedLbsAddrExploreTimes, byte leftLbsAddrExploreTimes, int consumedCash, int consumedbones, int awardgold, PtCntUserGoodsList dropgoodslist, int exploredNum, byte c_LbsPosLevel, int sessionID)
    {
        Debug.Log("On_MS2C_LbsAddrExploreOK");
        // All drop handling depends on the drop manager. Without it, the awarded gold and goods
        // produce no visual or tally update here.
        if(GetDropManager.instance!=null)
        {
            // Spawns coins worth awardgold at the selected pet, using the drop_coin_normal style.
            GetDropManager.instance.CreateCoinOfDog(newGameMain.instance.selectPetControl,awardgold,"drop_coin_normal");
            // 在外面 掉落物。
            foreach(PtCntUserGoodsInfo info in dropgoodslist)
            {
                // Tallies each dropped goods id in Get_FurniCollect_AllGoods. For example, an
                // existing id holding 2 plus a drop of 3 becomes 5, and a new id is added with its
                // drop count. Duplicate ids within one list are summed the same way.
                if(GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(info.GoodsID))
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods[info.GoodsID]+=info.Num;
                }else
                    GetDropManager.instance.Get_FurniCollect_AllGoods.Add(info.GoodsID,info.Num);
            }
            
            // Runs after the tally, with the same list, to show the goods dropping at the selected
            // pet.
            GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl,dropgoodslist);
        }
    }

    
    public void On_LS2C_AskStreetFightFail(PtKeyValueInfo errinfo, int srcUserDogID, int dstUserID, int dstUserDogID, int sessionID)
    {
        Debug.Log("On_LS2C_AskStreetFightFail");
        // The connecting-wait indicator is closed before the error window is shown.
        UIHouse.instance.OPCloseConectingWaiting();
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
    }

    // 1v1.战斗开始。
    public void On_LS2C_AskStreetFightOK(int srcUserDogID, PtCntUserRoleInfo dstUserRole, PtCntUserDogInfo dstUserDog, long premierID, short consumedbones, int sessionID)
    {
        Debug.Log("On_LS2C_AskStreetFightOK");
        UIHouse.instance.OPCloseConectingWaiting();
        
        // 1v1.对方信息保存。开始战斗。

        StreetManager.instance.StartChallengeStreetDog(dstUserDog,premierID);
    }
    
    // 1v1.战斗结束。
    public void On_LS2C_StreetFightOverOK(long premierID, byte premierResult, int luckyDrawGroupID, int awardScore, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {          
        Debug.Log("On_LS2C_StreetFightOverOK");
        // The reward values are set on the contest UI before ChangeState is called, so they are in
        // place when the new state starts.
        UIContest.instance.mReceiveScore = awardScore;
        UIContest.instance.mReceiveGoldNum = awardgold;
        UIContest.instance.mReceiveHeartExp = awardexp;
        UIContest.instance.mReceiveMaturityNum = awardmaturity;
        
        // The contest screen returns to the street after a street fight.
        UIContest.instance.mReturnSceneType = (byte)newGameMain.GameScene._GAMESTREET;
        // StartCheck is cleared before the state change.
        UIContest.instance.StartCheck = false;
        
        // premierResult 1 leads to the BONUS round; any other value, including 0, leads to FAIL.
        if(premierResult==1)//赢了
        {
            UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
        }else
        {
            UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
        }
        
    }
    
    // 1v1.翻牌子结果。
    public void On_LS2C_LuckyDrawFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
    {
        Debug.Log("On_LS2C_LuckyDrawFail");
    }
    
    public void On_LS2C_LuckyDrawOK(int groupID, int drawedid, int awardItemID, int awardNum, int sessionID)
    {
        Debug.Log("On_LS2C_LuckyDrawOK   "+drawedid);
        // Records the drawn id and sets WaitForServer on the turnplate manager, but only when one
        // exists. awardItemID and awardNum are not passed on.
        if(TurnplateGameManager.instance!=null)
        {
            TurnplateGameManager.instance.TurnplateGameID = drawedid;
            TurnplateGameManager.instance.WaitForServer = true;
        }
    }
}
