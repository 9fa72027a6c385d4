/*
 * Handles replies for moving between places (park, home, walking and visiting a friend), plus
 * fetching another user's data. Visit and user-data replies both arrive in parts: a Send1 part
 * with role info, Send3 parts with the dog list, and a SendOver part that acts on what came
 * before. Visit parts are stored in GameData, and SendOver picks the scene from
 * GameData.instance.Visit_Behaviour. User-data parts are kept in two fields of this single
 * instance, and SendOver hands them to the screen named by the request tag.
 */
using UnityEngine;
using P = protocol;

public class NetInteraction : P.InteractionProto.ClientRequest.IReceiveRequest
{
    private static NetInteraction sInstance = null;
    public static NetInteraction instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetInteraction();
            }
            return sInstance;
        }
    }


    public void On_LS2C_GoParkFail(P.PtKeyValueInfo errinfo, int followuserdogid, int sessionID)
    {
    }

    public void On_LS2C_GoParkOK(P.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
    }

    public void On_LS2C_GoHomeFail(P.PtKeyValueInfo errinfo, int sessionID)
    {
        Debug.Log("On_LS2C_GoHomeFail");
    }

    public void On_LS2C_GoHomeOK(P.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debug.Log("On_LS2C_GoHomeOK");
    }

    public void On_LS2C_WalkDogFail(P.PtKeyValueInfo errinfo, int followuserdogid, int sessionID)
    {
        Debug.Log("On_LS2C_WalkDogFail  ");
    }

    public void On_LS2C_WalkDogOK(P.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debug.Log("On_LS2C_WalkDogOK");
    }

    public void On_LS2C_VisitFriendFail(P.PtKeyValueInfo errinfo,int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int sessionID)
    {
        Debug.Log("On_LS2C_VisitFriendFail  ");
    }

    public void On_LS2C_EndVisitFriendFail(P.PtKeyValueInfo errinfo, int sessionID)
    {
        Debug.Log("On_LS2C_EndVisitFriendFail");
    }

    public void On_LS2C_EndVisitFriendOK(P.EnumRoleActState actState, int currUserDogID, int visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debug.Log("On_LS2C_EndVisitFriendOK");
    }

    public void On_LS2C_VisitFriendOK_Send1(int visiteduserid, int loadguid, P.PtCntUserRoleInfo userrole, int sessionID)
    {
		// Starts the loading screen on the first part, before the remaining parts arrive.
		LoadingLevelControl.instance.StartToLoading();
		
		GameData.instance.VisitUserRoleInfo = userrole;
    }

    public void On_LS2C_VisitFriendOK_Send3(int visiteduserid, int loadguid, byte orderid, P.PtCntUserDogList doglist, int sessionID)
    {
		// GameData builds the visited user's dog list from each dog part as it comes in.
		GameData.instance.GetVisitUserDogsList(doglist);
    }

    public void On_LS2C_VisitFriendOK_SendOver(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid, int loadguid, byte todayCopulationTimes, byte todayMateCopulationTimes, int sessionID)
    {
        Debug.Log("On_LS2C_VisitFriendUserOK_SendOver");
			// If the friendshouse scene is already loaded and the selected dog belongs to another
			// user, the selection is set to VisitFriendsDogID under the player's own user ID.
			if(UnityEngine.Application.loadedLevelName == "friendshouse" && newGameMain.instance.selectDogManager.user_id != GameData.instance.RoleInfo.UserID)
		{
			newGameMain.instance.SetSelectPet(newGameMain.instance.VisitFriendsDogID, GameData.instance.RoleInfo.UserID);
		}
		
		
		// Friend and non-friend houses share the _FRIENDSHOUSE scene, and both back yard cases
		// share _FRIENDSBACKYARD. Any other Visit_Behaviour leaves the scene unchanged.
		if(GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_House || GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House)
		{
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
		}
		else if(GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_BackYard || GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_BackYard)
		{
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSBACKYARD);
		}
		
    }

    public void On_LS2C_HaveUserVisit(P.PtCntUserVisitedLogInfo visitedlog, int sessionID)
    {
    }



   
    
    
    /// <summary>
    /// Role info from the last Send1 part of a user-data request, read when SendOver arrives. It is
    /// never cleared, so it keeps the last value received.
    /// </summary>
    P.PtCntUserRoleInfo mRoleInfo;
    

    /// <summary>
    /// Dog list from the last Send3 part of a user-data request. Only the TapPhotoViemInfo tag
    /// reads it.
    /// </summary>
    P.PtCntUserDogList mTargetdoglist;
    
    public void On_LS2C_RequestSomeUserDataFail(P.PtKeyValueInfo errinfo, string requestfor, P.PtIntList targetuserlist, int sessionID)
    {
        Debug.Log("On_LS2C_RequestSomeUserDataFail");
		
		if(UIHouse.instance != null)
		{
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
    }

    public void On_LS2C_RequestSomeUserDataOK_Send1(int targetuserid, int loadguid, P.PtCntUserRoleInfo targetuserrole, int sessionID)
    {
        Debug.Log("On_LS2C_RequestSomeUserDataOK_Send1");
        mRoleInfo=targetuserrole;
    }

    public void On_LS2C_RequestSomeUserDataOK_Send3(int targetuserid, int loadguid, byte orderid, P.PtCntUserDogList targetdoglist, int sessionID)
    {
        
        Debug.Log(targetdoglist.Count + "On_LS2C_RequestSomeUserDataOK_Send3");

		mTargetdoglist=targetdoglist;
    }


    /// <summary>
    /// The visited-log part is only logged.
    /// </summary>
    public void On_LS2C_RequestSomeUserDataOK_Send8(int targetuserid, int loadguid, byte orderid, P.PtCntUserVisitedLogList targetvisitedloglist, int sessionID)
    {
        Debug.Log("On_LS2C_RequestSomeUserDataOK_Send8");
    }

    public void On_LS2C_RequestSomeUserDataOK_SendOver(int targetuserid, int loadguid, string requestfor, int sessionID)
    {
		// The waiting indicator closes for any tag, including tags the switch does not match.
		if(UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}

		switch(requestfor)
		{
		    // For TapPhotoViemInfo, both the cached role and the dog list go to the house UI. For
		    // ChatOneNeedVipSign, only the role info goes to the chat board.
		    case "TapPhotoViemInfo":
		    if(UIHouse.instance != null)
		    {
		        UIHouse.instance.GetRoleInfoFromSever(mRoleInfo);
		        UIHouse.instance.GetRoleInfoFromSever(mTargetdoglist);
		    }
		    break;
			
			case"ChatOneNeedVipSign":
			if(UIChatBroad.instance != null)
			{
				UIChatBroad.instance.SetIconSign(mRoleInfo);
			}
			break;
		}

    }
}
