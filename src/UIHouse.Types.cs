/*
 * Holds the nested records, state enums and delegates of the partial UIHouse class, along with the
 * two handlers for the change-password panel. Confirm checks the text typed into the panel's
 * field. If the check passes, it sends the last successful password and the new text to the server
 * and destroys the panel. Cancel destroys the panel and sends nothing. Several enums put an empty
 * member first so that a field with no assigned value reads as that empty state.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
	/// <summary>
	/// The field is looked up by name twice, once for the check and once for the request, so it
	/// must still exist when the request is sent. If LoginCheckPW rejects the text, no request is
	/// made and the panel stays open.
	/// </summary>
	private void ComFirmChangePW()
	{
		if (MyExceptionManager.instance.LoginCheckPW(GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text))
		{
			// Sends the stored last successful password as the current one and the field's text as
			// the new one.
			NetControl.instance.netbase.IChangeUserPw(GameData.instance.LastSucessPw, GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text);
			UnityEngine.Object.Destroy(GameObject.Find("ChangePWPal"));
		}
	}

	/// <summary>
	/// Closes the panel without validating the field or sending anything.
	/// </summary>
	private void CancelChangePW()
	{
		UnityEngine.Object.Destroy(GameObject.Find("ChangePWPal"));
	}

	private class TaskInterInfo
	{
		public int taskid;

		public string taskname;

		public string taskdesc;

		public string taskconddesc;

		public string taskpreformance;

		public bool isFinished = false;

		public int FinishableCash;
	}

	/// <summary>
	/// Pairs a motion's data and its current level with the toggle buttons that display it, one
	/// button per level in motionLVList.
	/// </summary>
	public class UpdateMotionInfo
	{
		public List<UIStateToggleBtn> motionLVList = new List<UIStateToggleBtn>();

		public short ID;

		public GameObject motionUp;

		public UIStateToggleBtn motionicon;

		public MotionInfo info;

		/// <summary>
		/// Starts at zero until a level is assigned.
		/// </summary>
		public byte lvl = 0;
	}

	private class DogSelectInfo
	{
		public int dogid;

		public byte state;

		public byte marrystate;

		public string dogname;

		public byte gender;

		public string icon;

		public string genartion;

		public UIStateToggleBtn btn;
	}

	/// <summary>
	/// Describes the edges and value range of one colour slider, with direct recording a direction
	/// flag for that slider.
	/// </summary>
	private class ColorPaletteBorder
	{
		public int left;

		public int right;

		public int min;

		public int max;

		public int len;

		public int top;

		public int down;

		public bool direct;

		public UISlider colorpalette;

		/// <summary>
		/// Arguments map in order: x to left, y to right, mi and ma to min and max, t and dow to
		/// top and down.
		/// </summary>
		public ColorPaletteBorder(int x, int y, int mi, int ma, int t, int dow, bool d, UISlider cp)
		{
			this.left = x;
			this.right = y;
			this.min = mi;
			this.max = ma;
			this.top = t;
			this.down = dow;
			this.direct = d;
			this.colorpalette = cp;
			// Span of the range, computed once here, so changing min or max later leaves len
			// stale; for example min 20 and max 220 give len 200.
			this.len = this.max - this.min;
		}
	}

	private enum AddFriend_State
	{
		Empty_State,
		FriendDetail_Active,
		FriendDetail_Apply,
		FriendApply_Invite,
		FriendApply_Search
	}

	private struct BuyItemInfo
	{
		public int id;

		public int num;

		public EnumMoneyType moneytype;

		public int mallid;

		public int itemcost;
	}

	private enum CLOTHES_STATE
	{
		Empty_State,
		Body_State,
		Eye_State,
		Head_State,
		Neck_State,
		Foot_State,
		All_State
	}

	private enum CURRENT_WINDOW_TPYE
	{
		Large_One,
		Large_Two,
		/// <summary>
		/// Unlike the other state enums, the empty member comes last, so a default value is
		/// Large_One.
		/// </summary>
		empty
	}

	private struct ChangeInfoData
	{
		public string nickname;

		public byte gender;

		public string B_Type;

		public int birth_date;

		public int birth_month;

		public int birth_year;

		public string city;

		public string siganture;
	}

	private enum DAILY_STATE
	{
		Empty_State,
		Food_State,
		Clean_State,
		Medical_State,
		Toy_State,
		Other_State,
		All_State
	}

	private enum DISCOVER_STATE
	{
		Empty_State,
		DiscoverList_State,
		GetChest_State
	}

	private enum DetailInfoFlag
	{
		Empty,
		InfoDetailShow,
		InfoDetailChange,
		InfoMateDetail
	}

	private struct DogTryClothInfo
	{
		public int id;

		public string unique;

		/// <summary>
		/// Reuses the shop cloth-slot enum to record which slot the tried item fills.
		/// </summary>
		public UIHouse.SHOP_CLOTH_STATE type;

		public bool IsBuy;
	}

	private enum Exchange_State
	{
		Empty_State,
		Exchange_Good,
		Exchange_Dog,
		Exchange_Cloth,
		Exchange_Furni
	}

	private enum FRIENDS_STATE
	{
		Empty,
		Friends,
		Room,
		/// <summary>
		/// Skips the value 3, so casting 3 to this enum yields an unnamed value.
		/// </summary>
		Nearby = 4
	}

	private enum FURNITURE_STATE
	{
		Empty_State,
		Build_State,
		Decor_State,
		Device_State,
		Furniture_State,
		House_State,
		Furni_All
	}

	private enum MESSAGE_STATE
	{
		Empty,
		Consume,
		Event,
		Message,
		Record,
		Mate
	}

	public enum MailBoxState
	{
		Empty_State,
		Send_State,
		Receive_State,
		View_State
	}

	private delegate void MainUIControlDel();

	public struct NoticeInfo
	{
		public EnumGameLogType logtype;

		public EnumGameLogContext logcontext;

		public int VisitUserID;

		public string RoleName;

		/// <summary>
		/// Defaults to UNKNOWN when not set.
		/// </summary>
		public UIHouse.OTHERSTATE otherstate;
	}

	public enum OTHERSTATE
	{
		UNKNOWN,
		VISITSTATE,
		HASATTEND,
		INVITED
	}

	public enum PrimierUIState
	{
		/// <summary>
		/// On is the zero value, so an unset field of this type reads as On.
		/// </summary>
		On,
		Off
	}

	private enum SHOP_CARE_STATE
	{
		Empty_State,
		ShopCareFood_State,
		ShopCareClean_State,
		ShopCareMedical_State,
		ShopCareToy_State,
		ShopCareOther_State
	}

	private enum SHOP_CLOTH_STATE
	{
		Empty_State,
		ShopClothHead_State,
		ShopClothEye_State,
		ShopClothNeck_State,
		ShopClothBody_State,
		ShopClothFoot_State
	}

	private enum SHOP_DIAMOND_STATE
	{
		Empty_State,
		ShopDiamondDiamond_State,
		ShopDiamondGold_State
	}

	private enum SHOP_FURNI_STATE
	{
		Empty_State,
		ShopFurniFurni_State,
		ShopFurniDevice_State,
		ShopFurniBuild_State,
		ShopFurniDecor_State,
		ShopFurniHouse_State
	}

	private enum SHOP_STATE
	{
		Empty_State,
		Furni_State,
		Cloth_State,
		Care_State,
		Diamond_State
	}

	public enum SHOW_STATE
	{
		Empty_State,
		Daily_State,
		Clothes_State,
		Furniture_State,
		Friends_State,
		RightBtn_State,
		CareShop_State,
		FurniShop_State,
		ClothShop_State,
		DiamondShop_State,
		Setting_State,
		Task_State,
		Discorver_State,
		Ranking_State,
		AddFriend_State,
		Friend_Note,
		Collect_State,
		Dogs_State,
		Player_State,
		Message_State,
		WMESSAGE_STATE,
		Exchange_State,
		MailBoxState,
		LeftBtn_State,
		CallDog_State,
		EatDrink_State,
		LoginReward_State,
		DogGame_State,
		TakePhoto_State,
		DogCome_State,
		DogTattoo_State,
		DogBuyCloth_State
	}

	private delegate void UIActionDelegate();

	private delegate void UISHowHideActionDelegate(bool ishow);

	private enum UI_PLAYER_DETAIL_STATE
	{
		Empty_State,
		PlayerDetail_State,
		ChangeInfo_State
	}

	public enum UI_TASK_STATE
	{
		Empty_State,
		TaskList_State,
		TaskDetail_State,
		TaskFinish_State
	}
}
