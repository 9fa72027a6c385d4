/*
 * Holds the client's in-memory game state as one lazily created object. That state covers the
 * player's role, account, pets, goods bag, friends, mall catalogues, street view, mail and tasks.
 * Network handlers feed it protocol objects through its Set, Updata, Receive and Notify methods.
 * Most of those write into RoleInfo or a dictionary and then call a UI singleton such as
 * InfoExChange, UIHouse or UITutorial, often branching on newGameMain.instance.curScene. Saved
 * local accounts are kept in PlayerPrefs as a '|'-joined list of main keys; each main key names a
 * '*'-joined triple of keys for the account name, the password and a 12-character settings string.
 * Other toggles are separate int-valued PlayerPrefs keys.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using protocol;
using System;
using System.Security.Cryptography;
using System.Linq;
using UnityEngine;

	/// <summary>
	/// The constructor is private, so the only way to get an object is the instance property;
	/// ReSetGameDate replaces it wholesale.
	/// </summary>
	public class GameData 
	{
		/// <summary>
		/// Backing field for instance; null until the first read and swapped for a new object by
		/// ReSetGameDate.
		/// </summary>
		private static GameData sInstance = null;
		/// <summary>
		/// 构造
		/// </summary>
		private GameData()
		{
			// Each Init helper creates the containers that the public methods later call Add or
			// AddRange on. Code that touches RoleInfo, the street tables or Mail_list relies on
			// them existing from here on.
			RoleInfoInit();
			StreetDataInit();
			AccountInfo = new protocol.PtCntUserInfo();
			MallInfoList = new Dictionary<int, PtCntGoodsMallInfo>();
			DogMallList = new Dictionary<int, PtCntDogMallInfo>();
			PatternMallList = new Dictionary<int, PtCntPatternMallInfo>();
			choosedog = true;
			firstloaddata = true;
			HasOffLineFriendApply = 0;
			MailDataInit();
			LBSAddrExploreList = new PtIntKeyValueList();
			FirstStartGameInit();
			ReadAccountInfo();
		}
		/// <summary>
		/// Rebuilding the singleton reruns every Init step, including the PlayerPrefs account read.
		/// Any reference kept elsewhere to the old object or its collections still points at the
		/// old data. Scene_AS must be assigned beforehand, because its gameObject is read before
		/// anything is reset.
		/// </summary>
		public void ReSetGameDate()
		{
			GameObject.Destroy (Scene_AS.gameObject);
			sInstance = null;
			sInstance = new GameData();
			System.GC.Collect();
		}
		
		/// <summary>
		/// Creates the object on first read, so whichever caller comes first pays for the
		/// constructor's PlayerPrefs reads.
		/// </summary>
		public static GameData instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new GameData();
				}
				return sInstance;
			}
		}

        /// <summary>
        /// Replaced wholesale by UpdateScrollerList. The sign next to it starts at -1, and in this
        /// file it is only ever set to 1, when a new broadcast list has been stored.
        /// </summary>
        public PtCntUserBroadList MesgScrollerList = new PtCntUserBroadList();
		public int MesgScr_requset_sign = -1;

		/// <summary>
		/// Clears the catalogue and then refills it keyed by GoodsID. Dictionary.Add throws on a
		/// repeated GoodsID, leaving the catalogue holding only the entries added before that one.
		/// </summary>
		public void SetMallInfoList(PtCntGoodsMallList mallgoodslist)
		{
			MallInfoList.Clear();
			foreach (PtCntGoodsMallInfo v in mallgoodslist)
			{
				MallInfoList.Add(v.GoodsID, v);
			}
		}
		/// <summary>
		/// 设置宠物商城
		/// </summary>
		/// <param name="malldoglist"></param>
		public void SetDogMallList(PtCntDogMallList malldoglist)
		{
			// Same clear-and-refill as SetMallInfoList, keyed by DogItemID; a repeated ID throws
			// part way through.
			DogMallList.Clear();
			foreach (PtCntDogMallInfo v in malldoglist)
			{
				DogMallList.Add(v.DogItemID, v);
			}
		}
		/// <summary>
		/// 设定装饰商城
		/// </summary>
		/// <param name="mallpatternlist"></param>
		public void SetPatternMallList(PtCntPatternMallList mallpatternlist)
		{
			// Same clear-and-refill, keyed by PatternID.
			PatternMallList.Clear();
			foreach (PtCntPatternMallInfo v in mallpatternlist)
			{
				PatternMallList.Add(v.PatternID, v);
			}
		}
		public PtCntUserTaskList PlayerTaskList;
		/// <summary>
		/// Always stores the new task list. Only when a tutorial UI exists does it also reset the
		/// tutorial and, for the current scene, hand control to that scene's manager when the
		/// tutorial reports the listed task ID (1009, 1016 or 1018) as current and unfinished.
		/// </summary>
		public void ReSetPlayerTaskList(PtCntUserTaskList newtasklist)
		{
			PlayerTaskList = newtasklist;
			if(UITutorial.instance != null)
			{
				UITutorial.instance.ReSetCurTutorial(newtasklist);
				// Scenes other than house, street and park fall through to default, so only the
				// tutorial reset happens for them.
				switch(newGameMain.instance.curScene)
				{
				case newGameMain.GameScene._GAMEHOUSE:
					if(UITutorial.instance.CheckCurTaskAndUnFinished(1009))
					FurniControlManager.instance.DisposeCollectTask();
					break;
				case newGameMain.GameScene._GAMESTREET:
					if(UITutorial.instance.CheckCurTaskAndUnFinished(1016))
						StreetManager.instance.DisposeEventTask();
					break;
				case newGameMain.GameScene._GAMEPARK:
					if(UITutorial.instance.CheckCurTaskAndUnFinished(1018))
						ParkRayCast.instance.DisposeCatchAnimalTask();
					break;
				default:
					break;
				}
			}
		}
		public bool NeverExChangeGoldFlag = true;
		public bool PlayHavenFlag = true;
		#region 游戏存档
		public bool HasUnReadMail;
		public bool choosedog;
		public bool firstloaddata;
		public int HasOffLineFriendApply;
		/// <summary>
		/// 角色信息
		/// </summary>
		public PtCntUserRoleInfo RoleInfo;
		
		public PtIntKeyValueList LBSAddrExploreList;
		
		/// <summary>
		/// 账户信息
		/// </summary>
		public PtCntUserInfo AccountInfo;
		public Dictionary<int, PtCntGoodsMallInfo> MallInfoList;
		public Dictionary<int, PtCntDogMallInfo> DogMallList;
		public Dictionary<int, PtCntPatternMallInfo> PatternMallList;

		public SortedDictionary<int, PtCntUserFriendInfo> FriendList;
		public PtUserBabyDogInfo BabyDogInfo;

		/// <summary>
		/// new int() is 0; RoleInfoInit overwrites it with the freshly built role's HouseNo.
		/// </summary>
		public int StreetStartHouseNO = new int();
		/// <summary>
		/// One entry per dog at most, with the time its coin-drop timer was last restarted; filled
		/// by CheckForDogDrop.
		/// </summary>
		public List<DogDropInfo> DogDropList;
		
		public string m_Account;
		public string m_Password;
		public string m_Maccode;

		public bool isguest_login;

		public PtCntUserRoleInfo VisitUserRoleInfo;
		public int visituserselectdog;//标记阅读的
		public int visituserselectdogID;//UserDogID
		public VISIT_BEHAVIOUR Visit_Behaviour;
		
		//获取游戏中的信息
		public short Game_ID;
		public int Game_TopScore;
		public byte Game_Mode;
		
		public int GameToy_ID;
		public string GameToy_Unique;

		public byte DogContestType;//参赛类型
		
		public int TurnplateGroupID;//转盘礼包ID
		
		public int UseShampooID;//使用道具清洁宠物湿猎狗时的选择ID
		#region 街景
		/// <summary>
		/// Keyed by house number, holding the lodger info from GetStreetLodgerListOK; Hashtable.Add
		/// throws if a house number is already present.
		/// </summary>
		public Hashtable StreetPlayer;
		// 街景玩家信息
		public int street_start;
		// 街景终点;
		public int street_end;
		// 街道事件 key=>houseNo; value=>StreetEventInfo
		public Dictionary<int, PtCntStreetEventInfo> StreetEvent;
		// 事件开始
		public int event_start;
		// 事件结束;
		public int event_end;
		
		public bool StreetFristFlag;
		#endregion
		public string TheRandomAwardID;

        private AudioSource puton_cloth;

        /// <summary>
        /// Created on first use from the prefab path and then cached. Unity's == null is also true
        /// for a destroyed object, so if the sound's GameObject is destroyed (for example by a
        /// scene unload) the next read builds a new one.
        /// </summary>
        public AudioSource PutOn_Cloth
        {
            get
            {
                if (puton_cloth == null)
                {
                    puton_cloth = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/puton_cloth").audio;
                }
                return puton_cloth;
            }
        }

        private AudioSource putoff_cloth;

        /// <summary>
        /// Same lazy create-and-cache pattern as PutOn_Cloth, with its own prefab.
        /// </summary>
        public AudioSource PutOff_Cloth
        {
            get
            {
                if (putoff_cloth == null)
                {
                    putoff_cloth = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/putoff_cloth").audio;
                }
                return putoff_cloth;
            }
        }

        private AudioSource open_door;

        public AudioSource Open_Door
        {
            get
            {
                if (open_door == null)
                {
                    open_door = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/open_door").audio;
                }
                return open_door;
            }
        }
        private AudioSource putdown_furni;

        public AudioSource PutDown_Furni
        {
            get
            {
                if (putdown_furni == null)
                {
                    putdown_furni = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/putdown_furni").audio;
                }
                return putdown_furni;
            }
        }
		//设置头像单张背景
		public WWW set_image;

		/// <summary>
		/// The scene's background audio. OpCloseMusicEffect plays or stops it and ReSetGameDate
		/// destroys its GameObject, so both need it set first.
		/// </summary>
		public AudioSource Scene_AS;
		#endregion

		/// <summary>
		/// 初始化角色信息
		/// </summary>
		private void RoleInfoInit()
		{
			// Builds an empty role with fresh dog, goods and buff lists, plus empty friend and
			// drop containers, so the Add and AddRange helpers below have something to write into
			// before the server sends data.
			RoleInfo = new PtCntUserRoleInfo();
			RoleInfo.DogList = new PtCntUserDogList();
			RoleInfo.GoodsBag = new PtCntUserGoodsList();
			RoleInfo.DogList = new PtCntUserDogList();
			RoleInfo.AddBuffList = new PtCntUserAddBuffList();
			FriendList = new SortedDictionary<int, PtCntUserFriendInfo>();
			DogDropList = new List<DogDropInfo>();
			// Copies HouseNo from the role object just built, which holds whatever default the
			// protocol type's constructor gives.
			StreetStartHouseNO = RoleInfo.HouseNo;
		}

		/// <summary>
		/// 更新钻石数量
		/// </summary>
		/// <param name="diamond_Num"></param>
		public void UpdataRoleDiamond(int diamond_Num)
		{
			// Cash lives on AccountInfo, not RoleInfo; the UI diamond counter is pushed the same
			// value.
			AccountInfo.Cash = diamond_Num;
			InfoExChange.instance.SetPlayerDiamondNum(diamond_Num);
		}

		/// <summary>
		/// 更新账户信息
		/// </summary>
		/// <param name="account_Info"></param>
		public void UpdataAccountInfo(PtCntUserInfo account_Info)
		{
			// Replaces the whole account object, then refreshes the diamond display from the new
			// object's Cash.
			AccountInfo = account_Info;
			InfoExChange.instance.SetPlayerDiamondNum(AccountInfo.Cash);
		}

		/// <summary>
		/// 修改角色资料
		/// </summary>
		/// <param name="newroleinfo"></param>
		public void ModifyRoleInfo(PtCntUserRoleInfo newroleinfo)
		{
			// Only these seven profile fields are copied; level, gold, lists and every other
			// RoleInfo member stay as they were.
			RoleInfo.RoleName = newroleinfo.RoleName;
			RoleInfo.Birthday = newroleinfo.Birthday;
			RoleInfo.Blood = newroleinfo.Blood;
			RoleInfo.Gender = newroleinfo.Gender;
			RoleInfo.City = newroleinfo.City;
			RoleInfo.Country = newroleinfo.Country;
			RoleInfo.Signature = newroleinfo.Signature;
			InfoExChange.instance.ModifyRoleInfo();
		}

		public void UpdataUnLockGoods(string UnLockGoods)
		{
			RoleInfo.UnlockGoods = UnLockGoods;
		}

		public void UpdateUnLockDogs(string UnLockDogs)
		{
			RoleInfo.UnlockDogs = UnLockDogs;
		}

		/// <summary>
		/// 修改宠物名字
		/// </summary>
		/// <param name="dogid"></param>
		/// <param name="dogname"></param>
		public void UpdateDogName(int dogid, string dogname)
		{
			// Finds the first dog with the matching UserDogID, sets its NickName and routes it
			// through UpdataDogsInfo, which keeps equipment and motions and notifies the UI. If no
			// dog matches, nothing changes; the return ends the walk right after the list has been
			// written.
			foreach(PtCntUserDogInfo ckPt in RoleInfo.DogList)
			{
				if(ckPt.UserDogID == dogid)
				{
					PtCntUserDogInfo newdog = new PtCntUserDogInfo();
					newdog = ckPt;
					newdog.NickName = dogname;
					UpdataDogsInfo(newdog);
					return;
				}
			}
		}

		/// <summary>
		/// 升级时恢复宠物体力
		/// </summary>
		public void LevelUpdateDogEnergy()
		{
			// An index loop is used because each UpdataDogsInfo call writes back into
			// RoleInfo.DogList while it is being walked. Only dogs with State 0 get Bones set to
			// C_MaxBones.
			for(int i = 0; i < RoleInfo.DogList.Count; i++)
			{
				PtCntUserDogInfo ckPt = (PtCntUserDogInfo)RoleInfo.DogList[i];
				if(ckPt.State == 0)
				{
					PtCntUserDogInfo newdog = new PtCntUserDogInfo();
					newdog = ckPt;
					newdog.Bones = ckPt.C_MaxBones;
					UpdataDogsInfo(newdog);
				}
			}
		}

		/// <summary>
		/// 更新角色信息
		/// </summary>
		/// <param name="role_Info"></param>
		public void UpdataRoleInfo(PtCntUserRoleInfo role_Info)
		{
			// The incoming role info is taken as a header only. The five collections are moved
			// over from the current RoleInfo before the swap, so bag, dogs, rooms, buffs and
			// gathered items survive. For example, a level-up packet keeps the 12 items already in
			// the bag.
			role_Info.GoodsBag = RoleInfo.GoodsBag;
			role_Info.DogList = RoleInfo.DogList;
			role_Info.RoomList = RoleInfo.RoomList;
			role_Info.AddBuffList = RoleInfo.AddBuffList;
			role_Info.GatherList = RoleInfo.GatherList;
			RoleInfo = role_Info;	
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
			{
                if (GetDropManager.instance != null)
                {
                    // Level and Exp are passed by ref together with the drop manager's accumulated
                    // normal exp, so the helper can rewrite both on RoleInfo in the house scene.
                    DataAnalysis.ExpForChange(false, ref RoleInfo.Level, ref RoleInfo.Exp, GetDropManager.instance.Get_NormalExp_AllValue);
                }
			}
			InfoExChange.instance.SetPlayerInfoForPropertyUpdate();
		}		

		/// <summary>
		/// 设置用户物品
		/// </summary>
		/// <param name="good_list"></param>
		public void SetUserGoodsBag(PtCntUserGoodsList good_list)
		{
			// Appends rather than replaces: calling it twice with the same 3-item list leaves 6
			// entries in the bag.
			RoleInfo.GoodsBag.AddRange(good_list);
		}

		/// <summary>
		/// 设置用户宠物
		/// </summary>
		/// <param name="dog_list"></param>
		public void SetUserDogList(PtCntUserDogList dog_list)
		{
			// Appends, like SetUserGoodsBag, so repeated calls add duplicate dogs.
			RoleInfo.DogList.AddRange(dog_list);
		}
		/// <summary>
		/// 设置用户信息
		/// </summary>
		/// <param name="role_info"></param>
		public void SetUserRoleList(PtCntUserRoleInfo role_info)
		{
			// Unlike UpdataRoleInfo, this replaces RoleInfo together with all of its lists.
			RoleInfo = role_info;
		}

		/// <summary>
		/// 设置收藏物品
		/// </summary>
		/// <param name="gatherlist"></param>
		public void SerUserGatherList(PtCntUserGatherList gatherlist)
		{
			// Appends to RoleInfo.GatherList, which must already exist on the current role object.
			RoleInfo.GatherList.AddRange(gatherlist);
		}

		/// <summary>
		/// 更新金币数量
		/// </summary>
		/// <param name="gold_Num"></param>
		public void UpdataRoleGold(int gold_Num)
		{
			RoleInfo.Gold = gold_Num;
			InfoExChange.instance.SetPlayerGoldNum(gold_Num);
		}

		/// <summary>
		/// 更新用户宠物信息
		/// </summary>
		/// <param name="dog_Info"></param>
		public void UpdataDogsInfo(PtCntUserDogInfo dog_Info)
		{
			// Matches by UserDogID and replaces that slot. EquipList and MotionList are first
			// taken from the stored entry, so the update never overwrites them. The UI is told
			// only when a dog-selection manager exists; unknown IDs are ignored.
			for(int i = 0; i < RoleInfo.DogList.Count; i++)
			{
				PtCntUserDogInfo ckPt = (PtCntUserDogInfo)RoleInfo.DogList[i];
				if(ckPt.UserDogID == dog_Info.UserDogID)
				{
					//保留ckPt原有的装备以及动作属性
					dog_Info.EquipList = ckPt.EquipList;
					dog_Info.MotionList = ckPt.MotionList;
					RoleInfo.DogList[i] = dog_Info;
					if(newGameMain.instance.selectDogManager != null)
						InfoExChange.instance.ModifyDogInfo();
					return;
				}
			}
		}
		/// <summary>
		/// 掉落硬币检测
		/// </summary>
		/// <param name="doginfo"></param>
		public void CheckForDogDrop(PtCntUserDogInfo doginfo)
		{
			// The drop timer starts only when all four stats are at or above
			// COIN_FALLDOWN_START_VALUE. If food, water and clean are at the threshold but
			// intimacy is one below, nothing is added and any existing entry stays as it was.
			if(doginfo.Food >= DogsGameDefines.COIN_FALLDOWN_START_VALUE 
				&& doginfo.Water >= DogsGameDefines.COIN_FALLDOWN_START_VALUE 
				&& doginfo.Clean >= DogsGameDefines.COIN_FALLDOWN_START_VALUE 
				&& doginfo.Intimacy >= DogsGameDefines.COIN_FALLDOWN_START_VALUE)
			{
				// Removing the dog's old entry before adding a new one restarts its timer and
				// keeps DogDropList at one entry per dog.
				for(int i = 0; i < DogDropList.Count; i++)
				{
					if(DogDropList[i].dogid == doginfo.UserDogID)
					{
						DogDropList.RemoveAt(i);
						break;
					}
				}
				DogDropInfo di = new DogDropInfo();
				di.starttime = Time.realtimeSinceStartup;
				di.dogid = doginfo.UserDogID;
				DogDropList.Add(di);
			}
		}

        /// <summary>
        /// 通过dog_id获取角色当前狗对象
        /// </summary>
        /// <param name="dog_id"></param>
        public PtCntUserDogInfo GetCntDogInfoByDogID(int dog_id)
        {
            // Returns the first dog with this UserDogID. When none matches, it returns a freshly
            // constructed info instead of null, so callers can't test for null to detect absence.
            for (int i = 0; i < RoleInfo.DogList.Count; i++)
            {
                PtCntUserDogInfo ckPt = (PtCntUserDogInfo)RoleInfo.DogList[i];
                if (dog_id == ckPt.UserDogID)
                {
                    return ckPt;
                }
            }
            return new PtCntUserDogInfo();
        }
        /// <summary>
        /// 通过dog_id查找到宠物的Info
        /// </summary>
        /// <param name="dog_id"></param>
        /// <param name="dog_info"></param>
        public void GetCntDogInfoByDogID(int dog_id, out PtCntUserDogInfo dog_info)
        {
            // out-parameter form of the lookup above, with the same first-match rule and the same
            // freshly constructed fallback.
            for (int i = 0; i < RoleInfo.DogList.Count; i++)
            {
                PtCntUserDogInfo ckPt = (PtCntUserDogInfo)RoleInfo.DogList[i];
                if (dog_id == ckPt.UserDogID)
                {
                    dog_info = ckPt; ;
                    return;
                }
            }
            dog_info = new PtCntUserDogInfo();
        }

		/// <summary>
		/// 检测当前角色是否有该buff
		/// </summary>
		/// <param name="buff_type"></param>
		/// <returns></returns>
		public bool CheckUserBuffer(EnumAddBuffType buff_type)
		{
			// True if any buff of this type has an ExpireTime later than the game's local time.
			// DateTime.Parse throws FormatException on a string it can't read, and an expired buff
			// of the same type doesn't stop a later valid one from matching.
			foreach(PtCntUserAddBuffInfo buff in RoleInfo.AddBuffList)
			{
				if(buff.AddBuffType == (int)buff_type && System.DateTime.Parse(buff.ExpireTime) > GameTimeManager.instance.Local_Time)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// 判断玩家是否是月卡会員
		/// </summary>
		/// <returns></returns>
		public bool CheckUserMember()
		{
			
			// The comparison is strict, so a membership whose expiry equals the local time exactly
			// counts as expired; an unparsable MemberExpireTime throws.
			if(System.DateTime.Parse(RoleInfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Replaces the bag entry with the same UniqueID; unlike ReceiveUserGoods, an unknown
		/// UniqueID is not added.
		/// </summary>
		public void UpdateUserGoods(PtCntUserGoodsInfo usergoods)
		{
			for(int i=0;i < RoleInfo.GoodsBag.Count;i++)
			{
				if(((PtCntUserGoodsInfo)RoleInfo.GoodsBag[i]).UniqueID == usergoods.UniqueID)
				{
					RoleInfo.GoodsBag[i] = usergoods;
					return;
				}
			}
		}

		/// <summary>
		/// 接收玩家物品
		/// </summary>
		/// <param name="usergoods"></param>
		public void ReceiveUserGoods(PtCntUserGoodsInfo usergoods)//消耗道具获得
		{
			// In the park, an update for goods 59001 also writes its count into the park tool
			// label, using Num before any deduction below.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK)
			{
				if(usergoods.GoodsID == 59001)
				{
					ParkRayCast.instance.toolNum.Text = usergoods.Num.ToString();
				}
			}
			Debug.Log(usergoods.GoodsID+"  "+usergoods.C_GoodsName);
			for(int i=0;i < RoleInfo.GoodsBag.Count;i++)
            {
				PtCntUserGoodsInfo _usergoods = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[i];
				
				if(_usergoods.UniqueID == usergoods.UniqueID)
				{
					Debug.Log(_usergoods.GoodsID);
					// In the house scene, goods still pending in the furniture-collect tally are
					// subtracted before storing. If the server sends Num 10 and the tally holds 3
					// for that GoodsID, the bag records 7. The passed object itself is changed.
					if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && GetDropManager.instance != null)
					{
						if(GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(_usergoods.GoodsID))
						{
							usergoods.Num -= GetDropManager.instance.Get_FurniCollect_AllGoods[_usergoods.GoodsID];
						}
					}
					RoleInfo.GoodsBag[i] = usergoods;
					return;
				}
			}
			// Same deduction for goods not yet in the bag, which are then appended as a new entry.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && GetDropManager.instance != null)
			{
				if(GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(usergoods.GoodsID))
				{
					usergoods.Num -= GetDropManager.instance.Get_FurniCollect_AllGoods[usergoods.GoodsID];
				}
			}
			RoleInfo.GoodsBag.Add(usergoods);
		}
		
		/// <summary>
		/// Matches by UniqueID; unknown items are ignored.
		/// </summary>
		public void ConsumeUserGoods(PtCntUserGoodsInfo usergoods)
		{
			for(int i=0;i < RoleInfo.GoodsBag.Count;i++)
			{
				PtCntUserGoodsInfo _usergoods = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[i];
				
				if(_usergoods.UniqueID == usergoods.UniqueID)
				{
					// A count of zero removes the entry from the bag; any other count replaces the
					// stored entry.
					if(usergoods.Num == 0)
					{
						RoleInfo.GoodsBag.Remove(_usergoods);
					}
					else
					{
						RoleInfo.GoodsBag[i] = usergoods;
					}
					return;
				}
			}
		}
		
		/// <summary>
		/// VisitUserRoleInfo isn't created by the constructor, so it must be assigned before this
		/// is called.
		/// </summary>
		public void GetVisitUserDogsList(PtCntUserDogList dogslist)
		{
			VisitUserRoleInfo.DogList = dogslist;
		}
		
		/// <summary>
		/// Meant to follow GetVisitUserDogsList. Each visited dog is spawned through newGameMain,
		/// tagged with the visited user's ID.
		/// </summary>
		public void AddVisitUserDogs()
		{
			foreach(PtCntUserDogInfo visitdoginfo in VisitUserRoleInfo.DogList)
			{
				newGameMain.instance.AddDogInFriendsList(visitdoginfo.DogItemID, visitdoginfo.UserDogID, VisitUserRoleInfo.UserID);
			}
		}

		public void NotifyAddFriend(PtCntUserFriendInfo friendinfo)
		{
			// SortedDictionary.Add throws if this friend ID is already listed. When the player is
			// standing in that user's house or backyard, Visit_Behaviour switches to the matching
			// friend mode.
			FriendList.Add(friendinfo.FriendUserID, friendinfo);
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{
				if(friendinfo.FriendUserID == VisitUserRoleInfo.UserID)
					Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
			}
			else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
			{
				if(friendinfo.FriendUserID == VisitUserRoleInfo.UserID)
					Visit_Behaviour = VISIT_BEHAVIOUR.Friend_BackYard;
			}	
		}
		
		public void NotifyDelFriend(int frienduserid)
		{
			// Removing an unknown ID is a silent no-op. The visit mode flips to the matching
			// non-friend variant when the removed friend is the one being visited.
			FriendList.Remove(frienduserid);
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{
				if(frienduserid == VisitUserRoleInfo.UserID)
					Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
			}
			else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
			{
				if(frienduserid == VisitUserRoleInfo.UserID)
					Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_BackYard;
			}	
		}
		//在游戏中获取角色基本信息
		public void SetGameInfo(short gameid, byte gamemode, int score)
		{
			Game_ID = gameid;
			Game_Mode = gamemode;
			Game_TopScore = score;	
		}			
		
		/// <summary>
		/// 获取消息列表
		/// </summary>
		/// <param name="list"></param>
        public void UpdateScrollerList(System.Collections.ArrayList list)
        {
			// New broadcasts are dropped while the parental talk setting is off, on null, and when
			// the list isn't a PtCntUserBroadList. Setting the sign to 1 marks that a fresh list
			// is waiting.
			if(!IsPGTalkSet)
				return;
			if(list == null)
				return;
			if(list is PtCntUserBroadList)
			{
				MesgScrollerList = list as PtCntUserBroadList;
				Debug.Log("!!!!!!!!!!!------------------------------!"+MesgScrollerList.Count);
				MesgScr_requset_sign = 1;
			}
        }
        /// <summary>
        /// 缓存购物袋里使用过的清洁剂
        /// </summary>
        /// <param name="shampooid"></param>
        public void UseGoodsForShampoo(int shampooid)
        {
            UseShampooID = shampooid;
        }

		public void BagUseDogGoods(int targetuserid, int targetuserdogid, int dogrestoregoodsid, int acttimelen, int addmaturity, int addgold, int addexp)
		{
			// Uses the first bag item whose GoodsID matches, and sends the request that fits its
			// goods class with that item's UniqueID. Classes not listed send nothing. The bag
			// itself isn't changed here.
			foreach(PtCntUserGoodsInfo ckPt in RoleInfo.GoodsBag)
			{
				if(dogrestoregoodsid == ckPt.GoodsID)
				{
					switch(ckPt.C_GoodsClass)
					{
					case EnumGoodsClass.EGC_DogCare:
						NetControl.instance.netbase.UseDogCareGoods(targetuserid, targetuserdogid, dogrestoregoodsid, ckPt.UniqueID, acttimelen, addmaturity, addgold, addexp);
						break;
					case EnumGoodsClass.EGC_DogBuffer:
						NetControl.instance.netbase.UseDogBuffGoods(targetuserdogid, dogrestoregoodsid, ckPt.UniqueID);
						break;
					case EnumGoodsClass.EGC_DogRestore:
						NetControl.instance.netbase.UseDogRestoreGoods(targetuserid, targetuserdogid, dogrestoregoodsid, ckPt.UniqueID, acttimelen, addmaturity, addgold, addexp);
						break;
					case EnumGoodsClass.EGC_DogUpgrade:
						NetControl.instance.netbase.UseDogUpgradeGoods(targetuserid, targetuserdogid, dogrestoregoodsid, ckPt.UniqueID);
						break;
					case EnumGoodsClass.EGC_RoleUpgrade:
						NetControl.instance.netbase.UseRoleUpgradeGoods(dogrestoregoodsid, ckPt.UniqueID);
						break;
					default:
						break;
					}
					// Returns after the first match even when its class sent nothing, so other bag
					// entries with the same GoodsID are never tried.
					return;
				}
			}
		}
		
		
		public void UseDogGoodsSuccess(PtCntUserDogInfo dog_info)
		{
			// Same slot replacement as UpdataDogsInfo, keeping equipment and motions, but this one
			// always notifies InfoExChange.
			for(int i = 0; i < RoleInfo.DogList.Count; i++)
			{
				PtCntUserDogInfo ckPt = (PtCntUserDogInfo)RoleInfo.DogList[i];
				if(ckPt.UserDogID == dog_info.UserDogID)
				{
					//保留ckPt原有的装备以及动作属性
					dog_info.EquipList = ckPt.EquipList;
					dog_info.MotionList = ckPt.MotionList;
					RoleInfo.DogList[i] = dog_info;
					InfoExChange.instance.ModifyDogInfo();
					return;
				}
			}
		}
		
		#region 街道数据
		// 街景数据初始化
		private void StreetDataInit()
		{
			// The bounds start inverted, at Int32.MaxValue and -1, so the first house number seen
			// becomes both the minimum and the maximum.
			StreetPlayer = new Hashtable();
			street_start = Int32.MaxValue;
			street_end = -1;
			StreetEvent = new Dictionary<int, PtCntStreetEventInfo>();
			event_start = Int32.MaxValue;
			event_end = -1;
		}
		
		// 重设街景数据
		public void ResetStreetData()
		{
			// Restores the inverted bounds as well as clearing both tables; needed before loading
			// a street whose house numbers overlap the old one, since both tables reject duplicate
			// keys.
			StreetPlayer.Clear();
			StreetEvent.Clear();

			street_start = Int32.MaxValue;
			street_end = -1;

			event_start = Int32.MaxValue;
			event_end = -1;
		}
		
		// 接收街景玩家信息
		public void GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList)
		{
			// Adds every lodger keyed by HouseNo and widens street_start and street_end to the
			// smallest and largest house seen. From the reset bounds, houses 12, 15 and 13 give a
			// start of 12 and an end of 15.
			int checkStart = int.MaxValue;
			int checkEnd = int.MinValue;
			
			foreach(PtCntStreetLodgerInfo streetInfo in streetLodgerList)
			{
				if(streetInfo.HouseNo > checkEnd)
				{
					checkEnd = streetInfo.HouseNo;
				}
				if(streetInfo.HouseNo < checkStart)
				{
					checkStart = streetInfo.HouseNo;
				}
				
				// Throws if this house number was already loaded, which aborts the rest of the
				// list.
				StreetPlayer.Add(streetInfo.HouseNo, streetInfo);
				// The bounds only widen; shrinking them needs ResetStreetData.
				street_start = streetInfo.HouseNo <= street_start ? streetInfo.HouseNo : street_start;
				street_end = streetInfo.HouseNo >= street_end ? streetInfo.HouseNo : street_end;
			}
						

		}
		
		// 刷新街道事件
		public void RefreshStreetEvent(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist)
		{
			// 移除已滚出视线事件
			if (startHouseNo >= event_end)
			{
				// Moving forward, the old window keeps 10 houses of overlap. From a window of 0 to
				// 19, a request for 20 to 39 gives 10 to 39. On the first call the window is still
				// inverted (Int32.MaxValue and -1), so the window becomes exactly the requested
				// range.
				event_start = event_start < event_end ? startHouseNo-10 : startHouseNo;
				event_end = endHouseNo;
			}
			else
			{
				// Moving back, the overlap goes on the other side. From a window of 20 to 39, a
				// request for 0 to 19 gives 0 to 29.
				event_end = event_start < event_end ? endHouseNo+10 : endHouseNo;
				event_start = startHouseNo;
			}
			
			int index = 0;
			// Events outside the new window are collected first and removed after the loop,
			// because a Dictionary can't be changed while it is being enumerated. The array is
			// sized for every entry in case all of them fall out.
			int[] ckpt = new int[StreetEvent.Count];
			foreach (KeyValuePair<int, protocol.PtCntStreetEventInfo> entry in StreetEvent)
			{
				if (entry.Value.HouseNo <= event_end && entry.Value.HouseNo >= event_start)
				{
						continue;
				}
				ckpt[index++] = entry.Value.HouseNo;
			}

			for ( int i = 0; i < index; ++i)
			{
				StreetEvent.Remove(ckpt[i]);

			}
			//处理主场景没有数据的bug
			int count=0;
			// isCurHouseNo stays true until an event at the player's own house is seen.
			bool isCurHouseNo = true;
			foreach(PtCntStreetEventInfo streetEventInfo in streeteventlist)
			{
				// While StreetFristFlag is set and no event at the player's house has appeared,
				// the last event in the list is stored under RoleInfo.HouseNo instead of its own
				// house. For example, in a 3-event list with none at home, the third is filed
				// under the player's house; if the second is at home, the third is stored
				// normally.
				if(StreetFristFlag && isCurHouseNo)
				{
					if((count=count+1)==streeteventlist.Count)
					{
						StreetEvent.Add(RoleInfo.HouseNo, streetEventInfo);	
						continue;
					}
				}
				Debug.Log(streetEventInfo.HouseNo + "  " + streetEventInfo.EventID);
				if(RoleInfo.HouseNo == streetEventInfo.HouseNo)
				{
					isCurHouseNo = false;
				}
				// Dictionary.Add throws if this house already holds an event kept from the
				// previous window.
				StreetEvent.Add(streetEventInfo.HouseNo, streetEventInfo);
			}
		}
		#endregion
		/// <summary>
		/// -1 means no login-streak value has arrived yet. Setting the property while in the house
		/// scene with its UI loaded also shows the daily reward panel.
		/// </summary>
		public int continuedays = -1;
		public int Continue_Days
		{
			get
			{
				return continuedays;
			}
			set
			{
				continuedays = value;
				if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
					&& UIHouse.instance != null)
				{
					UIHouse.instance.DailyRewardShow();
				}
			}
		}
		
		
		public void SetContinousLoginAwardDays(int days)//连续登入7 取其中某天奖励
		{
			// Goes through the property rather than the field so that the setter's UI refresh
			// runs.
			Continue_Days = days;
		}
		
		#region 玩家基础游戏设定
		private bool IsFirstStartGame;
		/// <summary>
		/// 游戏首次启动初始化以及账户信息初始化
		/// </summary>
		private void FirstStartGameInit()//游戏第一次启动读取
		{
			// Compares a stored marker with the literal. A match means an earlier launch already
			// ran this step, and the marker is simply written again.
			if (PlayerPrefs.HasKey("Fisrtstart") && PlayerPrefs.GetString("Fisrtstart") == "1.1.2")
			{
				PlayerPrefs.SetString("Fisrtstart", "1.1.2");
				IsFirstStartGame = false;
			}
			else
			{
				IsFirstStartGame = true;
				// On a first start, the last-login account and password keys are cleared unless a
				// RemPW value exists and is negative. The marker is then written, so the next
				// launch takes the branch above.
				if (!PlayerPrefs.HasKey("RemPW") || PlayerPrefs.GetInt("RemPW") >= 0)
				{
					ClearLaseAccounInfo();
				}
				PlayerPrefs.SetString("Fisrtstart", "1.1.2");
			}

		}

		/// <summary>
		/// True once any bound account has been saved through SetBindAcc; the value itself isn't
		/// read here.
		/// </summary>
		public bool HasTieAccount
		{
			get
			{
				return PlayerPrefs.HasKey("BlindAccounttes1");
			}
		}

		public void SetBindAcc(string acc)
		{
			// An empty string is not saved, so the bind flag can't be set by an empty account
			// name.
			if(acc != string.Empty)
				PlayerPrefs.SetString("BlindAccounttes1", acc);
		}

		/// <summary>
		/// A player with no last successful account saved, or with an empty one saved, is treated
		/// as a guest.
		/// </summary>
		public bool IsGuestAccount
		{
			get
			{
				if (LastSucuessAccount == string.Empty)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Empty when nothing has been saved; SetLastSucessAccount writes this key and
		/// ClearLaseAccounInfo deletes it.
		/// </summary>
		public string LastSucuessAccount
		{
			get
			{
				if (PlayerPrefs.HasKey("pwsds"))
				{
					return PlayerPrefs.GetString("pwsds");
				}
				else
				{
					return string.Empty;
				}
			}
		}


		public string LastSucessPw
		{
			get
			{
				if (PlayerPrefs.HasKey("ok"))
				{
					return PlayerPrefs.GetString("ok");
				}
				else
				{
					return string.Empty;
				}
			}
		}
		
		/// <summary>
		/// 上次登陆的账户ID
		/// </summary>
		public int LastSucessID
		{
			// -1 when nothing has been saved yet.
			get
			{
				if (PlayerPrefs.HasKey("user|Name"))
				{
					return PlayerPrefs.GetInt("user|Name");
				}
				else
				{
					return -1;
				}
			}
			set
			{
				PlayerPrefs.SetInt("user|Name", value);
			}
		}

		/// <summary>
		/// Stores the account and password under two separate keys; ClearLaseAccounInfo removes
		/// exactly these two.
		/// </summary>
		public void SetLastSucessAccount(string acc, string pw)
		{
			PlayerPrefs.SetString("ok", pw);
			PlayerPrefs.SetString("pwsds", acc);
		}

		public void ClearLaseAccounInfo()
		{
			PlayerPrefs.DeleteKey("pwsds");
			PlayerPrefs.DeleteKey("ok");
		}
		#endregion
		
		#region 账户信息操作
		
		public Boolean HasLocalAccountData;
		public CtAccounINFO CurCountName;
		public SortedDictionary<string, CtAccounINFO> AccounDict;
		public SortedDictionary<long, PtCntUserMailInfo> Mail_list;
		public long Olderest_Mail_ID;
		public long Newest_Mail_ID;
		public long Mail_Count;
		public long NewMailCout;
		
		//创建一个新的账户信息
		public void CreatAcountInfo(string acc)//角色注册
		{
			// An account already saved locally is not duplicated: IsContainSetCurAccout makes it
			// current and this method returns.
			if(IsContainSetCurAccout(acc))
				return;
			CtAccounINFO NewAccountInfo = new CtAccounINFO();
			// The whole account keeps two saves in one minute apart; '|' and '*' separate the saved lists.
			NewAccountInfo.MainKey = System.DateTime.Now.ToString("yyyyMMddHHmm") + acc.Replace('|', '_').Replace('*', '_');
			NewAccountInfo.Account = acc;
			NewAccountInfo.AccountKey = NewAccountInfo.MainKey + "_n";
			NewAccountInfo.PWKey =  NewAccountInfo.MainKey + "_c";
			NewAccountInfo.SettingKey =  NewAccountInfo.MainKey + "_e";
			// The first 8 characters of the default setting are the flags in string order; the
			// remainder becomes the parent-control password.
			char[] setlist = DogsGameDefines.GameDefaultSetting.ToCharArray(0, 8);
			NewAccountInfo.IsRemPsw = setlist[0];
			NewAccountInfo.IsAutoLog = setlist[1];
			NewAccountInfo.IsMusic = setlist[2];
			NewAccountInfo.IsSound = setlist[3];
			NewAccountInfo.IsFacebook = setlist[4];
			NewAccountInfo.IsTwitter = setlist[5];
			
			NewAccountInfo.IsParentMailBoxControl = setlist[6];
			NewAccountInfo.IsParentTalkControl =  setlist[7];
			NewAccountInfo.ParentControlPW = DogsGameDefines.GameDefaultSetting.Substring(8);
			
			
			
			// MainInfo is the three derived key names joined by '*', the exact form
			// ReadOneAccountInfo splits back into three parts. For a main key K, that gives
			// K_n*K_c*K_e.
			NewAccountInfo.MainInfo = NewAccountInfo.AccountKey + '*' + NewAccountInfo.PWKey + '*' + NewAccountInfo.SettingKey;
			
			// Add throws if the same main key already exists. That happens when two account names
			// sanitize to the same text in the same minute, such as "a|b" and "a*b".
			AccounDict.Add(NewAccountInfo.MainKey, NewAccountInfo);
			// CtAccounINFO is a struct, so CurCountName is a copy of the dictionary entry. Later
			// edits to it reach AccounDict only through UpdataDictData.
			CurCountName = AccounDict[NewAccountInfo.MainKey];
			
			PlayerPrefs.SetString(CurCountName.AccountKey, CurCountName.Account);
			PlayerPrefs.SetString(CurCountName.PWKey,CurCountName.Password);
			PlayerPrefs.SetString(CurCountName.SettingKey, DogsGameDefines.GameDefaultSetting);
			PlayerPrefs.SetString(CurCountName.MainKey, CurCountName.MainInfo);
			// Rewrites the '|'-joined list of all main keys and marks the new account as current,
			// so ReadAccountInfo finds it on the next launch.
			PlayerPrefs.SetString(DogsGameDefines.DefaultAccountInfo, CalAllCountInfoKey());
			PlayerPrefs.SetString(DogsGameDefines.CurConutMainKeyStr, CurCountName.MainKey);
			HasLocalAccountData = true;
			// May delete the oldest saved account if the list is now over the limit.
			CheckExtraAccount();
			
		}
		//计算当前帐户设置值
		private string CalGameSettingString(CtAccounINFO count)
		{
			// The character order must match the indexes used when reading the string back:
			// remember-password, auto-login, music, sound, Facebook, Twitter, parent mailbox,
			// parent talk, followed by the password. All flags on with password 1234 gives
			// "111111111234".
			string str = (count.IsRemPsw).ToString()+(count.IsAutoLog).ToString()
				+(count.IsMusic).ToString()+(count.IsSound).ToString()
				+(count.IsFacebook).ToString()+(count.IsTwitter).ToString()
				+(count.IsParentMailBoxControl).ToString()+(count.IsParentTalkControl).ToString()+count.ParentControlPW;
			Debug.Log(count.MainInfo + count.SettingKey + "str.............");
			return str;
		}
		//删除一条本地帐户信息
		public void DeleteOneConuntInfo(string dele_mainKey)
		{
			// Blanking MainKey here marks that a new current account must be picked below.
			if(dele_mainKey == CurCountName.MainKey)
			{
				CurCountName = new CtAccounINFO();
				CurCountName.MainKey = string.Empty;
			}
			// The indexer throws KeyNotFoundException for a main key that isn't loaded, before any
			// PlayerPrefs key is deleted.
			CtAccounINFO countTemp = AccounDict[dele_mainKey];
			PlayerPrefs.DeleteKey(countTemp.AccountKey);
			PlayerPrefs.DeleteKey(countTemp.PWKey);
			PlayerPrefs.DeleteKey(countTemp.SettingKey);
			PlayerPrefs.DeleteKey(countTemp.MainKey);
			AccounDict.Remove(dele_mainKey);
			// Deleting the last account clears the local-data flag and the saved key list.
			// Otherwise a replacement current account is picked and the list is rewritten without
			// the deleted key.
			if(AccounDict.Count == 0)
			{
				HasLocalAccountData = false;
				CurCountName = new CtAccounINFO();
				CountInfoName = string.Empty;
				PlayerPrefs.DeleteKey(DogsGameDefines.DefaultAccountInfo);
			}
			else
			{
				if(CurCountName.MainKey == string.Empty)
				{
					CurCountName = ReturnNextInfo();
				}
				PlayerPrefs.SetString(DogsGameDefines.CurConutMainKeyStr, CurCountName.MainKey);
				PlayerPrefs.SetString(DogsGameDefines.DefaultAccountInfo, CalAllCountInfoKey());
			}
			
		}
		
		//返回下一个本地帐户
		private CtAccounINFO ReturnNextInfo()
		{
			// As called from DeleteOneConuntInfo, with an empty current MainKey, this returns the
			// first account in the dictionary's sorted order. An empty dictionary yields an info
			// whose MainKey is empty.
			CtAccounINFO info = new CtAccounINFO();
			info.MainKey = string.Empty;
			foreach(CtAccounINFO count in AccounDict.Values)
			{
				
				if(CurCountName.MainKey == string.Empty)
				{
					info = count;
				}
					
				break;
			}
			return info;
		}
		//重新计算帐户的总kye字符
		private string CalAllCountInfoKey()
		{
			// Joins the main keys with '|' in the dictionary's sorted order: keys A, B and C give
			// "A|B|C", and no accounts gives an empty string.
			string str = string.Empty;
			foreach(CtAccounINFO count in AccounDict.Values)
			{
				if(str == string.Empty)
					str = count.MainKey;
				else
					str = str + '|' + count.MainKey;
			}
			return str;
		}
		
		//通过帐户名设置当前帐户信息
		public bool IsContainSetCurAccout(string acc)
		{
			// Besides answering, this switches the current account to the match and saves its key
			// as current. With no local data it always returns false.
			bool result = false;
			string MainKey_Cur = string.Empty;
			if(!HasLocalAccountData)
				return false;
			if(CurCountName.Account == acc)
				return true;
			foreach(CtAccounINFO count in AccounDict.Values)
			{
				if(count.Account == acc)
				{
					result = true;
					CurCountName = count;
					MainKey_Cur = count.MainKey;
					PlayerPrefs.SetString(DogsGameDefines.CurConutMainKeyStr, CurCountName.MainKey);
					break;
				}
			}
			return result;
		}

		private void CheckExtraAccount()
		{
			string keystr = string.Empty;
			// Deletes one account, the first in sorted order, only when the count is over
			// MaxSaveAccountData. The timestamp prefix on main keys means the first sorted key is
			// normally the earliest created. With a limit of 3, adding a fourth removes that first
			// one.
			if(AccounDict.Count > DogsGameDefines.MaxSaveAccountData)
			{
				foreach(CtAccounINFO count in AccounDict.Values)
				{
					if(keystr == string.Empty)
					{
						keystr = count.MainKey;
						DeleteOneConuntInfo(keystr);
						break;
					}
				}
			}
		}
		
		//读取本地帐户信息
		private void ReadAccountInfo()
		{
			// Starts from an empty state, so whatever PlayerPrefs holds fully defines the account
			// list.
			HasLocalAccountData = false;
			AccounDict = new SortedDictionary<string, CtAccounINFO>();
			CurCountName = new CtAccounINFO();
			string curKey = string.Empty;
			if(PlayerPrefs.HasKey(DogsGameDefines.DefaultAccountInfo))
			{
				CountInfoName = PlayerPrefs.GetString(DogsGameDefines.DefaultAccountInfo);
				HasLocalAccountData = true;
			}
			if(PlayerPrefs.HasKey(DogsGameDefines.CurConutMainKeyStr))
			{
				curKey = PlayerPrefs.GetString(DogsGameDefines.CurConutMainKeyStr);
			}
			// With no saved list, CountInfoName is empty and Split returns one empty string.
			// KeyList is therefore never empty, and the last-element fallback below can't go out
			// of range.
			string[] KeyList = CountInfoName.Split('|');
			for(int i = 0; i < KeyList.Length; i++)
			{
				// A key listed twice is loaded once; accounts that fail ReadOneAccountInfo are
				// simply left out.
				if(AccounDict.ContainsKey(KeyList[i]))
				{
					continue;
				}
				CtAccounINFO NewAccouInfo = new CtAccounINFO();
				NewAccouInfo.MainKey = KeyList[i];
				if(ReadOneAccountInfo(KeyList[i], out NewAccouInfo))
				{
					AccounDict.Add(NewAccouInfo.MainKey, NewAccouInfo);
				}
				
			}
			// With no saved current key, the last key in the saved list is used.
			if(curKey.Length < 1)
			{
				curKey = KeyList[KeyList.Length - 1];
			}
			// If the chosen key didn't load, only the list key is deleted and the local-data flag
			// is cleared. Accounts already read stay in AccounDict.
			if(AccounDict.ContainsKey(curKey))
			{
				CurCountName = AccounDict[curKey];
			}
			else	//account info broken...then delete history key
			{
				PlayerPrefs.DeleteKey(DogsGameDefines.DefaultAccountInfo);
				HasLocalAccountData = false;
			}	

			Debug.Log("load histroy acc info ok");
		}
		
		//读取单个账户信息
		private bool ReadOneAccountInfo(string accinfo_key, out CtAccounINFO curcountinnfo)
		{
			CtAccounINFO CountInfo = new CtAccounINFO();
			try
			{
				// The main key's value must split on '*' into exactly three key names (account,
				// password, settings); anything else rejects the account.
				string[] SetingKeyList = PlayerPrefs.GetString(accinfo_key).Split('*');
				if(SetingKeyList.Length != 3)
				{
					CountInfo.MainInfo = string.Empty;
					curcountinnfo = CountInfo;
					return false;
				}
				CountInfo.MainInfo = PlayerPrefs.GetString(accinfo_key);
				CountInfo.MainKey = accinfo_key;
				CountInfo.AccountKey = SetingKeyList[0];
				CountInfo.PWKey = SetingKeyList[1];
				CountInfo.SettingKey = SetingKeyList[2];
				
				CountInfo.Account = PlayerPrefs.GetString(SetingKeyList[0]);
				CountInfo.Password = PlayerPrefs.GetString(SetingKeyList[1]);
				string tempstr = PlayerPrefs.GetString(SetingKeyList[2]);
				// The settings string must be 12 characters: 8 flag characters plus a 4-character
				// parent-control password. Other lengths reject the account, as does any exception
				// caught below.
				if(tempstr.Length == 12)
				{
					char[] setlist = tempstr.ToCharArray(0, 8);
					CountInfo.IsRemPsw = setlist[0];
					CountInfo.IsAutoLog = setlist[1];
					CountInfo.IsMusic = setlist[2];
					CountInfo.IsSound = setlist[3];
					CountInfo.IsFacebook = setlist[4];
					CountInfo.IsTwitter = setlist[5];
					CountInfo.IsParentMailBoxControl = setlist[6];
					CountInfo.IsParentTalkControl = setlist[7];
					CountInfo.ParentControlPW = tempstr.Substring(8);
				}
				else
				{
					Debug.Log("Sth's Wrong....Tell...Alex.....");
					CountInfo.MainInfo = string.Empty;
					curcountinnfo = CountInfo;
					return false;
				}
				curcountinnfo = CountInfo;
				return true;
			}
			catch(Exception e)
			{
				Debug.Log(e.Source+"Error");
				CountInfo.MainInfo = string.Empty;
				curcountinnfo = CountInfo;
				return false;
			}
			
		}
		#endregion
		#region 游戏相关设定
		
		/// <summary>
		/// One saved local account: its PlayerPrefs key names, name, password and flag characters.
		/// The setters below write '1' for on and '0' for off. Being a value type, every copy read
		/// from AccounDict is independent.
		/// </summary>
		public struct CtAccounINFO
		{
			public string MainKey;
			/// <summary>
			/// The value stored under MainKey: AccountKey, PWKey and SettingKey joined by '*'.
			/// </summary>
			public string MainInfo;
			public string AccountKey;
			public string PWKey;
			public string SettingKey;
			
			//account
			public string Account;
			//password
			public string Password;
			//count setting info
			public char IsRemPsw;
			public char IsAutoLog;
			public char IsFacebook;
			public char IsMusic;
			public char IsSound;
			//add new option----1010
			public char IsTwitter;
			
			public char IsParentMailBoxControl;
			public char IsParentTalkControl;
			public string ParentControlPW;
		}
		
		//当前本地存储账户名

		public string CurCount 
		{
			get
			{
				
				// Empty when no local account data is loaded or the current account has an empty
				// name.
				if(HasLocalAccountData && CurCountName.Account.Length > 0)
				{
					return CurCountName.Account;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				// Writes the name under the current account's key and then copies the changed
				// struct back into AccounDict.
				CurCountName.Account = value;
				PlayerPrefs.SetString(CurCountName.AccountKey, value);
				UpdataDictData();
			}
			
		}
		
		//当前本地存储密码
		public string CurPW 
		{
			get
			{
				// Same rule as CurCount: empty unless local data exists and a password is stored.
				if(HasLocalAccountData && CurCountName.Password.Length > 0)
				{
					return CurCountName.Password;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				CurCountName.Password = value;
				PlayerPrefs.SetString(CurCountName.PWKey, value);
				UpdataDictData();
			}
		}

		//当前记录密码设置
		private bool CurPWSet
		{
			// With no local account, this reads as on. The setter, like every Cur*Set setter
			// below, rebuilds the whole 12-character settings string from CurCountName, saves it
			// under SettingKey and syncs AccounDict.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsRemPsw == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsRemPsw = '1';
				}
				else
				{
					CurCountName.IsRemPsw = '0';
				}
			PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
			UpdataDictData();
			}
		}
		//自动登入设置
		private bool CurLoginSet
		{
			// Unlike the others, auto-login reads as off when no local account exists.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsAutoLog == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsAutoLog = '1';
				}
				else
				{
					CurCountName.IsAutoLog = '0';
				}
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		
		//FacebookSet
		private bool CurFaceBookSet
		{
			// Reads as on without local account data.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsFacebook == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsFacebook = '1';
				}
				else
				{
					CurCountName.IsFacebook = '0';
				}
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		
		//音乐开关设置
		private bool CurMusicSet
		{
			// Reads as on without local account data; the setter updates only the saved string and
			// does not touch audio.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsMusic == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsMusic = '1';
				}
				else
				{
					CurCountName.IsMusic = '0';
				}
				Debug.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		//音效开关设置
		private bool CurSoundSet
		{
			// Reads as on without local account data; like the music flag, it changes only the
			// saved string.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsSound == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsSound = '1';
				}
				else
				{
					CurCountName.IsSound = '0';
				}
				Debug.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		
		//Twitter
		private bool CurTwitterkSet
		{
			// Reads as on without local account data.
			get
			{
				if(HasLocalAccountData)
				{
					if(CurCountName.IsTwitter == '1')
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsTwitter = '1';
				}
				else
				{
					CurCountName.IsTwitter = '0';
				}
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		
		//Mailbox
		private bool CurParentMailBoxSet
		{
			get
			{					
				// The two parent-control flags have no local-data check and read the current
				// struct as it is.
				if(CurCountName.IsParentMailBoxControl == '1')
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsParentMailBoxControl = '1';
				}
				else
				{
					CurCountName.IsParentMailBoxControl = '0';
				}
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}

		//Talk
		private bool CurParentTalkSet
		{
			get
			{					
				if(CurCountName.IsParentTalkControl == '1')
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if(value)
				{
					CurCountName.IsParentTalkControl = '1';
				}
				else
				{
					CurCountName.IsParentTalkControl = '0';
				}
				PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
				UpdataDictData();
			}
		}
		
		public bool IsRemPw
		{
			get
			{
					return true;
			}
			set
			{
			}
		}
		
		public bool IsAutoLog
		{
			get
			{
			return	false;
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Backed by its own int key. A missing key (0) or a positive value reads as on, and a
		/// negative value as off. The setter stores 1 or -1, so 0 only ever means never set.
		/// </summary>
		public bool Isfacebook
		{
			get
			{
				if(GetPlayerSetting("facebookset") == 0)
					return true;
				if(GetPlayerSetting("facebookset") < 0)
					return false;
				return true;
			}
			set
			{
				SetPlayerSetting("facebookset", value);
			}
		}

        public bool Ismusic
        {
            get
            {
				// Same three-way rule as Isfacebook: missing or positive means on.
				if(GetPlayerSetting("musicset") == 0)
					return true;
				if(GetPlayerSetting("musicset") < 0)
					return false;
				return true;
            }
            set
            {
				// Saving the choice also starts or stops the scene music straight away.
				SetPlayerSetting("musicset", value);
                OpCloseMusicEffect(value);
            }
        }

        public bool Issound
        {
            get
            {
				// Same rule; the setter also sets the global listener volume.
				if(GetPlayerSetting("soundset") == 0)
					return true;
				if(GetPlayerSetting("soundset") < 0)
					return false;
				return true;
            }
            set
            {
				SetPlayerSetting("soundset", value);
			    OpCloseSoundEffect(value);
            }
        }

		public bool Istwitter
		{
			get
			{
				if(GetPlayerSetting("twitterset") == 0)
					return true;
				if(GetPlayerSetting("twitterset") < 0)
					return false;
				return true;
			}
			set
			{
				SetPlayerSetting("twitterset", value);
			}
		}

		public bool IsPGMailBox
		{
			get
			{
				if(GetPlayerSetting("PGMailBox") == 0)
					return true;
				if(GetPlayerSetting("PGMailBox") < 0)
					return false;
				return true;
			}
			set
			{
				SetPlayerSetting("PGMailBox", value);
			}
		}

		public bool IsPGTalkSet
		{
			get
			{
				if(GetPlayerSetting("PGTalkSet") == 0)
					return true;
				if(GetPlayerSetting("PGTalkSet") < 0)
					return false;
				return true;
			}
			set
			{
				SetPlayerSetting("PGTalkSet", value);
			}
		}

		/// <summary>
		/// Unlike the other toggles, a missing key reads as off here; only a stored positive value
		/// turns it on.
		/// </summary>
		public bool IsPGMoneySet
		{
			get
			{
				if(GetPlayerSetting("PGMoneySet") == 0)
					return false;
				if(GetPlayerSetting("PGMoneySet") < 0)
					return false;
				return true;
			}
			set
			{
				SetPlayerSetting("PGMoneySet", value);
			}
		}

		/// <summary>
		/// 0 stands for a key that was never written; SetPlayerSetting never stores 0.
		/// </summary>
		private int GetPlayerSetting(string key)
		{
			if(PlayerPrefs.HasKey(key))
				return PlayerPrefs.GetInt(key);
			return 0;

		}

		private void SetPlayerSetting(string key, bool value)
		{
			// Stores 1 for on and -1 for off, keeping 0 free to mean never set.
			if(value)
				PlayerPrefs.SetInt(key, 1);
			else
				PlayerPrefs.SetInt(key, -1);

		}
		private void OpCloseMusicEffect(bool isplay)
		{
            // Nothing happens in the loading level. Elsewhere, Scene_AS must be assigned, and it
            // is only started or stopped if its play state differs from the request.
            if (Application.loadedLevelName == "LoadingLevel")
            {
                return;
            }
			if(isplay)
			{
				if(!Scene_AS.isPlaying)
				{
					Scene_AS.Play();
				}
			}
			else
			{
				if(Scene_AS.isPlaying)
				{
					Scene_AS.Stop();
				}
			}
		}
		private void OpCloseSoundEffect(bool isplay)
		{
			if (Application.loadedLevelName == "LoadingLevel")
			{
				return;
			}
			// AudioListener.volume is the master volume, so this silences every sound in the
			// scene, music included.
			if (isplay)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		//读取一次存储数据
		private void UpdataDictData()
		{
			// CtAccounINFO is a struct, so CurCountName's edits are only in the copy. Removing and
			// re-adding writes it back under the same main key.
			AccounDict.Remove(CurCountName.MainKey);
			AccounDict.Add(CurCountName.MainKey, CurCountName);
		}
		#endregion

		#region mail 
		private void MailDataInit()
		{
			Mail_list = new SortedDictionary<long, PtCntUserMailInfo>();
			// -1 in these counters means no mail page has been received yet.
			Mail_Count = -1;
			Olderest_Mail_ID = -1;
			Newest_Mail_ID = -1;
			NewMailCout = -1;
		}
		
		public void MailListReceiveMailData(Byte pageno, Byte totalpage, PtCntUserMailList maillist)
		{
			// Page 1's first mail is taken as the newest. If it matches the newest already known,
			// the page is ignored. Otherwise NewMailCout becomes the ID difference, for example a
			// stored 100 and a new top of 105 give 5. Page 1 must contain at least one mail, since
			// maillist[0] is read.
			if(pageno == 1)
			{
				PtCntUserMailInfo mailInfo = (PtCntUserMailInfo)maillist[0];
				if(Newest_Mail_ID == mailInfo.MailID)
					return;
				// No difference is computed on the first load, when the newest ID is still -1.
				if(Newest_Mail_ID != -1)
					NewMailCout = mailInfo.MailID - Newest_Mail_ID;
				Newest_Mail_ID = mailInfo.MailID;
			}
			if(pageno == totalpage)
			{
				PtCntUserMailInfo mailInfo = (PtCntUserMailInfo)maillist[maillist.Count - 1];
				Olderest_Mail_ID = mailInfo.MailID;
			}
			// On the last page, the final mail's ID has already been recorded as the oldest before
			// merging.
			foreach(PtCntUserMailInfo mail in maillist)
			{
				long tempkey = mail.MailID;
				if(!Mail_list.ContainsKey(mail.MailID))
				{
					Mail_list.Add(tempkey, mail);
				}
				else
				{
					// Meeting a mail already cached stops the whole load: Mail_Count isn't updated
					// and no further page is requested.
					return;
				}
			}
			Mail_Count = Mail_list.Count;
			// Pages are fetched one after another. With totalpage 3, page 1 asks for 2, page 2
			// asks for 3, and page 3 stops because 4 > 3.
			if(pageno + 1 <= totalpage)
				NetControl.instance.netbase.GetMyMailList((byte)(pageno + 1));
		}
		
		public void MailListDelMail(long mailid)
		{
			// Removing an ID that isn't cached does nothing.
			Mail_list.Remove(mailid);
		}
		
		/// <summary>
		/// Marks the cached mail as read, then removes and re-adds it under the same ID so the
		/// dictionary holds the changed object.
		/// </summary>
		public void MailListReadUpdate(long mailid)
		{
			PtCntUserMailInfo mailInfo = new PtCntUserMailInfo();
			Mail_list.TryGetValue(mailid, out mailInfo);
			mailInfo.IsReaded = 1;
			Mail_list.Remove(mailid);
			Mail_list.Add(mailid, mailInfo);
		}
		
		public void MailListTakeAttachUpdate(long mailid)
		{
			PtCntUserMailInfo mailInfo = new PtCntUserMailInfo();
			Mail_list.TryGetValue(mailid, out mailInfo);
			PtCntUserMailAttachInfo attachInfo = new PtCntUserMailAttachInfo();
			// Marks the first attachment as taken, and the AttachList is rebuilt to hold only that
			// attachment; the mail must have at least one attachment.
			attachInfo = (PtCntUserMailAttachInfo)mailInfo.AttachList[0];
			attachInfo.IsTaked = 1;
			mailInfo.AttachList.Clear();
			mailInfo.AttachList.Add(attachInfo);
			Mail_list.Remove(mailid);
			Mail_list.Add(mailid, mailInfo);
		}
		#endregion

		#region 存储当前值
		public  List<int> FinishTaskList = new List<int>();//存储区域完成任务ID
		/// <summary>
		/// -1 ensures the first ChangeTaskNum call always pushes a count to the UI, since a real
		/// count is never negative.
		/// </summary>
		public int PlayerTaskNum = -1;
		public void CheckFinishTask()
		{
            // Kennel, bathroom and contest scenes skip this step. Every other scene needs
            // UIHouse.instance to exist.
            switch (newGameMain.instance.curScene)
            {
                case newGameMain.GameScene._GAMEKENNEL:
                case newGameMain.GameScene._GAMEBATHROOM:
                case newGameMain.GameScene._GAMECONTEST:
                    break;
                default:
                    {
                        if (FinishTaskList.Count > 0)
                        {
                            if (UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.Empty_State)
                            {
                                // The most recently added finished task is shown first, one per
                                // call, and only while the house task panel is empty.
                                UIHouse.instance.HasOneTaskFinish(FinishTaskList[FinishTaskList.Count - 1]);
                                FinishTaskList.RemoveAt(FinishTaskList.Count - 1);
                            }
                        }
                    }
                    break;
            }
		}
		
		/// <summary>
		/// The '|'-joined list of main keys read from PlayerPrefs. It is initialized before the
		/// constructor body runs, so ReadAccountInfo can split it even when nothing has been saved.
		/// </summary>
		private string CountInfoName = string.Empty;
		public void ChangeTaskNum(PtCntUserTaskList tasklist)
		{
			int tasknum = 0;
			foreach(PtCntUserTaskInfo taskinfo in tasklist)
			{
				// Each task ID is looked up in TaskManager's table; tasks whose table entry has
				// TaskType 9 are not counted.
				TaskManager.TaskInfo maintask =TaskManager.TaskInfo_List[taskinfo.TaskID];
				if(maintask.TaskType != 9)
				{
					tasknum++;
				}
			}
			// The UI is touched only when the count changes. Four tasks, one of them type 9, give
			// 3; if 3 was already shown, no call is made.
			if(PlayerTaskNum != tasknum)
			{
				UIHouse.instance.SetTaskNum(tasknum);
				PlayerTaskNum = tasknum;
			}
		}
		#endregion
		
	}
