/*
 * Applies server pushes for the player's account, role, money, dogs, goods, rooms and gather items
 * to the local copy held in GameData. One shared instance, created on first access, receives them.
 * Some handlers hand the data to GameData update methods. Others edit the
 * GameData.instance.RoleInfo lists directly, matching entries by id and then replacing or
 * appending them. A few pushes are only logged or left empty.
 */
using UnityEngine;

using protocol;

public class NetUpdate : protocol.UpdateProto.ClientRequest.IReceiveRequest
{
	public NetUpdate()	{}
	
	private static NetUpdate sInstance = null;
	public static NetUpdate instance
	{
		get
		{
			if(sInstance == null)
			{
				sInstance = new NetUpdate();
			}
			return sInstance;
		}
	}

	public void On_LS2C_UpdateUserInfo2C(PtCntUserInfo userinfo, int sessionID)
	{
        GameData.instance.UpdataAccountInfo(userinfo);
		Debug.Log("On_LS2C_UpdateUserInfo2C");
	}
	
	public void On_LS2C_UpdateUserCash2C(int cash, int sessionID)
	{
        GameData.instance.UpdataRoleDiamond(cash);
		Debug.Log("On_LS2C_UpdateUserCash2C");
	}

    public void On_LS2C_UpdateUserDog4RoleLevelUp2C(int userdogid, short bones, int sessionID)
    {
        Debug.Log("On_LS2C_UpdateUserDog4RoleLevelUp2C");
        PtCntUserDogInfo dog_att;
        // dog_list refers to the role's dog list in GameData, so the index assignment below
        // changes the stored entry.
        PtCntUserDogList dog_list = GameData.instance.RoleInfo.DogList;
        // Stops after the first matching dog.
        for(int i=0;i<dog_list.Count;i++)
        {
            dog_att = (PtCntUserDogInfo)dog_list[i];
            if(dog_att.UserDogID == userdogid)
            {
                // Only Bones is changed, and the entry is then stored back at index i.
                dog_att.Bones = bones;
                dog_list[i] =dog_att;

                // The on-screen bones display is refreshed with the new bones and C_MaxBones only
                // when the updated dog is the selected one.
                if(newGameMain.instance.selectDogManager!=null && newGameMain.instance.selectDogManager.dog_id == userdogid)
                {
                    InfoExChange.instance.SetDogBones(dog_att.Bones,dog_att.C_MaxBones);
                }
                
                break;
            }
        }
    }

	public void On_LS2C_UpdateUserRole2C(PtCntUserRoleInfo userrole, int sessionID)
	{
        Debug.Log("On_LS2C_UpdateUserRole2C");
        GameData.instance.UpdataRoleInfo(userrole);
	}
	
	public void On_LS2C_UpdateUserMoney2C(int gold, int gem, int sessionID)
	{
        GameData.instance.UpdataRoleGold(gold);
		Debug.Log("On_LS2C_UpdateUserMoney2C");
	}
	
	public void On_LS2C_UpdateUserDog2C(PtCntUserDogInfo userdog, int sessionID)
	{
        GameData.instance.UpdataDogsInfo(userdog);
	}

	public void On_LS2C_UpdateUserDogEquip2C(int userdogid, PtCntUserDogEquipInfo userdogequip, int sessionID)
	{
		Debug.Log("On_LS2C_UpdateUserDogEquip2C");
	}
	
	public void On_LS2C_UpdateUserDogPattern2C(int userdogid, PtCntUserDogPatternInfo userdogpattern, int sessionID)
	{

	}
	
	public void On_LS2C_UpdateUserDogMotion2C(int userdogid, PtCntUserDogMotionInfo userdogmotion, int sessionID)
	{
        // Finds the dog by id, then replaces the motion that has the same MotionID, or appends the
        // new motion when none matches.
        for(int j=0;j<GameData.instance.RoleInfo.DogList.Count;j++)
        {
            PtCntUserDogInfo temp_doginfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[j];
            if(temp_doginfo.UserDogID==userdogid)
            {
                int i=0;
                for(;i<temp_doginfo.MotionList.Count;i++)
                {
                    if(((PtCntUserDogMotionInfo)temp_doginfo.MotionList[i]).MotionID == userdogmotion.MotionID)
                    {
                        temp_doginfo.MotionList[i] = userdogmotion;
                        GameData.instance.RoleInfo.DogList[j] = temp_doginfo;
                        return ;
                    }
                }
                // Reached only after the loop finds no matching MotionID, so the motion is
                // appended.
                if(i>=temp_doginfo.MotionList.Count)
                {
                    temp_doginfo.MotionList.Add(userdogmotion);
                }
                return ;
            }
        }

		// Reached only when no dog in the role list has userdogid; the motion is then dropped.
		Debug.Log("On_LS2C_UpdateUserDogMotion2C");

    }

	public void On_LS2C_UpdateUserGoods2C(PtCntUserGoodsInfo usergoods, int sessionID)
	{
        Debug.Log("On_LS2C_UpdateUserGoods2C");
        GameData.instance.UpdateUserGoods(usergoods);
	}
	
	public void On_LS2C_ReceiveUserGoods2C(PtCntUserGoodsInfo receivedusergoods, PtCntUserGoodsInfo mergedusergoods, int sessionID)
	{
        Debug.Log("On_LS2C_ReceiveUserGoods2C   "+mergedusergoods.C_GoodsName);
        // GameData receives the merged entry, meaning the goods after the gain, not the received
        // amount.
        GameData.instance.ReceiveUserGoods(mergedusergoods);
	}

	public void On_LS2C_ConsumeUserGoods2C(PtCntUserGoodsInfo consumedusergoods, PtCntUserGoodsInfo leftedusergoods, int sessionID)
	{
		Debug.Log("On_LS2C_ConsumeUserGoods2C");
        // GameData receives the goods left after consumption, not the consumed amount.
        GameData.instance.ConsumeUserGoods(leftedusergoods);
	}

	/// <summary>
	/// Every entry with a matching RoomID is replaced; a room id not already in the list is not
	/// added.
	/// </summary>
	public void On_LS2C_UpdateUserRoom2C(PtCntUserRoomInfo userroom, int sessionID)
	{
		Debug.Log("On_LS2C_UpdateUserRoom2C");
		// The saved room replaces the kept one: the house is built from it and drop times read from it.
		for(int i=0;i<GameData.instance.RoleInfo.RoomList.Count;i++)
			if(((PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[i]).RoomID == userroom.RoomID)
				GameData.instance.RoleInfo.RoomList[i] = userroom;
	}

	public void On_LS2C_UpdateUserRoomSet2C(short roomid, PtCntUserRoomSetInfo userroomset, int sessionID)
	{
		Debug.Log("On_LS2C_UpdateUserRoomSet2C");
	}
	
	public void On_LS2C_UpdateUserGather2C(PtCntUserGatherInfo usergather, int sessionID)
	{
        bool is_find=false;
        // Replaces the first gather item with the same GatherItemID, or appends usergather when
        // none matches.
        for(int i=0;i< GameData.instance.RoleInfo.GatherList.Count;i++)
        {
            if(((PtCntUserGatherInfo)GameData.instance.RoleInfo.GatherList[i]).GatherItemID == usergather.GatherItemID)
            {
                GameData.instance.RoleInfo.GatherList[i] = usergather;
                is_find = true;
                break;
            }
        }
        if(!is_find)
        {
            GameData.instance.RoleInfo.GatherList.Add(usergather);
        }

    }
}
