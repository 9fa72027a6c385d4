/*
 * Handles door clicks and the friend-dog interaction panel for the house UI. A raycast check finds
 * the door under the pointer, and the door's name then picks a scene change, a visit mode and, for
 * the street, a batch of server requests. Selecting a friend's dog wires the panel's buttons to
 * the action methods below by method name, reads the relationship score and both dog records into
 * shared fields, and puts both dogs into interaction states. The action handlers read those fields
 * and either start a paired animation, send a request, or hide the panel and show a message;
 * HideFriendDogInterUI undoes the panel state and returns both dogs to AI.
 */
using UnityEngine;
using protocol;
using System;

public partial class UIHouse : UIBase
{	
	/// <summary>
	/// Maps a door name to a scene move based on the current scene; own scenes go through Map_House
	/// or Map_Backyard, while friend scenes flip the visit mode and load the matching friend scene
	/// directly.
	/// </summary>
	void ChangeSceneByDoor(string door_name)
	{
		// Map_House and Map_Backyard take a button argument, so one is built here for them.
		UIButton button = new UIButton();
		switch(door_name)
		{
		case "house":
			GameData.instance.Open_Door.Play();
			// A house door in any scene other than these two plays the door sound and does nothing
			// else.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
			{
				Map_House(button);
			}
			else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
			{
				// Friend status carries over: Friend_BackYard becomes Friend_House, and any other
				// value becomes NotFriend_House.
				GameData.instance.Visit_Behaviour = ((GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_BackYard) ? VISIT_BEHAVIOUR.Friend_House : VISIT_BEHAVIOUR.NotFriend_House);
				
				// Loading starts before the scene change is requested, the same order used by
				// every scene switch in this file.
				LoadingLevelControl.instance.StartToLoading();
				newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
			}
			break;
		case "backyard":
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
			{
				Map_Backyard(button);
				// The door sound here plays after Map_Backyard and only when the loader has left
				// Unstart_State, unlike the other doors, which play it first.
				if(LoadingLevelControl.instance.Load_State != LoadingLevelControl.LOAD_STATE.Unstart_State)
				{
					GameData.instance.Open_Door.Play();
				}
			}
			else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
			{
			    GameData.instance.Open_Door.Play();
				// Mirror of the house door: Friend_House becomes Friend_BackYard, and any other
				// value becomes NotFriend_BackYard.
				GameData.instance.Visit_Behaviour = ((GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.Friend_House) ? VISIT_BEHAVIOUR.Friend_BackYard : VISIT_BEHAVIOUR.NotFriend_BackYard);
				
				LoadingLevelControl.instance.StartToLoading();
				newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSBACKYARD);
			}
			break;
		case "street":
			GameData.instance.Open_Door.Play();
			// Only the player's own backyard checks whether the dog may go out; on failure the
			// reason is shown and the method returns before loading starts.
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
			{
                string reason = string.Empty;
                if (!CheckDogCanGoOut(ref reason))
                {
                    ExcptionWindowShow(reason,true);
                    return;
                }
				// The street is entered from the player's own house number, stored as
				// StreetStartHouseNO.
				GameData.instance.StreetStartHouseNO = GameData.instance.RoleInfo.HouseNo;
				
				// Either of two unfinished tutorial tasks marks this as a first street visit; from
				// a friend's backyard only the first task counts.
				if(UITutorial.instance.CheckCurTaskAndUnFinished(1015) ||
					UITutorial.instance.CheckCurTaskAndUnFinished(1016))
				{
					GameData.instance.StreetFristFlag = true;
				}
				else
				{
					GameData.instance.StreetFristFlag = false;
				}
				
				NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
				NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.RoleInfo.HouseNo, 0);
				// Street data is reset between the lodger request and the event refresh. The event
				// window spans four houses below to five above, clamped at 1, so house 3 asks for
				// 1 to 8 and house 10 for 6 to 15.
				GameData.instance.ResetStreetData();
				NetControl.instance.netbase.RefreshStreetEvent(Math.Max(GameData.instance.RoleInfo.HouseNo - 4, 1), GameData.instance.RoleInfo.HouseNo + 5);
			}
			else if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
			{
				if(UITutorial.instance.CheckCurTaskAndUnFinished(1015))
				{
					GameData.instance.StreetFristFlag = true;
				}
				else
				{
					GameData.instance.StreetFristFlag = false;
				}
				
				NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
				// From a friend's backyard the street starts at the visited user's house number,
				// with the same window as above.
				GameData.instance.StreetStartHouseNO = GameData.instance.VisitUserRoleInfo.HouseNo;
				NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.VisitUserRoleInfo.HouseNo,0);
				GameData.instance.ResetStreetData();
				NetControl.instance.netbase.RefreshStreetEvent(Math.Max(GameData.instance.VisitUserRoleInfo.HouseNo - 4, 1), GameData.instance.VisitUserRoleInfo.HouseNo + 5);
			}
			// Loading starts for both street branches, but is skipped when the go-out check fails,
			// because that path returns early.
			LoadingLevelControl.instance.StartToLoading();
			break;
		default:
			// Any other door name is only logged; no sound plays and no scene changes.
			Debug.LogError("It's the wrong way to out door, please tell Jordan!!!");
			break;
		}
	}
	
	/// <summary>
	/// Returns true when the first deciding hit under the pointer is a door whose name starts with
	/// Door_To, storing that hit in hitdoor. Hits are checked in the order the helper returns them.
	/// The first hit on a pet control child, a furniture collider or a nec-prefixed object returns
	/// false at once, so such an object listed before a door blocks the door click.
	/// </summary>
	private bool CheckHitDoor()
	{
		RaycastHit[] hits;

		hits = HelperTool.GetHitObjectsByRaycastAll();

		foreach(RaycastHit hit in hits)
		{
		//  Fix the issue of keeping dig bone but moving the furni collider of house.
			str = hit.transform.gameObject.name;
			int str_length = str.Length;
			// A PetControl-prefixed transform whose collider sits on a different object means the
			// hit landed on a part of a pet; names shorter than 14 characters are not tested.
			if( str_length >= 14 && str != hit.collider.gameObject.name && str.Substring(0, 10) == "PetControl")
			{
				return false;
			}
			if(hit.transform.parent != null && DogsGameDefines.FURNI_COLLIDER_NAME == hit.transform.parent.name)
			{
				return false;
			}
			if(str_length >= 5 && str.Substring(0,3) == "nec")
			{
				return false;
			}
			// The length test is strict, so an object named exactly Door_To is not treated as a
			// door.
			if( str_length > 7 && str.Substring(0, 7) == "Door_To")
			{
				hitdoor = hit;
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Opens the interaction panel for the friend dog that was picked. Order matters: the previous
	/// friend dog is returned to AI before the field is replaced, and the dog records must be
	/// loaded before the button layout and dark covers are chosen from them.
	/// </summary>
	public void ShowFriendDogInterUI(GameObject dog)
	{

        CheckUIFocus();
        mIsCanFriednInteract = false; 
		
		mIsShowInterUI = true;
		// Returns the earlier selection to AI so only one friend dog stays in the interaction
		// state.
		if(null != mSelectedFriendDog)
		{
			((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager))).ChangePetState(AllPetManager._PET_STATE.PET_AI);
		}
		mSelectedFriendDog = dog;
		
		// The panel is found by name each time, so it must be active in the scene, because
		// GameObject.Find does not return inactive objects. For this reason, hiding only moves the
		// panel away.
		mFriendDogInteractUI = GameObject.Find("FriendDogInter");
		mFriendDogInteractUI.transform.parent = GameObject.Find("EZGUI_Camera").transform;
		mFriendDogInteractUI.transform.localPosition = new Vector3(-4f,-92,400f);
		
		mFriendDogLvl1Interact = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl1InteractBt").GetComponent("UIButton");
		mFriendDogLvl2Interact = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl2InteractBt").GetComponent("UIButton");
		mFriendLvl2Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl2Dark").GetComponent("UIButton");
		
		mFriendDogLvl3Interact = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl3InteractBt").GetComponent("UIButton");
		mFriendLvl3Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl3Dark").GetComponent("UIButton");
		
		mFriendDogLvl4Interact = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl4InteractBt").GetComponent("UIButton");
		mFriendLvl4Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl4Dark").GetComponent("UIButton");
		
		mFriendDogContestInteract = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"ContestBt").GetComponent("UIButton");
		
		mFriendLvl5Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl5Dark").GetComponent("UIButton");
		mFriendDogLvl5Interact = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI,"Lvl5InteractBt").GetComponent("UIButton");
		
		// Buttons call back by method name string, so renaming any of the handlers below silently
		// breaks the matching button.
		mFriendDogLvl1Interact.scriptWithMethodToInvoke = this;
		mFriendDogLvl1Interact.methodToInvoke = "DoInteractActionOne";
		
		mFriendDogLvl2Interact.scriptWithMethodToInvoke = this;
		mFriendDogLvl2Interact.methodToInvoke = "DoInteractActionTwo";
		
		mFriendDogLvl3Interact.scriptWithMethodToInvoke = this;
		mFriendDogLvl3Interact.methodToInvoke = "DoInteractActionThree";
		
		mFriendDogLvl4Interact.scriptWithMethodToInvoke = this;
		mFriendDogLvl4Interact.methodToInvoke = "DoInteractActionFour";
		
		mFriendDogContestInteract.scriptWithMethodToInvoke = this;
		mFriendDogContestInteract.methodToInvoke = "AskContest";
		
		mFriendDogLvl5Interact.scriptWithMethodToInvoke = this;
		mFriendDogLvl5Interact.methodToInvoke = "DoInteractPropose";
		// The propose button is restored to full size here and shrunk to zero further down if the
		// two dogs are already mates.
		mFriendDogLvl5Interact.transform.localScale = new Vector3(1f, 1f, 1f);
		
		// Any breed or care button from an earlier opening is removed before a new one may be
		// built.
		Destroy(mMarryInteractBtn);
		mMarryInteractBtn = null;
		mRelationShipDisplay = GameObject.Find("RelationshipDisplay");
		mRelationProgress = (UIProgressBar)mRelationShipDisplay.GetComponent("UIProgressBar");
		
		mRelationLvl1 = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay,"Lvl1InteractBt").GetComponent("UIButton");
		mRelationLvl2 = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay,"Lvl2InteractBt").GetComponent("UIButton");
		mRelationLvl3 = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay,"Lvl3InteractBt").GetComponent("UIButton");
		mRealtionLvl4 = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay,"Lvl4InteractBt").GetComponent("UIButton");
		
		mRelationShipDisplay.transform.position = new Vector3(10060f, 9809f, 10500f);
		
		int uid = GameData.instance.VisitUserRoleInfo.UserID;
		// The visited user's relationship score drives both the propose rule and the tier display
		// below.
		PtCntUserFriendInfo friend = GameData.instance.FriendList[uid];

		int reship = friend.RelationShip;
		int targDogID = mSelectedFriendDog.GetComponentInChildren<AllPetManager>().dog_id;
		int selectDogID = newGameMain.instance.selectDogManager.dog_id;
	
		bool hasBone = false;
        // Sets hasBone when the bag holds goods ID 99006 anywhere; it only affects the propose
        // cover.
        foreach (PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
		{
			if(item.GoodsID == 99006)
			{
				hasBone = true;
			}
		}
		
		// Picks the records of the player's current dog and of the clicked friend dog. When
		// several match, the last wins; when none match, the fields keep their values from an
		// earlier call.
		foreach(PtCntUserDogInfo d in GameData.instance.RoleInfo.DogList)
		{
			if(d.UserDogID == newGameMain.instance.selectDogManager.dog_id)
			{
				curMainDogInfo = d;
			}
		}
		foreach(PtCntUserDogInfo d in GameData.instance.VisitUserRoleInfo.DogList)
		{
			if(d.UserDogID == targDogID)
			{
				curSelectDogInfo = d;
			}
		}

		// The dogs count as a couple only when the player's dog names this dog as its mate and the
		// mate's owner is the visited user; only then is the propose button hidden by scaling it
		// to zero.
		if(curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID && curMainDogInfo.MateUserID == GameData.instance.VisitUserRoleInfo.UserID)
		{
			mFriendDogLvl5Interact.transform.localScale = new Vector3(0f, 0f, 0f);
			// MarryState 2, or 3 with Gender 2, puts a breed button in the propose slot that calls
			// DoInteractMakeDog.
			if(curMainDogInfo.MarryState == 2 || (curMainDogInfo.MarryState == 3 && curMainDogInfo.Gender == 2))
			{
            	mMarryInteractBtn = HelperTool.NewGameObject("UI/Button/BreedInteractBt");
				mMarryInteractBtn.name = "BreedInteractBtName";
				mMarryInteractBtn.transform.parent = mFriendDogLvl5Interact.transform.parent;
				mMarryInteractBtn.transform.localPosition = mFriendDogLvl5Interact.transform.localPosition;
				
				UIButton mMarryInteractLabel = mMarryInteractBtn.GetComponent<UIButton>();
				mMarryInteractLabel.scriptWithMethodToInvoke = this;
				mMarryInteractLabel.methodToInvoke = "DoInteractMakeDog";
				mMarryInteractBtn.GetComponentInChildren<SpriteText>().text = DogsGameDefines.PROPOSE_MAKE_DOG;
				
			}
			
			// With MarryState 3 and Gender 1, the slot instead gets a fetation timer counting from
			// LastParturitionTime and a care button that calls DoInteractTakeCare. The two
			// conditions exclude each other, so at most one button is built.
			if(curMainDogInfo.MarryState == 3 && curMainDogInfo.Gender == 1 && curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID)
			{
				mFetationInteractBt = HelperTool.NewGameObject("UI/FetationInteractBt");
				mFetationInteractBt.name = "FetationInteract";
				mFetationInteractBt.transform.parent = mFriendDogLvl5Interact.transform.parent;
				mFetationInteractBt.transform.localPosition = new Vector3(-5f, -9f, 0f) ;
				mFetationInteractBt.AddComponent<FetationTimeCount>().CountTime(curMainDogInfo.LastParturitionTime);
				
				DestroyImmediate(mMarryInteractBtn);
				mMarryInteractBtn = HelperTool.NewGameObject("UI/Button/CareInteractBt");
				
				mMarryInteractBtn.name = "CareInteractBtName";
				mMarryInteractBtn.transform.parent = mFriendDogLvl5Interact.transform.parent;
				mMarryInteractBtn.transform.localPosition = mFriendDogLvl5Interact.transform.localPosition;
				UIButton mMarryInteractLabel = mMarryInteractBtn.GetComponent<UIButton>();
				mMarryInteractLabel.scriptWithMethodToInvoke = this;
				mMarryInteractLabel.methodToInvoke = "DoInteractTakeCare";
				mMarryInteractBtn.GetComponentInChildren<SpriteText>().text = DogsGameDefines.PROPOSE_TAKE_CARE ;
			}
		}
		else
		{
			// For a dog that is not the mate, leftover breed, care and timer objects are removed
			// by name. An unmarried player dog also drops any button still held in
			// mMarryInteractBtn.
			Destroy(GameObject.Find ("BreedInteractBtName"));
			Destroy(GameObject.Find ("CareInteractBtName"));
			Destroy(GameObject.Find("FetationInteract"));
			
			if (curMainDogInfo.MarryState == 0)
			{
				mFriendDogLvl5Interact.transform.localScale = new Vector3(1f, 1f, 1f);
			
				if(null != mMarryInteractBtn)
				{
					Destroy(mMarryInteractBtn);
					mMarryInteractBtn= null;
				}
			}

		}
		//好友求婚
		if(curMainDogInfo.Gender == curSelectDogInfo.Gender || curMainDogInfo.MarryState != 0 || curSelectDogInfo.MarryState != 0||reship < 0 || !hasBone)
		{
			// The propose cover is shown when the genders match, either dog has a nonzero
			// MarryState, the score is negative or no 99006 goods was found; otherwise it is
			// hidden.
			mFriendLvl5Dark.Hide(false);
		}
		else
		{
			mFriendLvl5Dark.Hide(true);
		}

		// There are four tiers: 80 and up, 40 to 79, 10 to 39, and below 10. Each shows one level
		// icon, hides the covers of the actions it opens, and maps the score's place within the
		// tier onto the progress bar; for example, 50 gives (50 - 40) × 0.025 = 0.25.
		if(reship >= 80)
		{
			mRelationLvl1.Hide(true);
			mRelationLvl2.Hide(true);
			mRelationLvl3.Hide(true);
			mRealtionLvl4.Hide(false);
			// From 80, each point adds 0.05, so 100 fills the bar and 85 gives 0.25.
			mRelationProgress.Value = ((float)reship - 80) * 0.05f;
			mFriendLvl2Dark.Hide(true);
			mFriendLvl3Dark.Hide(true);
			mFriendLvl4Dark.Hide(true);
		}
		else if(reship >= 40)
		{
			mRelationLvl1.Hide(true);
			mRelationLvl2.Hide(true);
			mRelationLvl3.Hide(false);
			mRealtionLvl4.Hide(true);
			// The 40-point tier gives 0.025 per point, so 79 reaches 0.975.
			mRelationProgress.Value = ((float)reship - 40) * 0.025f;
			mFriendLvl2Dark.Hide(true);
			mFriendLvl3Dark.Hide(true);
			mFriendLvl4Dark.Hide(false);
		}
		else if(reship >= 10)
		{
			mRelationLvl1.Hide(true);
			mRelationLvl2.Hide(false);
			mRelationLvl3.Hide(true);
			mRealtionLvl4.Hide(true);
			// This tier uses 0.03 per point: 25 gives 15 × 0.03 = 0.45, and 39 gives 0.87.
			mRelationProgress.Value = ((float)reship - 10) * 0.03f;
			mFriendLvl2Dark.Hide(true);
			mFriendLvl3Dark.Hide(false);
			mFriendLvl4Dark.Hide(false);
		}
		else
		{
			mRelationLvl1.Hide(false);
			mRelationLvl2.Hide(true);
			mRelationLvl3.Hide(true);
			mRealtionLvl4.Hide(true);
			// Below 10 the score is scaled directly, so 5 gives 0.5.
			mRelationProgress.Value = reship * 0.1f;
			mFriendLvl2Dark.Hide(false);
			mFriendLvl3Dark.Hide(false);
			mFriendLvl4Dark.Hide(false);
		}

		// Set state to interacting
		
		AllPetManager mCurrentDogManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		// The friend dog waits in interact-idle and the player's dog in friend-idle until a
		// handler or HideFriendDogInterUI changes them.
		mCurrentDogManager.ChangePetState(AllPetManager._PET_STATE.PET_FRIEDN_INTERACT_IDLE);
		mSelectedFriendDogManager = mCurrentDogManager;
		
		newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_FRIEDN_IDLE);
	}
	
	/// <summary>
	/// Closes the panel: removes the name-found breed, care and timer objects, returns both dogs to
	/// AI, moves the panel away, and clears the selection and keepDog. It needs mSelectedFriendDog
	/// to be set, so it must follow ShowFriendDogInterUI.
	/// </summary>
	public void HideFriendDogInterUI()
	{
		Destroy(GameObject.Find ("BreedInteractBtName"));
		Destroy(GameObject.Find ("CareInteractBtName"));
		Destroy(GameObject.Find("FetationInteract"));

		
		AllPetManager mCurrentDogManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		// Interacting end
		mCurrentDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
		newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
		
		mIsShowInterUI = false;
		
		// The panel is moved away rather than destroyed so the next ShowFriendDogInterUI can find
		// it by name again.
		mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
		
		mSelectedFriendDog = null;
		mFriendDogInteractUI = null;
		
		// TakePartInConterst reads keepDog, so it relies on no hide call happening between
		// AskContest and itself.
		keepDog = null;
	}
	
	/// <summary>
	/// Starts a contest request with the selected friend dog. Both dogs need at least one motion,
	/// and the player's dog needs at least 2 bones. On success both dogs join the contest list with
	/// kinematic bodies and a request is sent; otherwise each failing condition shows its own
	/// message and the panel closes.
	/// </summary>
	public void AskContest(UIButton btn)
	{
		// Clearing first keeps dogs from an earlier contest out of the list.
		newGameMain.instance.ClearContestDogList();
		
		AllPetManager currentFriendDogManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		
		PtCntUserDogMotionList selfActionList = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).MotionList;
		float selfBone = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;
		
		PtCntUserDogMotionList targActionList = null;
		int cnt_dog =  GameData.instance.VisitUserRoleInfo.DogList.Count;
		// Looks up the target dog's motions among the visited user's dogs; no match leaves
		// targActionList null, which fails the check below.
		for(int i = 0 ; i < cnt_dog ; i++)
		{
			PtCntUserDogInfo dog_atom = (PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[i];
			if(currentFriendDogManager.dog_id == dog_atom.UserDogID)
			{
				targActionList = dog_atom.MotionList;
			}
		}
		if( selfActionList != null && selfActionList.Count > 0 && targActionList != null && targActionList.Count > 0 && selfBone >= 2f)
		{
			foreach( newGameMain.SceneDogs dog in newGameMain.instance.dogList )
			{
				// A scene dog joins only when both its dog ID and user ID match; the friend dog is
				// kept in keepDog for TakePartInConterst.
				if(dog.dog_ID == currentFriendDogManager.dog_id && dog.user_ID == currentFriendDogManager.user_id)
				{
					newGameMain.instance.AddDogInContest(dog);
					keepDog = dog;
					// Kinematic bodies stop physics from moving the dogs while the contest is set
					// up.
					dog.petControl.GetComponent<Rigidbody>().isKinematic = true;
				}
				else if(dog.dog_ID == newGameMain.instance.selectDogManager.dog_id && dog.user_ID == newGameMain.instance.selectDogManager.user_id)
				{
					newGameMain.instance.AddDogInContest(dog);
					dog.petControl.GetComponent<Rigidbody>().isKinematic = true;
				}
			}
	
			NetPremier.instance.Init();
			
			// The request is sent only when the friend dog belongs to another user, and keepDog
			// must have been found in the loop above.
			if(newGameMain.instance.selectDogManager.user_id != keepDog.user_ID)
			{
				NetControl.instance.netbase.AskPremier(newGameMain.instance.selectDogManager.dog_id, keepDog.user_ID,  keepDog.dog_ID);
			}
			else
			{
				Debug.Log("Choose own dog");
			}
		}
		else
		{
			// The messages are independent, so a dog with 1 bone and no motions shows two windows
			// before the panel closes.
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			if(selfBone < 2f)
			{
				ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
			}
			if(selfActionList == null || selfActionList.Count == 0)
			{
				ExcptionWindowShow(DogsGameDefines.MyDogNoAction, true);
			}
			if(targActionList == null || targActionList.Count == 0)
			{
				ExcptionWindowShow(DogsGameDefines.FriendDogNoAction, true);
			}
			HideFriendDogInterUI();
		}
	}
	
	public void TakePartInConterst()
	{
		// Proceeds only when IsTwoContest reports the list is ready; keepDog must still be set
		// from AskContest.
		if(newGameMain.instance.IsTwoContest())
		{
			keepDog.isSelected = true;
			// Marks the friend dog as selected and sets TAOLUN_FIGHT as the contest type before
			// loading the contest scene.
			GameData.instance.DogContestType = (int)ContestType.TAOLUN_FIGHT;
			LoadingLevelControl.instance.StartToLoading();
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);
		}
		else
		{
			Debug.Log("the list doesnt have two dog");
		}
	}
	
	/// <summary>
	/// Hides the panel first, then sends the proposal; curSelectDogInfo is still usable because
	/// HideFriendDogInterUI does not clear it.
	/// </summary>
	public void DoInteractPropose(UIButton btn)
	{
		mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
		
		HideFriendDogInterUI();
		NetControl.instance.netbase.DogMakeProposal(newGameMain.instance.selectDogManager.dog_id, GameData.instance.VisitUserRoleInfo.UserID, curSelectDogInfo.UserDogID);
	}
	
	/// <summary>
	/// Starts the breeding animation for the mated pair. The panel is moved away but not closed, so
	/// both dogs keep their interaction setup for the paired action.
	/// </summary>
	public void DoInteractMakeDog(UIButton button)
	{
		mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
		mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
		

		// The flag stays true only when no dog in the player's list has MarryState 3; the first
		// such dog clears it and ends the loop.
		bool hasOtherDogInBabyHouse = true;
		foreach ( PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
		{
			
			if (dog.MarryState == 3)
			{
				hasOtherDogInBabyHouse = false;
				break;
			}
		}
		
		// Both conditions must hold. Since the player's dog is in that list too, a MarryState of 3
		// on it also clears the flag, and then both messages show.
		if (curMainDogInfo.MarryState != 3 && hasOtherDogInBabyHouse)
		{
				// Each dog's manager is pointed at the other so the two play a matched pair of
				// actions.
				AllPetManager targManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
				targManager.mFriendTargDog = newGameMain.instance.selectPetModel;
				targManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
		
				newGameMain.instance.selectDogManager.mFriendTargDog = targManager.gameObject;
				newGameMain.instance.selectDogManager.mFriendTargDogManager = targManager;
		
				// A random action is drawn for the player's dog and its partner action for the
				// friend dog; a null draw returns with the panel already moved away.
				string ranActionName = FriendDogActionConfig.GetRandomAction(10);
				if (ranActionName == null)
					return;
				newGameMain.instance.selectDogManager.mFriendInteractName = ranActionName;
				targManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(ranActionName);
				targManager.ChangeXXOOState();
				
				// mMakeDogTarget records the friend dog's ID on the player's dog only.
				newGameMain.instance.selectDogManager.mMakeDogTarget = curSelectDogInfo.UserDogID;
				newGameMain.instance.selectDogManager.ChangeXXOOState();
				
				// relationship display is hided
				mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
				
				// Eatch dog has one in finish, but the awake is single.
				// Target must be interactive.
				targManager.mIsLeaveFriendInteract = false;
				// Both dogs are held in the interaction and barred from starting another one; only
				// the player's dog is flagged as being in a friend interaction.
				newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
				mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
		
				targManager.mCanFriendInter = false;
				newGameMain.instance.selectDogManager.mCanFriendInter = false;
				newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
		}
		else
		{
			if(!hasOtherDogInBabyHouse)
			{
				ExcptionWindowShow(DogsGameDefines.HAS_OTHER_DOG_BABYHOUSE, true);
			}
			if(curMainDogInfo.MarryState == 3)
			{
				ExcptionWindowShow(DogsGameDefines.NOT_IN_MAKE_DOG_STATE, true);
			}
		}
	}
	
	/// <summary>
	/// Closes the panel and spends the first goods with ID 2001 on the friend dog; without one, a
	/// message asks for the tool.
	/// </summary>
	public void DoInteractTakeCare(UIButton button)
	{
		mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
		HideFriendDogInterUI();
		
		bool hasStick = false;
		
		// Concern apply the marriage item in GoodsBag.
		foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
		{
			// Only the first goods 2001 in the bag sends a use request, so holding several sends
			// one.
			if(goods.GoodsID == 2001)
			{
				hasStick = true;
				
				// The request names the visited user, their dog and the exact item by UniqueID.
				NetControl.instance.netbase.UseDogUpgradeGoods(GameData.instance.VisitUserRoleInfo.UserID, curSelectDogInfo.UserDogID, goods.GoodsID, goods.UniqueID);
				break;
			}
		}
		
		if(!hasStick)
		{
			ExcptionWindowShow(DogsGameDefines.PROPOSE_TAKECARETOOL, true);			
		}
		
	}
	
	/// <summary>
	/// First-tier action: needs at least 1 bone on the player's dog and a relationship score of 0
	/// or more. On success the two dogs are paired and play a random action with its partner; on
	/// failure the panel closes and a message shows.
	/// </summary>
	public void DoInteractActionOne(UIButton btn)
	{
		float selfbone = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;
		// Bones are checked before the relationship, so a dog with too few bones gets the bone
		// message even when the score would also fail.
		if( selfbone < 1f )
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			HideFriendDogInterUI();
			
			ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
			return;
		}
		
		AllPetManager targManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		int uid = GameData.instance.VisitUserRoleInfo.UserID;
		// A score of 0 or above passes, so only a negative score reaches the stranger-level
		// message.
		if(GameData.instance.FriendList[uid].RelationShip >= 0)
		{
			targManager.mFriendTargDog = newGameMain.instance.selectPetModel;
			targManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
			
			newGameMain.instance.selectDogManager.mFriendTargDog = targManager.gameObject;
			newGameMain.instance.selectDogManager.mFriendTargDogManager = targManager;
			
			// ActionOne, Two and Three pass 10, 40 and 80 here, the lower bound of the next tier
			// in ShowFriendDogInterUI.
			string ranActionName = FriendDogActionConfig.GetRandomAction(10);
			if (ranActionName == null)
				return;
			newGameMain.instance.selectDogManager.mFriendInteractName = ranActionName;
			targManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(ranActionName);
			// Unlike DoInteractMakeDog, both dogs enter the normal interaction state.
			targManager.ChangeNomalInteract();
			newGameMain.instance.selectDogManager.ChangeNomalInteract();
			
			// relationship display is hided
			mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
			
			// Eatch dog has one in finish, but the awake is single.
			// Target must be interactive.
			targManager.mIsLeaveFriendInteract = false;
			newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
			
			targManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mCanFriendInter = false;
			// Only the player's dog is marked as being in a friend interaction; both are barred
			// from starting another.
			newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
		}
		else
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			HideFriendDogInterUI();
			ExcptionWindowShow(DogsGameDefines.NeedAchieveStrangerLevel, true);	
		}
	}
	
	/// <summary>
	/// Second-tier action: same flow as DoInteractActionOne but needs a score of 10 or more,
	/// matching the tier where the level 2 cover is hidden.
	/// </summary>
	public void DoInteractActionTwo(UIButton btn)
	{
		float selfbone = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;
		if( selfbone < 1f )
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			HideFriendDogInterUI();
			
			ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
			return;
		}
		
		AllPetManager targManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		int uid = GameData.instance.VisitUserRoleInfo.UserID;
		// A score below 10 sends both dogs back to AI, closes the panel and shows the
		// familiar-level message.
		if(GameData.instance.FriendList[uid].RelationShip >= 10)
		{
			targManager.mFriendTargDog = newGameMain.instance.selectPetModel;
			targManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
			
			newGameMain.instance.selectDogManager.mFriendTargDog = targManager.gameObject;
			newGameMain.instance.selectDogManager.mFriendTargDogManager = targManager;
		
			string ranActionName = FriendDogActionConfig.GetRandomAction(40);
			if (ranActionName == null)
				return;
			newGameMain.instance.selectDogManager.mFriendInteractName = ranActionName;
			targManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(ranActionName);
			targManager.ChangeNomalInteract();
			newGameMain.instance.selectDogManager.ChangeNomalInteract();
			
			// relationship display is hided
			mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
			
			// Eatch dog has one in finish, but the awake is single.
			// Target must be interactive.
			targManager.mIsLeaveFriendInteract = false;
			newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
			
			targManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
		}
		else
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
			targManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
			HideFriendDogInterUI();
			ExcptionWindowShow(DogsGameDefines.NeedAchieveFamilarLevel, true);	
		}
	}
	
	/// <summary>
	/// Third-tier action: same flow again, needing a score of 40 or more, the tier where the level
	/// 3 cover is hidden.
	/// </summary>
	public void DoInteractActionThree(UIButton btn)
	{
		float selfbone = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;
		if( selfbone < 1f )
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			HideFriendDogInterUI();
			
			ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
			return;
		}
		
		AllPetManager targManager = ((AllPetManager)mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)));
		int uid = GameData.instance.VisitUserRoleInfo.UserID;
		// A score of 30 fails here and shows the friendly-level message; 40 passes.
		if(GameData.instance.FriendList[uid].RelationShip >= 40)
		{
			targManager.mFriendTargDog = newGameMain.instance.selectPetModel;
			targManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;
			
			newGameMain.instance.selectDogManager.mFriendTargDog = targManager.gameObject;
			newGameMain.instance.selectDogManager.mFriendTargDogManager = targManager;
		
			string ranActionName = FriendDogActionConfig.GetRandomAction(80);
			if (ranActionName == null)
				return;
			newGameMain.instance.selectDogManager.mFriendInteractName = ranActionName;
			targManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(ranActionName);
			targManager.ChangeNomalInteract();
			newGameMain.instance.selectDogManager.ChangeNomalInteract();
			
			// relationship display is hided
			mFriendDogInteractUI.transform.position = new Vector3(1000f, 1000f, 1000f);
			
			// Eatch dog has one in finish, but the awake is single.
			// Target must be interactive.
			targManager.mIsLeaveFriendInteract = false;
			newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;
			
			targManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mCanFriendInter = false;
			newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
		}
		else
		{
			mRelationShipDisplay.transform.position = new Vector3(10060f, 1000f, 1000f);
			newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
			targManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
			HideFriendDogInterUI();
			ExcptionWindowShow(DogsGameDefines.NeedAchieveFriendlyLevel, true);	
		}
	}
}
