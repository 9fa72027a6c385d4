/*
 * Receives friend-protocol replies and server pushes, and applies each one to shared client state:
 * GameData.instance.FriendList, keyed by friend user ID, and the UIHouse or MyExceptionManager
 * screens. One lazily created instance serves as the handler object. Friend-list and presence
 * handlers change FriendList entries, while most request outcomes show a message. The follow, fans
 * and room-chat callbacks have empty bodies. The add and delete handlers update GameData before
 * the UI, so the UI reads data that already reflects the change.
 */
using UnityEngine;
using System.Collections.Generic;
using P = protocol;

public class NetFriend : P.FriendProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Holds the single handler. It is created on the first read of instance, and every later read
    /// returns the same object.
    /// </summary>
    private static NetFriend sInstance;
    public static NetFriend instance
    {
        get
        {
            if (sInstance == null) 
            { 
                sInstance = new NetFriend(); 
            } 
            return sInstance;
        } 
    }

	/// <summary>
	/// Copies each entry of a received list page into FriendList under its FriendUserID. orderid
	/// and sendover are not read, so each page's entries are added as soon as the page arrives.
	/// </summary>
	public void On_BS2C_GetMyFriendListOK(byte orderid, byte sendover, P.PtCntUserFriendList friendlist, int sessionID)
	{
		Debug.Log("On_BS2C_GetMyFriendListOK" + friendlist.Count);
		
		foreach(P.PtCntUserFriendInfo userfriend in friendlist)
		{
			GameData.instance.FriendList.Add(userfriend.FriendUserID, userfriend);
		}
	}
	public void On_BS2C_GetMyFriendListFail(P.PtKeyValueInfo errinfo, int sessionID)
	{
		Debug.Log("On_BS2C_GetMyFriendListFail");
	}

	public void On_BS2C_ApplyFriendFail(P.PtKeyValueInfo errinfo, int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_ApplyFriendFail");
		
		// ServerLanguageInfoConfig turns the server error value into display text, which is then
		// shown in the house UI's exception window.
		UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
	}
	public void On_BS2C_ApplyFriendOK(int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_ApplyFriendOK");
		
		UIHouse.instance.ExcptionWindowShow(DogsGameDefines.ADD_FRIEND_APPLY_SUCCEED, true);
	}

	public void On_BS2C_AuditFriendApplyFail(P.PtKeyValueInfo errinfo, int applyuserid, byte auditresult, int sessionID)
	{
		Debug.Log("On_BS2C_AuditFriendApplyFail");
		
		// Audit failures are shown through MyExceptionManager, not the house exception window that
		// the apply handlers use.
		MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	public void On_BS2C_AuditFriendApplyOK(int applyuserid, byte auditresult, int sessionID)
	{
		Debug.Log("On_BS2C_AuditFriendApplyOK");
		
		// When no MyExceptionManager exists, the success note is skipped.
		if(MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.AudifyFriendApplySucess);
		}
	}

	/// <summary>
	/// Handles a push that a friend was added. It shows the friend's role name followed by the
	/// success note, records the friend in GameData, then refreshes the house UI if one exists.
	/// </summary>
	public void On_BS2C_NotifyAddFriend(P.PtCntUserFriendInfo friendinfo, int sessionID)
	{
		Debug.Log("On_BS2C_NotifyAddFriend");
		
		if(MyExceptionManager.instance != null)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(friendinfo.RoleName + DogsGameDefines.AddFriendSucessNote);
		}

		// Runs whether or not a message manager or house UI exists, so the friend data is updated
		// in every case.
		GameData.instance.NotifyAddFriend(friendinfo);
		
		if(UIHouse.instance != null)
		{
			UIHouse.instance.AddFriendSucess(friendinfo);
		}
	}
	public void On_BS2C_AddFriendFail(P.PtKeyValueInfo errinfo, int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_AddFriendFail");
		
		MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	public void On_BS2C_AddFriendOK(P.PtCntUserFriendInfo friendinfo, int sessionID)
	{
		Debug.Log("On_BS2C_AddFriendOK");
    }

	public void On_BS2C_DelFriendFail(P.PtKeyValueInfo errinfo, int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_DelFriendFail");
	}
	/// <summary>
	/// Deleting a friend yourself and being deleted by the friend (On_BS2C_NotifyPassiveDelFriend)
	/// take the same path. GameData removes the entry first, then the house UI is told if it
	/// exists.
	/// </summary>
	public void On_BS2C_DelFriendOK(int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_DelFriendOK");
        GameData.instance.NotifyDelFriend(frienduserid);
		
		if (UIHouse.instance != null)
		{
			UIHouse.instance.DeleFriendSucess(frienduserid);
		}
	}
	public void On_BS2C_NotifyPassiveDelFriend(int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_NotifyPassiveDelFriend");
		
		GameData.instance.NotifyDelFriend(frienduserid);
		
		if (UIHouse.instance != null)
		{
			UIHouse.instance.DeleFriendSucess(frienduserid);
		}
	}

	/// <summary>
	/// Marks a friend online. The UI is told first, then the FriendList entry's C_IsOnline flag
	/// becomes 1.
	/// </summary>
	public void On_BS2C_HaveFriendLogin(int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_HaveFriendLogin");

		if(UIHouse.instance != null)
		{
			UIHouse.instance.FrendsLogInOut(frienduserid, true);
		}
		
		P.PtCntUserFriendInfo friendInfo= GameData.instance.FriendList[frienduserid];
		friendInfo.C_IsOnline = 1;
		// Removing and re-adding under the same key stores the updated entry back as the value for
		// that friend. The relationship handlers below do the same with an indexer assignment.
		GameData.instance.FriendList.Remove(frienduserid);
		GameData.instance.FriendList.Add(frienduserid, friendInfo); 
	}
	public void On_BS2C_HaveFriendLogout(int frienduserid, int sessionID)
	{
		Debug.Log("On_BS2C_HaveFriendLogout");
		
		if(UIHouse.instance != null)
		{
			UIHouse.instance.FrendsLogInOut(frienduserid, false);
		}
		
		// Uses the same write-back as the login handler, with C_IsOnline set to 0.
		P.PtCntUserFriendInfo friendInfo= GameData.instance.FriendList[frienduserid];
		friendInfo.C_IsOnline = 0;
		GameData.instance.FriendList.Remove(frienduserid);
		GameData.instance.FriendList.Add(frienduserid, friendInfo);
	}

	/// <summary>
	/// Stores the new RelationShip value on the friend entry, and mirrors it into
	/// UIHouse.mFriendDogRelationship when the house UI exists.
	/// </summary>
	public void On_BS2C_FriendRelationShipChanged(int frienduserid, int relationship, int sessionID)
	{
		P.PtCntUserFriendInfo friendInfo = GameData.instance.FriendList[frienduserid];
		friendInfo.RelationShip = relationship;
		GameData.instance.FriendList[frienduserid] = friendInfo;
		
		if(UIHouse.instance != null)
		{
			UIHouse.instance.mFriendDogRelationship = relationship;
		}
		
	}
	
	/// <summary>
	/// Updates only the friend's RelationShipToMe. Unlike RelationShip, this value is not pushed to
	/// the UI.
	/// </summary>
	public void On_BS2C_FriendRelationShipToMeChanged(int fromuserid, int relationship, int sessionID)
	{
		P.PtCntUserFriendInfo friendInfo = GameData.instance.FriendList[fromuserid];
		friendInfo.RelationShipToMe = relationship;
		GameData.instance.FriendList[fromuserid] = friendInfo;
	}






	/// <summary>
	/// The follow and fans callbacks have empty bodies, so these replies are dropped.
	/// </summary>
	public void On_BS2C_GetMyAttentToListOK(int pageno, int totalpage, P.PtCntUserAttentToList attenttolist, int sessionID)
	{
	}
	public void On_BS2C_GetMyAttentToListFail(P.PtKeyValueInfo errinfo, int pageno, int sessionID)
	{
	}

	public void On_BS2C_AddAttentToFail(P.PtKeyValueInfo errinfo, int attenttouserid, string explain, int sessionID)
	{
	}
	public void On_BS2C_AddAttentToOK(P.PtCntUserAttentToInfo attenttoinfo, int sessionID)
	{
	}
	public void On_BS2C_HasOneAttentToMe(P.PtCntUserFansInfo fansinfo, int sessionID)
	{
	}

	public void On_BS2C_DelAttentToFail(P.PtKeyValueInfo errinfo, int attenttouserid, int sessionID)
	{
	}
	public void On_BS2C_DelAttentToOK(int attenttouserid, int sessionID)
	{
	}

	public void On_BS2C_GetMyFansListOK(int pageno, int totalpage, P.PtCntUserFansList fanslist, int sessionID)
	{
	}
	public void On_BS2C_GetMyFansListFail(P.PtKeyValueInfo errinfo, int pageno, int sessionID)
	{
	}
	
	
	
	// LS2C
	// 位置服务器通知自己的好友前来拜访自己的房间
	public void On_LS2C_OneInviteYouToVisit(int fromUserID, string fromRoleName, int sessionID)
	{
		// Adds the invite to the house UI's notice list with state INVITED. Without a house UI,
		// the invite is only logged.
		if(UIHouse.instance != null)
		{
			UIHouse.instance.ReceiveNoticeInfoToArrey(fromUserID, fromRoleName,UIHouse.OTHERSTATE.INVITED);
		}
		Debug.Log("On_LS2C_OneInviteYouToVisit");
		
	}
	
	
	public void On_LS2C_GetVisitListInHouseFail(P.PtKeyValueInfo errinfo, int houseOwnerUserID, int sessionID)
	{
		Debug.Log("On_LS2C_GetVisitListInHousef");
	}
	
	/// <summary>
	/// sendorder and sendover are not read. Each received page of visitors goes straight to
	/// CreatRoomieUserList.
	/// </summary>
	public void On_LS2C_GetVisitListInHouseOK(int houseOwnerUserID, P.PtVisitUserList visitUserList, int sendorder, byte sendover, int sessionID)
	{
		Debug.Log("On_LS2C_GetVisitListInHouseOK");
		
		if(UIHouse.instance != null)
		{
			UIHouse.instance.CreatRoomieUserList(visitUserList);
		}
	}
	
	
	
	
	public void On_LS2C_RoomBonusGoodsFail(P.PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid, int sessionID)
	{

		Debug.Log("On_LS2C_RoomBonusGoodsFail");
		// Only the error key "6" produces an on-screen message. Any other key is logged and
		// otherwise ignored.
		switch(errinfo.Key)
		{
		case "6":
			
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
			break;
		}
	}
	
	public void On_LS2C_RoomBonusGoodsOK(int targetuserid, int targetuserdogid, P.PtDogPropChangeList dogpropchanglist, int sessionID)
	{
		// This handler and On_LS2C_RoomOwnerBonusGoods only show a fixed note from
		// DogsGameDefines. The prop change lists are not applied here.
		Debug.Log("On_LS2C_RoomBonusGoodsOK");
		
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_ShowOK_Note);
	}
	
	
	
	
	
	public void On_LS2C_RoomOwnerBonusGoods(int roomowneruserid, int roombonusgoodsid, P.PtDogPropChangeList dogpropchanglist, int sessionID)
	{
		Debug.Log("On_LS2C_RoomOwnerBonusGoods");
		
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Friend_Bouns_Goods_Show_Note);
	}
	
	
	/// <summary>
	/// The room chat callbacks have empty bodies.
	/// </summary>
	public void On_LS2C_ChatInRoomFail(P.PtKeyValueInfo errinfo, int roomowneruserid, string chatmsg, int sessionID)
	{
	}
	public void On_LS2C_ChatInRoomOK(int roomowneruserid, string chatmsg, int sessionID)
	{
	}

	public void On_LS2C_HaveOneChatInRoom(int roomowneruserid, int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
	}
	
	
   
}
