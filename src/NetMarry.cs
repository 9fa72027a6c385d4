/*
 * Turns server replies about proposals, marriage, divorce, mating, pregnancy, birth and baby dogs
 * into client-side effects. Failure replies pass errinfo.Value through
 * ServerLanguageInfoConfig.ParseInfo and show the text on UIHouse. Success replies show fixed
 * DogsGameDefines texts. Pregnancy is shown or cleared on scene models through AllPetManager. The
 * model is found by matching dog and owner ids in newGameMain.instance.dogList against the dog
 * lists in GameData. Baby-dog replies append the received dog to
 * GameData.instance.RoleInfo.DogList, then register it in dogList or add it to the scene,
 * depending on the current scene.
 */
using UnityEngine;
using protocol;

public class NetMarry : protocol.MarryProto.ClientRequest.IReceiveRequest
{
	public NetMarry(){}

	/// <summary>
	/// Created on the first read of instance and reused for every later read.
	/// </summary>
	private static NetMarry sInstance = null;
	public static	 NetMarry	instance
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetMarry();
			}
			return sInstance;
		}
	}

	/// <summary>
	/// Every UIHouse handler in this class does nothing when UIHouse.instance is null, so the reply
	/// is dropped without any message.
	/// </summary>
	public void On_LS2C_DogMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
	}


	public void On_LS2C_DogMakeProposalOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.PROPOSE_REQUEST_SUCCESS,true);
	}

	public void On_LS2C_AuditMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
		
	}

	/// <summary>
	/// Marks the pending proposal log entries that this audit answers. An entry matches when its
	/// context is EGLC_MakeProposal, its RelatedUserID is the applicant and its CommentMsg is
	/// "mydog|applydog", for example myuserdogid 12 and applyuserdogid 34 give "12|34". Entries
	/// whose FriendAudited is already non-zero are skipped, so a repeated reply changes nothing.
	/// </summary>
	public void On_LS2C_AuditMakeProposalOK(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
	{
		System.Collections.Generic.Dictionary<int, PtCntUserGameLogInfo> tDic =
			new System.Collections.Generic.Dictionary<int, PtCntUserGameLogInfo>();
		foreach (int tkey in ClientMessageManager.instance.mate_message.message_list.Keys)
		{
			PtCntUserGameLogInfo tmpInfo = ClientMessageManager.instance.mate_message.message_list[tkey];
			if ((tmpInfo.LogContext == EnumGameLogContext.EGLC_MakeProposal)
				&& (tmpInfo.RelatedUserID == applyuserid) 
			    && (tmpInfo.CommentMsg == myuserdogid.ToString() + "|" + applyuserdogid.ToString())
				&& (tmpInfo.FriendAudited == 0))
			{
				tmpInfo.FriendAudited = auditresult;
				tDic.Add(tkey, tmpInfo);
			}
		}

		// Changed entries are written back under their same keys only after the first loop ends,
		// because removing or adding keys while the dictionary's Keys are being enumerated would
		// throw.
		foreach (int tKey in tDic.Keys)
		{
			ClientMessageManager.instance.mate_message.message_list.Remove(tKey);
			ClientMessageManager.instance.mate_message.message_list.Add(tKey, tDic[tKey]);
		}
	}

	/// <summary>
	/// Only a message is shown; the mate dog data in this reply is not stored.
	/// </summary>
	public void On_LS2C_NotifyDogMarried(int myuserdogid, PtCntUserDogInfo mateuserdog, byte marriedfor, int sessionID)
	{	
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.PROPOSE_SUCCESS,true);
	}

	public void On_LS2C_GetMateInfoFail(PtKeyValueInfo errinfo, int myuserdogid, int sessionID)
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
	}

	public void On_LS2C_GetMateInfoOK(int myuserdogid, PtCntUserDogInfo mateUserDog, int sessionID)
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.SetMateDogInfo(mateUserDog);

	}

	public void On_LS2C_DogBreakMarriageFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID) 
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
	}

	public void On_LS2C_NotifyDogBreakMarriage(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, int sessionID) 
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.Divorce_OTHER_SUCCESS ,true );
	}

	public void On_LS2C_DogBreakMarriageOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID) 
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.Divorce_REQUEST_SUCCESS,true);
	}

	public void On_LS2C_DogCopulationFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, int sessionID) 
	{
		if(UIHouse.instance!=null)
			UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
	}

	/// <summary>
	/// A fetationresult of 1 counts as success and any other value as failure. On success, the
	/// first scene dog with id myuserdogid is located. Its Gender is then looked up in
	/// RoleInfo.DogList when its owner is the selectDogManager user, otherwise in
	/// VisitUserRoleInfo.DogList. Only an entry with Gender 2 gets the pregnant state.
	/// </summary>
	public void On_LS2C_NotifyDogCopulation(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, byte fetationresult, int sessionID) 
	{
		if(UIHouse.instance!=null)
		{
			if(fetationresult==1)
			{
				UIHouse.instance.ExcptionWindowShow(DogsGameDefines.COMPULATION_SUCCESS ,true );

				foreach(newGameMain.SceneDogs t in newGameMain.instance.dogList)
				{
					if(t.dog_ID==myuserdogid)
					{
						if(t.user_ID==newGameMain.instance.selectDogManager.user_id)
						{
							foreach(PtCntUserDogInfo p1 in GameData.instance.RoleInfo.DogList)
							{
								if(p1.UserDogID == myuserdogid)
								{
									if(p1.Gender==2)
									{
										t.petModel.GetComponent<AllPetManager>().CreatePregnantState();
									}
								}
							}
						}
						else 
						{
							foreach(PtCntUserDogInfo p2 in GameData.instance.VisitUserRoleInfo.DogList)
							{
								if(p2.UserDogID == myuserdogid)
								{
									if(p2.Gender==2)
									{
										t.petModel.GetComponent<AllPetManager>().CreatePregnantState();
									}
								}
							}
						}
						// The loop stops at the first scene dog with that id, even when the gender
						// lookup found no Gender 2 entry.
						break;
					}
				}

			}
			else 
			{
				UIHouse.instance.ExcptionWindowShow(DogsGameDefines.COMPULATION_FAIL,true);
			}
		}

	}

	/// <summary>
	/// The search is for the selected dog, selectDogManager.dog_id, in RoleInfo.DogList, not for
	/// myuserdogid. If that entry has Gender 2, the selected dog becomes pregnant. Otherwise the
	/// target's scene dog, matched on both targetuserdogid and targetuserid, becomes pregnant
	/// instead.
	/// </summary>
	public void On_LS2C_DogCopulationOK(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte fetationresult, int sessionID) 
	{
		if(UIHouse.instance!=null)
		{
			if(fetationresult==1)
			{
				UIHouse.instance.ExcptionWindowShow(DogsGameDefines.COMPULATION_SUCCESS ,true );

				foreach(PtCntUserDogInfo p in GameData.instance.RoleInfo.DogList)
				{
					if(newGameMain.instance.selectDogManager.dog_id==p.UserDogID)
					{
						if(p.Gender==2)
						{
							newGameMain.instance.selectDogManager.CreatePregnantState();
						}else 
						{
							foreach(newGameMain.SceneDogs t in newGameMain.instance.dogList)
							{
								if(t.dog_ID == targetuserdogid && t.user_ID == targetuserid)
								{
									t.petModel.GetComponent<AllPetManager>().CreatePregnantState();
									break;
								}
							}
						}
						// Stops after the selected dog's own entry has been handled.
						break;
					}
				}
			}
			else 
			{
				UIHouse.instance.ExcptionWindowShow(DogsGameDefines.COMPULATION_FAIL,true);
			}
		}
	}

	//通知父母生孩子
	public void On_LS2C_NotifyDogChildBirth(int myuserdogid, byte getbabydog, int sessionID)
	{
		if(UIHouse.instance!=null)
		{
			GameObject.Destroy(GameObject.Find("FetationInteract"));
			
			// In the player's own house, the pregnant state is cleared on the scene dog that has
			// this id and the player's UserID.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
			{
				foreach(newGameMain.SceneDogs t in newGameMain.instance.dogList)
				{
					if(t.dog_ID == myuserdogid && t.user_ID == GameData.instance.RoleInfo.UserID)
					{
						t.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
						break;
					}
				}
			}
			
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{
				// These -1 values stay in place when myuserdogid is absent from RoleInfo.DogList,
				// which keeps the mate branch below from running.
				int tmp_mate_double_sex_id = -1;
				int tmp_mate_id = -1;
				bool tpmIsOnSelfDog = false;
				foreach(PtCntUserDogInfo p in GameData.instance.RoleInfo.DogList)
				{
					if(p.UserDogID == myuserdogid)
					{
						tmp_mate_double_sex_id = p.MateUserDogID;
						tmp_mate_id = p.MateUserID;
						if(p.Gender==2)
						{
							// A Gender 2 dog loses its pregnant state only when it is the
							// currently selected dog, but the flag is set either way. That skips
							// the mate branch.
							if(p.UserDogID==newGameMain.instance.selectDogManager.dog_id)
							{
								newGameMain.instance.selectDogManager.DestroyPregnantState();
							}
							tpmIsOnSelfDog = true;
						}
						break;
					}
				}
				
				// The mate's model is cleared only when the player's dog was found, its Gender is
				// not 2 and its mate belongs to the user whose house is being visited.
				if(!tpmIsOnSelfDog
				   && tmp_mate_double_sex_id != -1
				   && tmp_mate_id != -1
				   && tmp_mate_id == GameData.instance.VisitUserRoleInfo.UserID)
				{
					foreach(newGameMain.SceneDogs t in newGameMain.instance.dogList)
					{
						if(t.dog_ID == tmp_mate_double_sex_id && t.user_ID == tmp_mate_id)
						{
							t.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
							break;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Removes the "FetationInteract" object and clears pregnancy on the scene dog with this id
	/// owned by the selectDogManager user. It then shows a message for the matching RoleInfo dog,
	/// but only if that dog has Gender 2.
	/// </summary>
	public void On_LS2C_NotifyDogAbortion(int myuserdogid, int sessionID) 
	{
		if(UIHouse.instance!=null)
		{
			GameObject.Destroy(GameObject.Find("FetationInteract"));


			foreach(newGameMain.SceneDogs t in newGameMain.instance.dogList)
			{
				if(t.dog_ID == myuserdogid && t.user_ID==newGameMain.instance.selectDogManager.user_id)
				{
					t.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
					break;
				}
			}

			foreach(PtCntUserDogInfo p in GameData.instance.RoleInfo.DogList)
			{
				if(p.UserDogID==myuserdogid)
				{
					if(p.Gender==2)
					{
						if(MyExceptionManager.instance!=null)
						{
							// The "{0}" placeholder in the template is replaced with the dog's
							// C_DogName.
							string content = DogsGameDefines.DOG_ME_Abortion.Replace("{0}", p.C_DogName.ToString());
							MyExceptionManager.instance.ShowOneMessageToScreen(content);
						}else 
						{
							string content = DogsGameDefines.DOG_MATE_Abortion.Replace("{0}", p.C_DogName.ToString());
							MyExceptionManager.instance.ShowOneMessageToScreen(content);
						}
					}
					break;
				}
			}
		}
	}

	public void On_MS2C_NotifyBabyDogMiss(PtUserBabyDogInfo missbabydog, int sessionID)
	{

	}

	/// <summary>
	/// The baby dog is stored as received. When hasbabydog is 0, its BabyDogID is set to -1, and
	/// the nursery scene is entered in both cases.
	/// </summary>
	public void On_MS2C_GetBabyDogResult(byte hasbabydog, PtUserBabyDogInfo babydog, int sessionID)
	{
		Debug.Log("On_MS2C_GetBabyDogResult");	
		GameData.instance.BabyDogInfo = babydog;
		if(hasbabydog==0)
		    GameData.instance.BabyDogInfo.BabyDogID = -1;
		newGameMain.instance.ChangeGameScene( newGameMain.GameScene._GAMENURSERY);
	}

	/// <summary>
	/// Baby-dog failures are shown through MyExceptionManager instead of UIHouse.
	/// </summary>
	public void On_MS2C_TakeInBabyDogFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID)
	{
		if(MyExceptionManager.instance!=null)
			MyExceptionManager.instance.ShowOneMessageToScreen( ServerLanguageInfoConfig.ParseInfo(errinfo.Value) );		  
	}

	/// <summary>
	/// The dog is added to the role data only when UINursery exists. Only dogs with State 0 reach
	/// newGameMain.instance.dogList. Outside the house they are recorded there unselected; inside
	/// the house AddDogInScene is called instead.
	/// </summary>
	public void On_MS2C_TakeInBabyDogOK(long babyDogID, PtCntUserDogInfo userdog, int sessionID)
	{
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TAKEIN_DOG_SUCCESS );		  

		if(UINursery.instance!=null)
		{
			UINursery.instance.DestroyBaby();

			GameData.instance.RoleInfo.DogList.Add(userdog);
			if(userdog.State==0)
			{
				if(newGameMain.instance.curScene!=newGameMain.GameScene._GAMEHOUSE)
				{
					newGameMain.SceneDogs tspe = new newGameMain.SceneDogs();
					tspe.dogItemID = userdog.DogItemID;
					tspe.dog_ID = userdog.UserDogID;
					tspe.user_ID = GameData.instance.RoleInfo.UserID;
					tspe.isSelected = false;
					newGameMain.instance.dogList.Add (tspe);
				}else 
				{
					newGameMain.instance.AddDogInScene(userdog.DogItemID, userdog.UserDogID, GameData.instance.RoleInfo.UserID );
				}
			}
		}
	}

	public void On_MS2C_ExchangeBabyDogFail(PtKeyValueInfo errinfo, string exchangeCode, int sessionID)
	{
		if(MyExceptionManager.instance!=null)
			MyExceptionManager.instance.ShowOneMessageToScreen( ServerLanguageInfoConfig.ParseInfo(errinfo.Value) );		 
	}

	/// <summary>
	/// Follows the same State 0 and scene rules as taking in a baby dog. Here the dog is added
	/// whether or not any nursery or message UI exists.
	/// </summary>
	public void On_MS2C_ExchangeBabyDogOK(string exchangeCode, PtCntUserDogInfo userdog, int sessionID)
	{
		if(MyExceptionManager.instance!=null)
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TAKEIN_DOG_SUCCESS );

		GameData.instance.RoleInfo.DogList.Add(userdog);
		if(userdog.State==0)
		{
			if(newGameMain.instance.curScene!=newGameMain.GameScene._GAMEHOUSE)
			{
				newGameMain.SceneDogs tspe = new newGameMain.SceneDogs();
				tspe.dogItemID = userdog.DogItemID;
				tspe.dog_ID = userdog.UserDogID;
				tspe.user_ID = GameData.instance.RoleInfo.UserID;
				tspe.isSelected = false;
				newGameMain.instance.dogList.Add (tspe);
			}else 
			{
				newGameMain.instance.AddDogInScene(userdog.DogItemID, userdog.UserDogID, GameData.instance.RoleInfo.UserID);
			}
		}
	}
}
