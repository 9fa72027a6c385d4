/*
 * Builds and pages the rows of the house message panel, and runs the tab switching of the
 * add-friend window. The event, record, consumption and mate tabs each have a loader and a row
 * factory. A loader walks log ids in the ClientMessageManager store from start_id toward max_id. A
 * factory instantiates a row prefab and fills its avatar, time, level and text according to
 * LogContext. MessageFlag marks which tabs have been built, and RecordList, ConsumeList and
 * MateList cache built rows by log id. DynamicLoadMessageItem extends the open tab as the scroll
 * list nears its end and asks the server for more of that log type.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public partial class UIHouse : UIBase
{
	#region 留言
	
	/// <summary>
	/// Creates the event item.
	/// </summary>
	/// <returns>The event item.</returns>
	/// <param name='log_info'>
	/// Log_info.
	/// </param>
	UIListItemContainer CreateEventItem (protocol.PtCntUserGameLogInfo log_info)
	{
		// The row is built from the Message_BG_L1 prefab and kept in the shared go field, which
		// the other row factories also overwrite.
		go = (GameObject)GameObject.Instantiate (Message_BG_L1);
		UIListItemContainer uiContainer = go.GetComponent<UIListItemContainer> ();
		
		//头像
		SimpleSprite s_image = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		List<SimpleSprite> iconList = new List<SimpleSprite> ();
		iconList.Add (s_image);
		// The related user's icon is requested through LoadPhotoManager under
		// message_photo_apply_id at 86×86; the one-element list names the sprite that receives it.
		LoadPhotoManager.instance.ApplyPhoto (message_photo_apply_id, log_info.RelatedIcon, iconList, 86, 86, log_info.RelatedGender);
		

		
		//时间
		SpriteText s_time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		s_time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		
		//等级
		SpriteText s_level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		s_level.Text = log_info.RelatedLevel.ToString ();
		
		
		//留言
		SpriteText s_text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		
		
		//版面的触发器
		UIButton b_version = HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		// Clicking the level area calls ViewRoleInfoClick on this object with the related user id
		// as Data; the button is then renamed to MessageDetailWindow.panelName.
		b_version.scriptWithMethodToInvoke = this;
		b_version.methodToInvoke = "ViewRoleInfoClick";
		b_version.Data=log_info.RelatedUserID;
		
		b_version.name=MessageDetailWindow.panelName;
		
		
		//需要添加的交互控件
		switch (log_info.LogContext) {
		case protocol.EnumGameLogContext.EGLC_FriendApply:					//请加我好友
			// A friend request gets the FriendRequest prefab as a child of the row, offset -10 on
			// z; only the target object of its NO and YES buttons is set here, not the method
			// names.
			GameObject temp = (GameObject)GameObject.Instantiate (FriendRequest);
			temp.transform.parent = go.transform;
			temp.transform.localPosition = new Vector3 (0, 0, -10);
			HelperTool.FindChildGameObject (temp, "FriendsRequestNO").GetComponent<UIButton> ().scriptWithMethodToInvoke = this;
			HelperTool.FindChildGameObject (temp, "FriendsRequestYES").GetComponent<UIButton> ().scriptWithMethodToInvoke = this;
			
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_FRIEND_APPLY,log_info.LogParam);
			break;
       case protocol.EnumGameLogContext.EGLC_CaressDog:					    //抚摸狗狗
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Caress_Dog,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_FoodDog:					        //喂食
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Food_Dog,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_WaterDog:						    //饮水
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Water_Dog,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_WashDog:						    //洗澡
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Wash_Dog,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_TakeGold:						    //宠物币
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Take_Gold,log_info.LogParam);
			break;
		case protocol.EnumGameLogContext.EGLC_PraiseHouse:					    //赞美远程
			// Praise is the only event text built by joining the role name to a fixed string
			// instead of filling a template from LogParam.
			s_text.Text=log_info.RelatedRoleName+DogsGameDefines.MESSAGE_PraiseHouse;
			break;
		case protocol.EnumGameLogContext.EGLC_MatchRec:						    //比赛成绩
			// Match results are formatted from LogParam alone, with no template constant.
			s_text.Text=DataAnalysis.GetMessageText_Context(log_info.LogParam);
			break;
		}
		return uiContainer;
	}

	/// <summary>
	/// Pages the event tab: btn.Data of -1 goes back, any other value goes forward. addevent_page
	/// holds the start id of each page shown. Going forward pushes the current event_index, and
	/// going back pops the current page and rewinds event_index to the start now on top. Example:
	/// with [100, 110] on the stack, back pops 110 and resumes loading from 100. Going back needs
	/// at least two entries, because Peek throws on an empty Stack.
	/// </summary>
	public void AddEventPrevNextPage (UIButton btn)
	{
		// The list is emptied and the page counter and row color are reset, so the new page starts
		// fresh before CreateEventFunction loads 10 entries.
		MessageScrollList.ClearList (true);
		
		addevent_page_count = 0;
		addevent_color = true;
		if (((int)btn.Data) == -1) {
			addevent_page.Pop ();
			event_index = addevent_page.Peek ();
		} else {
			addevent_page.Push (event_index);
		}
		CreateEventFunction (10);
	}
	
	//添加其他类型留言
	void MessageCreateRecord ()
	{
		//第一次请求
		if (MessageFlag [(int)message_state] == false) {
			// On the first visit, rows are built from start_id onward and cached in RecordList;
			// later visits reuse the cached rows instead of building new ones.
			record_index = ClientMessageManager.instance.Record_Message.start_id;
			CreateRecordFunction ();
			MessageFlag [(int)message_state] = true;
		} else {
			int limit_index = DogsGameDefines.MESSAGE_UI_MAX_COUNT;
			// This branch walks Record_Message ids and RecordList. It adds at most
			// MESSAGE_UI_MAX_COUNT existing entries and skips ids that
			// have no stored info.
			for (int cur_index = 0, ui_index = ClientMessageManager.instance.Record_Message.start_id;
			ui_index <= ClientMessageManager.instance.Record_Message.max_id && cur_index < limit_index; ui_index++) {
				// An id is skipped unless the store holds its log and a row was built for it.
				if (!ClientMessageManager.instance.Record_IsExistDictInfo (ui_index) || !RecordList.ContainsKey (ui_index)) {
					continue;
				}
				UIListItemContainer event_item = RecordList [ui_index];
				
				MessageScrollList.AddItem (event_item);
				cur_index += 1;
			}
		}
	}
	
	//添加自身的留言
	void CreateRecordFunction ()
	{
		// record_index is a field, so each call resumes where the previous one stopped. The
		// counter also advances for skipped ids, so a call examines at most MESSAGE_LOAD_COUNT ids
		// rather than rows. With a count of 10 and record_index 5, it looks at ids 5 to 14, or
		// stops earlier at max_id.
		for (int index = 0; (index < DogsGameDefines.MESSAGE_LOAD_COUNT) && (record_index <= ClientMessageManager.instance.Record_Message.max_id); index++, record_index++) {
			if (!ClientMessageManager.instance.Record_IsExistDictInfo (record_index)) {
				continue;
			}
			protocol.PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Record_Message.message_list [record_index];
			
			UIListItemContainer uiContainer = CreateRecordItem (log_info);
			
			// The row is named after its log id.
			uiContainer.name = record_index.ToString ();
			
			MessageScrollList.AddItem (uiContainer);
			
			// The cache lets MessageCreateRecord re-add this row on later visits without
			// rebuilding it.
			RecordList.Add (record_index, uiContainer);
		}
	}
	
	/// <summary>
	/// Builds a record row; unlike an event row, its avatar is a built-in default chosen by gender
	/// instead of a loaded photo.
	/// </summary>
	UIListItemContainer CreateRecordItem (protocol.PtCntUserGameLogInfo log_info)
	{
		go = (GameObject)GameObject.Instantiate (Message_BG_L1);
		UIListItemContainer uiContainer = go.GetComponent<UIListItemContainer> ();
		//头像
		SimpleSprite s_image = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		SpriteRoot s_parsen = s_image;
		// Gender 1 selects Default_Boy_Image; any other value selects Default_Girl_Iamge.
		s_parsen.SetTexture(log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		// The sprite is shown at 92×92, with pixel dimensions read from Default_Girl_Iamge
		// whichever texture was set.
		s_image.Setup(92f,92f, new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height),new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height));
		
		//时间
		SpriteText s_time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		s_time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		
		//等级
		SpriteText s_level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		s_level.Text = log_info.RelatedLevel.ToString ();
		
		
		//留言
		SpriteText s_text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		
		//版面的触发器
		UIButton b_version = HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		b_version.scriptWithMethodToInvoke = this;
		b_version.methodToInvoke = "ViewRoleInfoClick";
		b_version.Data=log_info.RelatedUserID;
		
		b_version.name=MessageDetailWindow.panelName;
		
		//需要添加的交互控件
		switch (log_info.LogContext) {
		case protocol.EnumGameLogContext.EGLC_FriendApply:					//请加我好友
			GameObject temp = (GameObject)GameObject.Instantiate (FriendRequest);
			temp.transform.parent = go.transform;
			temp.transform.localPosition = new Vector3 (0, 0, -10);
			HelperTool.FindChildGameObject (temp, "FriendsRequestNO").GetComponent<UIButton> ().scriptWithMethodToInvoke = this;
			HelperTool.FindChildGameObject (temp, "FriendsRequestYES").GetComponent<UIButton> ().scriptWithMethodToInvoke = this;
			
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_FRIEND_APPLY,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_LoseLbsChallenged:			  //我挑战失败
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_LoseLbsChallenged,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_WinLbsChallenged:				  //挑战赢了
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_WinLbsChallenged,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_DogLevelUp:					  //升级
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_DogLevelUp,log_info.LogParam);
			break;
		}
		return uiContainer;
	}
	
	/// <summary>
	/// Puts a newly arrived record log into the record tab. Nothing happens until the tab has been
	/// built once, because the first build reads from start_id and would include this log anyway.
	/// The key and the name both come from Record_Message.start_id. The row is cached whether or
	/// not the tab is showing, but it is inserted at the top of the visible list only while the tab
	/// is open.
	/// </summary>
	public void AddRecordItem (protocol.PtCntUserGameLogInfo log_info)
	{
		if (MessageFlag [(int)UIHouse.MESSAGE_STATE.Record]) {
			UIListItemContainer item = CreateRecordItem (log_info);
			
			item.name = ClientMessageManager.instance.Record_Message.start_id.ToString ();
			
			if (message_state == MESSAGE_STATE.Record) {
				MessageScrollList.InsertItem (item, 0);
			}
			
			RecordList.Add (ClientMessageManager.instance.Record_Message.start_id, item);
		}
	}
	
	//添加消费
	void MessageCreateConsume ()
	{
		// Each call restarts from start_id and builds rows again; the ContainsKey guard in the
		// loader keeps the first cached row for an id.
		consume_index = ClientMessageManager.instance.Consume_Message.start_id;
		CreateConsumeFunction ();
		MessageFlag [(int)message_state] = true;
	}
	
	void CreateConsumeFunction ()
	{
		// Walks from consume_index, a field kept between calls, up to max_id, skipping ids the
		// store lacks.
		for (int index = 0; (index < DogsGameDefines.MESSAGE_LOAD_COUNT) && (consume_index <= ClientMessageManager.instance.Consume_Message.max_id); consume_index++) {
			if (!ClientMessageManager.instance.Consume_IsExistDictInfo (consume_index)) {
				continue;
			}
			
			protocol.PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Consume_Message.message_list [consume_index];
			
			UIListItemContainer uiContainer = CreateConsumeItem (log_info);
			
			uiContainer.name = consume_index.ToString ();
			
			// Even ids get the toggled background, so rows alternate color by log id rather than
			// by position in the list.
			SetMoverBGColorHelper (uiContainer.gameObject, "AddFriendMoverBG", consume_index);
			
			MessageScrollList.AddItem (uiContainer);
			
			// The first row built for an id stays cached; a rebuilt row for the same id is shown
			// but not stored.
			if (!ConsumeList.ContainsKey (consume_index)) {
				ConsumeList.Add (consume_index, uiContainer);
			}
		}
	}
	
	/// <summary>
	/// Builds a consumption row; the level shown is the player's own level from GameData, not the
	/// related user's.
	/// </summary>
	UIListItemContainer CreateConsumeItem (protocol.PtCntUserGameLogInfo log_info)
	{
		go = (GameObject)GameObject.Instantiate (Message_BG_L1);
		UIListItemContainer uiContainer = go.GetComponent<UIListItemContainer> ();
		//头像
		SimpleSprite s_image = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		SpriteRoot s_parsen = s_image;
		s_parsen.SetTexture(log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		s_image.Setup(92f,92f, new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height),new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height));
		
		//时间
		SpriteText s_time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		s_time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		
		//等级
		SpriteText s_level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		s_level.Text = GameData.instance.RoleInfo.Level.ToString ();
		
		
		//留言
		SpriteText s_text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		
		//版面的触发器
		UIButton b_version= HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		b_version.scriptWithMethodToInvoke = this;
		b_version.methodToInvoke = "ViewRoleInfoClick";
		b_version.Data=log_info.RelatedUserID;
		
		b_version.name=MessageDetailWindow.panelName;
		
		//需要添加的交互控件
		switch (log_info.LogContext) {
        // BuyDog and BuyGoods share the MESSAGE_BuyGoods template.
        case protocol.EnumGameLogContext.EGLC_BuyDog:					      //购物扣除
			s_text.Text=DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_BuyGoods,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BuyGoods:						  //购物扣除
			s_text.Text=DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_BuyGoods,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_Recharge:						  //充入
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Recharge,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_RepaireGoods:					  //维修
			s_text.Text=DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_RepaireGoods,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_GoodsExpired:					  //商品到期
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_GoodsExpired,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_DogEquipExpired:				  //道具到期
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_DogEquipExpired,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_RoomSetExpired:				  //家具到期
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_RoomSetExpired,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BuyPattern:					  //购买的话
			// Pattern purchases are formatted from LogParam alone.
			s_text.Text=DataAnalysis.GetMessageText_ConsumePattern(log_info.LogParam);
			break;
		}
		return uiContainer;
	}
	
	/// <summary>
	/// Adds a newly arrived consumption log the same way AddRecordItem does for records, plus the
	/// alternating background keyed by start_id. ConsumeList.Add throws if start_id is already
	/// cached.
	/// </summary>
	public void AddConsumeItem (protocol.PtCntUserGameLogInfo log_info)
	{
		if (MessageFlag [(int)UIHouse.MESSAGE_STATE.Consume]) {
			UIListItemContainer item = CreateConsumeItem (log_info);
			
			item.name = ClientMessageManager.instance.Consume_Message.start_id.ToString ();
			
			if (message_state == MESSAGE_STATE.Consume) {
				MessageScrollList.InsertItem (item, 0);
			}
			SetMoverBGColorHelper (item.gameObject, "AddFriendMoverBG", ClientMessageManager.instance.Consume_Message.start_id);
			
			ConsumeList.Add (ClientMessageManager.instance.Consume_Message.start_id, item);
		}
	}
	
	//添加关系
	void MessageCreateMate ()
	{
		// Like consumption, the mate tab restarts from start_id on each call and then marks itself
		// as built.
		mate_index = ClientMessageManager.instance.Mate_Message.start_id;
		CreateMateFunction ();
		MessageFlag [(int)message_state] = true;
	}
	
	void CreateMateFunction ()
	{
		// Walks from mate_index, a field kept between calls, up to max_id, skipping ids the store
		// lacks.
		for (int index = 0; (index < DogsGameDefines.MESSAGE_LOAD_COUNT) && (mate_index <= ClientMessageManager.instance.Mate_Message.max_id); mate_index++) {
			if (!ClientMessageManager.instance.Mate_IsExistDictInfo (mate_index)) {
				continue;
			}
			
			protocol.PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Mate_Message.message_list [mate_index];
			
			UIListItemContainer uiContainer = CreateMateItem (log_info);
			
			uiContainer.name = mate_index.ToString ();
			
			SetMoverBGColorHelper (uiContainer.gameObject, "AddFriendMoverBG", mate_index);
			
			MessageScrollList.AddItem (uiContainer);
			
			if (!MateList.ContainsKey (mate_index)) {
				MateList.Add (mate_index, uiContainer);
			}
		}
	}
	
	/// <summary>
	/// Builds a mate row. A proposal not yet audited (FriendAudited 0) uses the Message_Proposal
	/// prefab with agree and refuse buttons; every other log uses Message_BG_L1.
	/// </summary>
	UIListItemContainer CreateMateItem (protocol.PtCntUserGameLogInfo log_info)
	{
		//need proposal
		if (log_info.LogContext == protocol.EnumGameLogContext.EGLC_MakeProposal && log_info.FriendAudited == 0) {
			go = HelperTool.NewGameObject ("New Prefab/Goods/Message_Proposal");
		} else {
			go = (GameObject)GameObject.Instantiate (Message_BG_L1);
		}
		
		UIListItemContainer uiContainer = go.GetComponent<UIListItemContainer> ();
		
		//need proposal
		if (log_info.LogContext == protocol.EnumGameLogContext.EGLC_MakeProposal && log_info.FriendAudited == 0) {
			HelperTool.FindChildGameObject (go, "MsgProposalYesBtnTxt").GetComponent<SpriteText> ().text = DogsGameDefines.Agree_Btn_Show_Text;
			HelperTool.FindChildGameObject (go, "MsgProposalNoBtnTxt").GetComponent<SpriteText> ().text = DogsGameDefines.RefuseBtn_Show_Text;
			UIButton noButton = HelperTool.FindChildGameObject (go, "MsgProposalNoBtn").GetComponent<UIButton> ();
			noButton.scriptWithMethodToInvoke = this;
			noButton.methodToInvoke = "RefuseProposalRequest";
			// Both buttons carry the same string: CommentMsg, then a '|', then the related user
			// id; the two handlers parse it back.
			string s = log_info.CommentMsg + "|" + log_info.RelatedUserID.ToString();
			noButton.data = s;
			
			UIButton yesButton = HelperTool.FindChildGameObject (go, "MsgProposalYesBtn").GetComponent<UIButton> ();
			yesButton.scriptWithMethodToInvoke = this;
			yesButton.methodToInvoke = "AgreeProposalRequest";
			yesButton.data = s;
		}
		
		//头像
		SimpleSprite s_image = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		SpriteRoot s_parsen = s_image;
		s_parsen.SetTexture(log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		s_image.Setup(92f,92f, new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height),new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height));
		
		//时间
		SpriteText s_time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		s_time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		
		//等级
		SpriteText s_level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		// As in consumption rows, the level shown is the player's own.
		s_level.Text = GameData.instance.RoleInfo.Level.ToString ();
		
		
		//留言
		SpriteText s_text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		
		//版面的触发器
		UIButton b_version= HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		
		b_version.scriptWithMethodToInvoke = this;
		b_version.methodToInvoke = "ViewRoleInfoClick";
		b_version.Data=log_info.RelatedUserID;
		
		b_version.name=MessageDetailWindow.panelName;
		
		// The text is chosen by LogContext whichever prefab was used, so an open proposal also
		// gets the MESSAGE_Proposal text.
		switch (log_info.LogContext) {
        case protocol.EnumGameLogContext.EGLC_MakeProposal:						  //提出的方案
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Proposal,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_PassProposal:						  //赞成的方案
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_PassProposal,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_RejectProposal:					  //不赞成的方案
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_RejectProposal,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BeBreakMarriaged:					  //狗狗的离婚协议
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BeBreakMarriaged,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BreakMarriage:					  //我同意了离婚
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BreakMarriage,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_Copulation:						  //交配
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Copulation,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BeCopulated:						  //被交配
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BeCopulated,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_TakeCared:						  //照顾
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_TakeCared,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_Abortion:							  //堕胎
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Abortion,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_MateAbortion:						  //配偶堕胎
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_MateAbortion,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_BirthChild:						  //生孩子
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BirthChild,log_info.LogParam);
			break;
        case protocol.EnumGameLogContext.EGLC_MateBirthChild:					  //配偶生孩子
			s_text.Text=DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_MateBirthChild,log_info.LogParam);
			break;
		}
		
		return uiContainer;
	}
	
	/// <summary>
	/// Accepts a proposal. It closes the L2 window, splits the button data on '|' and reads fields
	/// 0, 1 and 2 as integers, then sends AuditMakeProposal with 1. Field 2 is passed as the user
	/// id and field 1 as the mate id. The data therefore needs at least three integer fields;
	/// otherwise int.Parse or the index throws and no request is sent.
	/// </summary>
	public void AgreeProposalRequest (UIButton button)
	{  
		UIL2TypeWindow.instance.L2WindowClose ();
		
		string[] s = button.data.ToString ().Split (new char[]{'|'});
		int i = int.Parse (s [0]);
		int uid=int.Parse (s [2]);
		int mateid= int.Parse(s[1]);
		NetControl.instance.netbase.AuditMakeProposal (i, uid, mateid, 1);
	}
	
	/// <summary>
	/// Uses the same parsing as AgreeProposalRequest; the final argument 2 refuses instead of
	/// accepting.
	/// </summary>
	public void RefuseProposalRequest (UIButton button)
	{
		UIL2TypeWindow.instance.L2WindowClose ();
		
		string[] s = button.data.ToString ().Split (new char[]{'|'});
		int i = int.Parse (s [0]);
		int applyUserId=int.Parse (s [2]);
		int mateid= int.Parse(s[1]);
		NetControl.instance.netbase.AuditMakeProposal (i, applyUserId, mateid, 2);
	}
	
	
	//动态加载消息条目
	void DynamicLoadMessageItem ()
	{
		// Lists shorter than MESSAGE_LOAD_COUNT are not extended.
		if (MessageScrollList.Count < DogsGameDefines.MESSAGE_LOAD_COUNT) {
			return;
		}
		
		// The number of rows left below the view is estimated as Count × (1 − ScrollPosition), and
		// fewer than 6 counts as the end. Example: 20 rows at position 0.75 leave 5, so more rows
		// load; at 0.5 they leave 10, and nothing happens.
		bool to_the_end = (MessageScrollList.Count * (1f - MessageScrollList.ScrollPosition) < 6)?true:false;
		
		if (!to_the_end) {
			return;
		}
		
		// Each tab first builds more rows from what the store already holds, then asks the server
		// for more of its own log type.
		switch (message_state) {
		case MESSAGE_STATE.Message:
			CreateMessageFunction ();
				
			if (to_the_end) {
				ClientMessageManager.instance.MessageApplyToServer (protocol.EnumGameLogType.EGLT_CommentMe);
			}
			break;
		case MESSAGE_STATE.Event:
			// Events load 10 more only while addevent_page_count is below 3 and ids remain; the
			// server request is sent either way.
			if ((addevent_page_count < 3) && (event_index <= ClientMessageManager.instance.Event_Message.max_id)) {
				CreateEventFunction (10);
			}
				
			if (to_the_end) {
				ClientMessageManager.instance.MessageApplyToServer (protocol.EnumGameLogType.EGLT_Event);
			}
			break;
		case MESSAGE_STATE.Record:
			CreateRecordFunction ();
				
			if (to_the_end) {
				ClientMessageManager.instance.MessageApplyToServer (protocol.EnumGameLogType.EGLT_SelfRec);
			}
			break;
		case MESSAGE_STATE.Consume:
			CreateConsumeFunction ();
				
			if (to_the_end) {
				ClientMessageManager.instance.MessageApplyToServer (protocol.EnumGameLogType.EGLT_Expense);
			}
			break;
		case MESSAGE_STATE.Mate:
			CreateMateFunction ();
				
			if (to_the_end) {
				ClientMessageManager.instance.MessageApplyToServer (protocol.EnumGameLogType.EGLT_RelationShip);
			}
			break;
		default:
			break;
		}
	}
	
	//让条目的背景颜色交替变化
	void SetMoverBGColorHelper (GameObject parent, string name, int index)
	{
		// In this overload, a row toggles only when its index is even and the toggle is still in
		// state 0, so calling it twice on one row does not undo the color.
		UIStateToggleBtn move = HelperTool.FindChildGameObject (parent, name).GetComponent<UIStateToggleBtn> ();
		
		if ((index % 2 == 0) && (move.StateNum == 0)) {
			move.ToggleState ();
		}
		
		// Disabling the control stops input from toggling the row's color afterwards.
		move.controlIsEnabled = false;
	}
	
	void SetMoverBGColorHelper (GameObject parent, string name, bool color)
	{
		UIStateToggleBtn move = HelperTool.FindChildGameObject (parent, name).GetComponent<UIStateToggleBtn> ();
		
		// This overload toggles whenever color is false, without the state check that the int
		// overload makes.
		if (!color) {
			move.ToggleState ();
		}
		
		move.controlIsEnabled = false;
	}
	
	#endregion
	#region 添加好友
	private void ChangeAddFriendState (AddFriend_State state)
	{
		// The tutorial is told about the move from the current show state to the new one before
		// addfriend_state changes.
		UITutorial.instance.TutorialTrigger ((int)cur_showstate, (int)state);
		addfriend_state = state;
	}
	
	/// <summary>
	/// Looks up the add-friend panels, lists and prefabs and resets the tab and paging flags; the
	/// handlers below rely on the fields it sets.
	/// </summary>
	void LoadFriendDetailInit ()
	{
		AddFriendMover1 = Resources.Load ("New Prefab/Goods/AddFriendMover1");
		AddFriendMover2 = Resources.Load ("New Prefab/Goods/AddFriendMover2");
		AddFriendMoverList = GameObject.Find ("AddFriendsDetailList").GetComponent<MyScrollList> ();
		AddFriendsDetailList = FindScrollList ("AddFriendsDetail Window", "AddFriendsDetailList");
		HasFriendApply_Window = FindPanel ("HasFriendApply Window");
		AddFriendSearchWindow = FindPanel ("AddFriendsSerchWindow");
		
		// The pending-request note is shown only when the stored value is exactly 1.
		HasOffLineFriendApplyNote((GameData.instance.HasOffLineFriendApply == 1));
		
		SetButtonMedthod ("HasFriendApply Window", "HasFriendApply", "OpenCloseFriendDetail");
		
		FriendDetailStateFlag = string.Empty;
		IsThisTypeDateEnd = false;
		Addfriend_Last_Online_ID = 0;
		
		SetButtonMedthod ("AddFriendsSerchWindow", "SeachPlayerInfoBtn", "FriendSearchClick");
		addfriend_page = new Stack<int> ();
		
		Serch_Text = GameObject.Find("SeachIdText").GetComponent<MyTextField>();
		Serch_Text.show_text.Text = DogsGameDefines.serchtextfield_showtext;
		
		AddFriendMoverList.SetReleaseUpdateDelegate(FreindDetailReleaseToUpdate);
		
	}
	
	public void FriendSearchClick (UIButton btn)
	{
		// Results replace whatever the list held; the search text goes to the server as typed.
		AddFriendsDetailList.ClearList (true);
		string t  = Serch_Text.Text;
		NetControl.instance.netbase.SearchMyPlayerInfo (t); 
	}
	
	//设置添加好友overui
	void FriendDetailSetUpL2 ()
	{
		// Four radio button names, separated by '|', for SetUpRadioButton; indices 0 to 2 of
		// L2Type_rb are then kept as the active, apply and invite buttons.
		string obj_name = "AddLabel_Activly|AddLabel_Request|AddLabel_Invite|AddLabel_Search";
		
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.AddFriendDetailTitile;
		UIL2TypeWindow.instance.CurShowWindow = FrendAddDetailWindow.gameObject.GetComponent<UIPanel>();
		
		// += adds the close handler again on each call.
		UIL2TypeWindow.instance.ColseButtonActionDele += CloseFriendDetailClick;
		
		UIL2TypeWindow.instance.SetUpRadioButton(ChangeFrendDetialRadioFunction, obj_name, DogsGameDefines.AddFriendLabelText);
		
		FriendDetailInvite_rb = UIL2TypeWindow.instance.L2Type_rb[2];
		FriendDetailApply_rb = UIL2TypeWindow.instance.L2Type_rb[1];
		FriendDetailActive_rb = UIL2TypeWindow.instance.L2Type_rb[0];
		
		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	//是否有未经验证的离线好友请求
	public void HasOffLineFriendApplyNote (bool ishave)
	{
		// Showing brings the note panel forward. Hiding it also sets a non-zero
		// HasOffLineFriendApply to -1, so LoadFriendDetailInit, which checks for 1, does not show
		// the note again.
		if(ishave){
			HasFriendApply_Window.gameObject.SetActiveRecursively(true);
			HasFriendApply_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else{
			HasFriendApply_Window.gameObject.SetActiveRecursively(false);
			
			if (GameData.instance.HasOffLineFriendApply != 0) {
				GameData.instance.HasOffLineFriendApply = -1;
			}
		}
	}
	
	public void ChangeFrendDetialRadioFunction(IUIObject obj)
	{
		UIRadioBtn rb = (UIRadioBtn)obj;
		// Only the button being switched on is handled.
		if(!rb.Value)
		{
			return;
		}
		
		// Switching to another tab stops the previous tab's photo loads (there are none while the
		// flag is still empty), hides the search window, and clears the list and paging data.
		if (FriendDetailStateFlag != rb.name) {
			if (FriendDetailStateFlag != string.Empty) {
				LoadPhotoManager.instance.OverTheEnumerator (addfriend_photo_apply_id);
			}
			AddFriendSearchWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			RequestPageInFoClear ();
			AddFriendsDetailList.ClearList (true);
			IsThisTypeDateEnd = false;
		}
		
		cur_showname = FriendDetailStateFlag = rb.name;
		
		// Invite and Search turn off the list's refresh mode; the other tabs turn it on.
		if (cur_showname == "AddLabel_Invite"
			|| cur_showname == "AddLabel_Search") {
			AddFriendMoverList.IsRefreshMood = false;
		} else {
			AddFriendMoverList.IsRefreshMood = true;
		}
		
		// Invite builds its own UI. Any other tab removes that UI, takes its AddFriend_State from
		// rb.Data and gets a new photo load id. It then resets paging to page 1 with a page stack
		// holding 0 before fetching data.
		if (cur_showname == "AddLabel_Invite") {
			CreateInviteUI ();
		} else {
			GameObject.Destroy (mCurrentInviteUI);
			ChangeAddFriendState ((AddFriend_State)(int)rb.Data);
			addfriend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID ();
			
			current_pageno = 1;
			current_start_page = 1;
			
			online_friend_has_apply = true;
			Addfriend_Last_Online_ID = -1;
			Addfriend_Over = false;
			addfriend_page.Clear();
			addfriend_page.Push(0);
			addfriend_apply_count = 0;
			Addfriend_color = true;
			
			FriendDetaileDifferGetData();
		}
	}
	#endregion
}
