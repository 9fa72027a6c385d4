using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
	#region friends: room and nearby lists
	/// <summary>
	/// Reply to GetMyRoomieList: the players in the house, shown in the "Room" tab of the friends
	/// list. A reply may come in several parts, so the rows are appended. The row's Data is the
	/// visitor's dog (FriendsItemClick reads it as cur_user_dog_id for RoomBundsGoods) and its
	/// button's Data the visitor.
	/// </summary>
	public void CreatRoomieUserList(PtVisitUserList visitUserList)
	{
		if (cur_showstate != SHOW_STATE.Friends_State || friends_state != FRIENDS_STATE.Room)
		{
			return;
		}
		foreach (PtVisitUserInfo user in visitUserList)
		{
			UIListItemContainer item = CreateFriendItem(ToFriendInfo(user.UserID, user.RoleName, user.Level, user.Icon, user.Gender));
			item.Data = user.UserDogID;
			good_list.AddItem(item);
		}
	}

	/// <summary>
	/// One batch of online players for the "Nearby" tab, paged like AddSomeFriendsItem: a
	/// previous-page row (Data -1) before the first batch of any page but the first, and after
	/// the third batch a next-page row (Data -2) unless the server said the list is over. The
	/// row is named after the player, which FriendsItemClick reads as cur_olusername.
	/// </summary>
	void CreateOnlineUserList(PtOnlineUserList onlineuserlist)
	{
		if (online_friend_apply_count == DogsGameDefines.ZERO && online_friend_page.Count > DogsGameDefines.ONE)
		{
			good_list.AddItem(CreateFriendPageItem(DogsGameDefines.PRE_PAGE_TEXT, -1));
		}

		online_friend_apply_count = online_friend_apply_count + DogsGameDefines.ONE;

		foreach (PtOnlineUserInfo user in onlineuserlist)
		{
			UIListItemContainer item = CreateFriendItem(ToFriendInfo(user.UserID, user.RoleName, user.Level, user.Icon, user.Gender));
			item.name = user.RoleName;
			good_list.AddItem(item);
		}

		if (online_friend_apply_count == DogsGameDefines.THREE && !Frinend_Online_Over)
		{
			good_list.AddItem(CreateFriendPageItem(DogsGameDefines.NEXT_PAGE_TEXT, -2));
		}
	}

	// The players of both lists are online, so their photos are not dimmed.
	private PtCntUserFriendInfo ToFriendInfo(int userid, string rolename, byte level, string icon, byte gender)
	{
		PtCntUserFriendInfo info = new PtCntUserFriendInfo();
		info.FriendUserID = userid;
		info.RoleName = rolename;
		info.Level = level;
		info.Icon = icon;
		info.Gender = gender;
		info.C_IsOnline = DogsGameDefines.ONE;
		return info;
	}

	private UIListItemContainer CreateFriendPageItem(string text, int data)
	{
		UIListItemContainer bt_prenext = HelperTool.NewGameObject("New Prefab/LittleSquareItem/NextFriend_BG")
							.GetComponent<UIListItemContainer>();
		(HelperTool.FindChildTransform(bt_prenext.gameObject, "Text")).GetComponent<SpriteText>().Text = text;
		UIButton btn = HelperTool.FindChildGameObject(bt_prenext.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "FriendsItemClick";
		btn.Data = data;
		bt_prenext.Data = data;
		return bt_prenext;
	}

	/// <summary>
	/// One batch of online players for the "active" tab of the add-friend window, paged like
	/// GetMyFriendApplyList: up to three batches a screen, a previous-page row when the
	/// addfriend_page stack holds an earlier page, a next-page row after the third batch unless
	/// the list is over. AddFriendPrevNextPage handles both rows.
	/// </summary>
	void GetNewOnlineList(PtOnlineUserList onlineuserlist)
	{
		if (addfriend_apply_count == 0 && addfriend_page.Count > 1)
		{
			AddFriendsDetailList.AddItem(CreateAddFriendPageItem(DogsGameDefines.PRE_PAGE_TEXT, -1));
		}
		addfriend_apply_count++;
		foreach (PtOnlineUserInfo user in onlineuserlist)
		{
			AddFriendsDetailList.AddItem(CreateApplyItem(user));
		}
		if (addfriend_apply_count >= 3 && !Addfriend_Over)
		{
			AddFriendsDetailList.AddItem(CreateAddFriendPageItem(DogsGameDefines.NEXT_PAGE_TEXT, -2));
		}
	}

	// The page row takes a stripe colour of its own, as in GetMyFriendApplyList.
	private UIListItemContainer CreateAddFriendPageItem(string text, int data)
	{
		UIListItemContainer item;
		if (Addfriend_color)
		{
			item = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
		}
		else
		{
			item = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover NextPage").GetComponent<UIListItemContainer>();
		}
		Addfriend_color = !Addfriend_color;
		HelperTool.FindChildTransform(item.gameObject, "Text").GetComponent<SpriteText>().Text = text;
		UIButton btn = HelperTool.FindChildTransform(item.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "AddFriendPrevNextPage";
		btn.Data = data;
		return item;
	}

	/// <summary>
	/// A row of an online player, as the search rows: name, age, level, photo, and the level
	/// button opening the player's profile. The photo loads under addfriend_photo_apply_id, the
	/// id this window's tab switch cancels.
	/// </summary>
	UIListItemContainer CreateApplyItem(PtOnlineUserInfo onlineUser)
	{
		UIListItemContainer item;
		if (Addfriend_color)
		{
			item = ((GameObject)Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer>();
		}
		else
		{
			item = ((GameObject)Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer>();
		}
		Addfriend_color = !Addfriend_color;

		item.name = onlineUser.RoleName;
		HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverAgeText").GetComponent<SpriteText>().Text = onlineUser.C_Age.ToString() + DogsGameDefines.Years_Old_Show_Text;
		HelperTool.FindChildGameObject(item.gameObject, "FriendAdderMoverNameText").GetComponent<SpriteText>().Text = onlineUser.RoleName;
		HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevelText").GetComponent<SpriteText>().Text = onlineUser.Level.ToString();

		UIButton btn = HelperTool.FindChildGameObject(item.gameObject, "FriendAdderLevel").GetComponent<UIButton>();
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "ViewRoleInfoClick";
		btn.Data = onlineUser.UserID;
		btn.name = "AddFriendsDetail Window";

		SimpleSprite spr = HelperTool.FindChildGameObject(item.gameObject, "FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();
		List<SimpleSprite> mylist = new List<SimpleSprite>();
		mylist.Add(spr);
		LoadPhotoManager.instance.ApplyPhoto(addfriend_photo_apply_id, onlineUser.Icon, mylist, 92, 92, onlineUser.Gender);
		return item;
	}
	#endregion

	#region discover
	/// <summary>
	/// Reply to GetLbsAddrExploreList: Key is an address, Value how many times it has been
	/// explored. Each count is written on the row of that address built by CreateDiscoverList
	/// (its "DiscoverDetail" label); addresses without a row on screen are skipped.
	/// </summary>
	public void ResetExploreTimeList(PtIntKeyValueList lbsAddrExploredNumList)
	{
		foreach (PtIntKeyValueInfo explored in lbsAddrExploredNumList)
		{
			Transform explore_times;
			if (ExploreTimesList.TryGetValue(explored.Key, out explore_times) && explore_times != null)
			{
				explore_times.GetComponent<SpriteText>().Text = DogsGameDefines.Discover_People_Num_SHOW_Text + explored.Value;
			}
		}
	}
	#endregion

	#region task list
	/// <summary>
	/// Builds the task list from GameData.PlayerTaskList, one row per task, alternating the two
	/// item boxes. Tutorial tasks (TaskType 9) are left out, as in GameData.ChangeTaskNum, so the
	/// list matches the badge. A row opens OpenOneTaskDetailInfo with the task id; the details
	/// it shows are kept in TaskInterInfoList. A task is finished (award waiting) when its state
	/// is UITutorial.TASK_STATE_FINISHED.
	/// </summary>
	public void CreateTaskItem()
	{
		TaskInterInfoList.Clear();
		bool colorflag = true;
		foreach (PtCntUserTaskInfo task in GameData.instance.PlayerTaskList)
		{
			TaskManager.TaskInfo taskinfo = TaskManager.TaskInfo_List[task.TaskID];
			if (taskinfo.TaskType == 9)
			{
				continue;
			}

			TaskInterInfo info = new TaskInterInfo();
			info.taskid = task.TaskID;
			info.taskname = taskinfo.TaskName;
			info.taskdesc = taskinfo.TaskDesc;
			info.FinishableCash = taskinfo.FinishableCash;
			info.isFinished = (task.State == UITutorial.TASK_STATE_FINISHED);
			TaskManager.TaskCondInfo condinfo;
			info.taskconddesc = TaskManager.TaskCondInfo_List.TryGetValue(task.TaskID, out condinfo) ? condinfo.CondDesc : string.Empty;
			if (info.isFinished)
			{
				info.taskpreformance = DogsGameDefines.Task_Had_Finish;
			}
			else if (task.CondList != null && task.CondList.Count > 0)
			{
				// The server's current data of the condition.
				info.taskpreformance = ((PtCntUserTaskCondInfo)task.CondList[0]).C_DataCurrent;
			}
			else
			{
				info.taskpreformance = string.Empty;
			}
			TaskInterInfoList[task.TaskID] = info;

			UIListItemContainer item = ((GameObject)Instantiate(colorflag ? TaskItemBox1 : TaskItemBox2)).GetComponent<UIListItemContainer>();
			colorflag = !colorflag;
			item.Text = info.taskname;
			item.Data = task.TaskID;
			UIButton btn = item.GetComponentInChildren<UIButton>();
			btn.scriptWithMethodToInvoke = this;
			btn.methodToInvoke = "OpenOneTaskDetailInfo";
			btn.Data = task.TaskID;
			TaskDetailList.AddItem(item);
		}
	}
	#endregion

	#region new dog unlock on role level-up
	/// <summary>
	/// For an owned breed, the role levels at which another breed unlocks (DogsInfoConfig
	/// NeedRoleLevel above 0 of every other breed), read by HasNewDogUnLock.
	/// </summary>
	private NewDogUnLockTable mData_HashNewDogUnLock_Reference = new NewDogUnLockTable();

	/// <summary>
	/// Which unlock levels have been announced to this player; kept in PlayerPrefs so a prompt
	/// is shown once, not again after the next level-up or start.
	/// </summary>
	private IsShowNewDogUnLockTable mData_HashIsShowNewDogUnLock = new IsShowNewDogUnLockTable();

	private class NewDogUnLockRecord
	{
		public List<int> Dog_Unlock_Arr = new List<int>();
	}

	private class NewDogUnLockTable
	{
		public NewDogUnLockRecord GetElementByUint32(uint dogItemID)
		{
			NewDogUnLockRecord record = new NewDogUnLockRecord();
			foreach (DogsInfoConfig.DogInfo info in DogsInfoConfig.instance.DogDict.Values)
			{
				if (info.DogItemID != (int)dogItemID && info.NeedRoleLevel > 0 && !record.Dog_Unlock_Arr.Contains(info.NeedRoleLevel))
				{
					record.Dog_Unlock_Arr.Add(info.NeedRoleLevel);
				}
			}
			return record;
		}
	}

	private class IsShowNewDogUnLockTable
	{
		private string Key(int[] keys)
		{
			string[] parts = new string[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				parts[i] = keys[i].ToString();
			}
			return "NewDogUnLock|" + GameData.instance.RoleInfo.UserID + "|" + string.Join(",", parts);
		}

		public bool GetElementByArray(params int[] keys)
		{
			return PlayerPrefs.GetInt(Key(keys), 0) == 1;
		}

		public void SetElement(int[] keys, bool value)
		{
			PlayerPrefs.SetInt(Key(keys), value ? 1 : 0);
		}
	}

	/// <summary>
	/// A breed unlocked at dogUnlockLevel: with isShowNote the player is asked whether to go to
	/// the kennel (CheckNewUnlockDog).
	/// </summary>
	void NewDogInfoPromopt_OnRoleLevelup(int dogUnlockLevel, bool isShowNote)
	{
		if (isShowNote)
		{
			CheckNewUnlockDog();
		}
	}
	#endregion

	#region practice window style buttons
	// The "Practice Window" buttons bound in UIHouse.PlayerControl: each starts the training of its trick
	// through PIListClick, as a row of the trick list does.
	public void Action_HandStand(UIButton btn)
	{
		PracticeStyleClick(btn, "handstand");
	}

	public void Action_LieDown(UIButton btn)
	{
		PracticeStyleClick(btn, "liedown");
	}

	public void Action_PlayDead(UIButton btn)
	{
		PracticeStyleClick(btn, "playdead");
	}

	public void Action_Sit(UIButton btn)
	{
		PracticeStyleClick(btn, "sit");
	}

	public void Action_Stand(UIButton btn)
	{
		PracticeStyleClick(btn, "stand");
	}

	public void Action_StandUp(UIButton btn)
	{
		PracticeStyleClick(btn, "standup");
	}

	/// <summary>
	/// Stand is the standtouch row (motion 0) every dog has. Any other pose is looked up among the
	/// selected dog's motions by its config name (MotionName without "train_", the L/R side
	/// prefix of mirrored tricks ignored); a pose the dog has not learned shows MyDogNoAction.
	/// </summary>
	private void PracticeStyleClick(UIButton btn, string pose)
	{
		short motion_id = -1;
		if (pose == "stand")
		{
			motion_id = 0;
		}
		else
		{
			PtCntUserDogInfo dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
			foreach (PtCntUserDogMotionInfo info_iter in dog_info.MotionList)
			{
				string name = PtDogMotionInfoConfig.GetSimpleMotionName(info_iter.MotionID);
				if (name == null)
				{
					continue;
				}
				name = name.ToLower();
				if (name == pose || ((name.StartsWith("l") || name.StartsWith("r")) && name.Substring(1) == pose))
				{
					motion_id = info_iter.MotionID;
					break;
				}
			}
		}
		if (motion_id < 0)
		{
			ExcptionWindowShow(DogsGameDefines.MyDogNoAction, true);
			return;
		}
		btn.Data = motion_id;
		PIListClick(btn);
	}
	#endregion
}
