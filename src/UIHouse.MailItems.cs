/*
 * Drives the house screen's mailbox, collection-exchange popup and player and dog info panel as
 * part of UIHouse. Mail rows are built from GameData.instance.Mail_list by CreatMailItem. They are
 * appended in pages of up to five by descending id, or inserted at the top as new mail arrives,
 * and each row's Data holds its mail id, which paging, deletion and the new-mail scan read back.
 * Compose fields are copied into cached strings, validated, then passed to the network layer with
 * the attachment list. The exchange popup fills four ingredient slots indexed 1 to 4, updates
 * their have/need counts as items arrive and closes once an arrival is flagged; the info setters
 * update labels and the changerplayerinfo record together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class UIHouse : UIBase
{

	//Medail Function
	void OpenSendMailFunction(bool isreply, long id)
	{
		// Switches the mailbox to its send state. A new mail starts from fully cleared fields. A
		// reply keeps the typed body, drops only the attachments, and prefills title, receiver and
		// receiver id from the mail with the given id, which must be present in Mail_list.
		ChangeMailBoxState(MailBoxState.Send_State);
		if (!isreply)
		{
			ClearSendMailInfo();
			MailBoxDetailReceive_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE);
			MailBoxDetailSend_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		}
		else
		{

			ClearAttacthInfo();
			MailBoxDetailView_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE);
			MailBoxDetailSend_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
			// The receiver id comes from the original sender, so ComitAMailSend's receiver check
			// passes without picking a friend.
			protocol.PtCntUserMailInfo mail = GameData.instance.Mail_list[id];
			MailBoxSendTitle_tf.Text = DogsGameDefines.MailBox_Reply_Text + mail.Title;
			MailBoxSendReceiver_tf.Text = mail.SendRoleName;
			// The cached strings are set here too, matching what SaveSendMailInfo would copy from
			// the fields.
			mailtitle = MailBoxSendTitle_tf.Text;
			mailreceiver = MailBoxSendReceiver_tf.Text;
			mailreceiver_id = mail.SendUserID;
		}
	}

	/// <summary>
	/// Copies the three compose fields into the cached strings that ComitAMailSend validates and
	/// sends; the receiver id is not touched here.
	/// </summary>
	void SaveSendMailInfo()
	{
		mailtitle = MailBoxSendTitle_tf.Text;
		mailreceiver = MailBoxSendReceiver_tf.Text;
		mailcontext = MailBoxSendContext_tf.Text;
	}

	/// <summary>
	/// Resets the compose form for a new mail. A receiver id and selected mail id of -1 mean
	/// nothing is chosen, and ComitAMailSend rejects a negative receiver id.
	/// </summary>
	void ClearSendMailInfo()
	{
		MailBoxSendTitle_tf.Text = string.Empty;
		MailBoxSendReceiver_tf.Text = string.Empty;
		MailBoxSendContext_tf.Text = string.Empty;
		CurrentSelectMailId = -1;
		mailreceiver_id = -1;
		MailBoxSend_Letterlimited_tx.Text = DogsGameDefines.MailBox_Context_LETTER_LIMITED + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		MailBoxSend_CostDiamond_tx.Text = DogsGameDefines.MailBox_LeftLetters_Note1 + 0;
		// The receiver field was emptied above and gets the select-receiver prompt here, so the
		// prompt is what stays on screen.
		MailBoxSendReceiver_tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
		ClearAttacthInfo();
		OpCloseSelectReceiveFriendFuction(false);
	}

	/// <summary>
	/// Drops any pending attachment: clears the taken flag, destroys the first scene object named
	/// SendAttacthItem that GameObject.Find returns, and empties the list ComitAMailSend sends with
	/// the mail.
	/// </summary>
	void ClearAttacthInfo()
	{
		HastakeThisAttacth = false;
		DestroyObject(GameObject.Find("SendAttacthItem"));
		attachsendlist.Clear();
	}

	/// <summary>
	/// Marks a row read: its read toggle goes to state 2, the state CreatMailItem uses for read
	/// mail, then the server and the local GameData copy are updated.
	/// </summary>
	void ViewAMail(long id, GameObject parent)
	{
		UIStateToggleBtn isread_button = HelperTool.FindChildGameObject(parent, "IsReadIcon").GetComponent<UIStateToggleBtn>();
		isread_button.SetState(2);
		NetControl.instance.netbase.ReadMyMail(id);
		GameData.instance.MailListReadUpdate(id);
	}

	/// <summary>
	/// Removes the rows whose Data equals CurrentSelectMailId, the value this comparison uses, then
	/// returns the mailbox to its default state.
	/// </summary>
	public void DeleteAMail(long id)
	{
		for (int i = 0; i < MailBoxDetail_List.Count; ++i)
		{
			IUIObject item = MailBoxDetail_List.GetItem(i);
			long mailid = (long)((IEZDragDrop)item).Data;
			if (mailid == CurrentSelectMailId)
			{
				MailBoxDetail_List.RemoveItem(i, true);
			}
		}

		MailBoxToDefalutState();
	}

	/// <summary>
	/// Checks the cached compose data in a fixed order, receiver id, then title, then body, showing
	/// the note for the first failure and stopping. Only when all three pass is the body field
	/// cleared and the mail sent with the current attachment list.
	/// </summary>
	void ComitAMailSend()
	{
		// Fields are saved first so the checks read what is on screen now.
		SaveSendMailInfo();
		if (mailreceiver_id < 0)
		{
			ExcptionWindowShow(DogsGameDefines.MailBox_Sender_LIMITED_NOTE, true);
			return;
		}

		if (mailtitle.Length <= 0)
		{
			ExcptionWindowShow(DogsGameDefines.MailBox_Titile_LIMITED_NOTE, true);
			return;
		}

		if (mailcontext.Length <= 0)
		{
			ExcptionWindowShow(DogsGameDefines.MailBox_Context_LIMITED_NOTE, true);
			return;
		}

		MailBoxSendContext_tf.Text = string.Empty;
		NetControl.instance.netbase.SendMyMail(mailreceiver_id, mailtitle, mailcontext, attachsendlist);
	}

	/// <summary>
	/// Sends the delete request for CurrentSelectMailId; the list rows are not touched here.
	/// </summary>
	void ComitAMailDelete()
	{
		NetControl.instance.netbase.DelMyMail(CurrentSelectMailId);
	}


	/// <summary>
	/// Loads the next page of up to five rows, walking ids downward from request_id to the oldest
	/// known id. Ids missing from Mail_list are skipped and not counted. With oldest id 10 and
	/// mails 20, 18, 17, 15, 14 and 12, a request from 20 adds 20 down to 14 and leaves
	/// CurrentShowEndID at 14; a later request from 13 adds 12.
	/// </summary>
	public void MailBoxDetailGetMyMailList(long request_id)
	{
		// A non-negative earlier start at or below the requested id means this page or a lower one
		// was already requested, so the call does nothing.
		if (CurrenRequsetStartID<= request_id && CurrenRequsetStartID >= 0)
		{
			return;
		}

		CurrenRequsetStartID = request_id;
		long olderid = GameData.instance.Olderest_Mail_ID;
		// Nothing lies below the oldest id, so refresh mode is switched off and no rows are added.
		if (CurrenRequsetStartID < olderid)
		{
			My_Mail_View_List.IsRefreshMood = false;
			return;
		}

	    int i = 0;
		for(long j = CurrenRequsetStartID;j >= olderid; --j)
		{
			if (i >= 5)
			{
				break;
			}
			if (GameData.instance.Mail_list.ContainsKey(j))
			{
				AddAMailItem(j);
				CurrentShowEndID = j;
				// Both markers follow the last added id, so a request from CurrentShowEndID - 1
				// passes the guard above.
				CurrenRequsetStartID = j;
				i++;
			}
		}
	}

	public void MailBoxDetailInsertNewMail()
	{
		StartCoroutine(StartInsertNewMail());
	}

	IEnumerator StartInsertNewMail()
	{
		yield return new WaitForSeconds(0.5f);
		// While not connected the coroutine starts a fresh copy of itself and ends, so it retries
		// every half second until ConectFlag is true.
		if (!ConectFlag)
		{
			StartCoroutine(StartInsertNewMail());
			yield break;
		}
		// The scan starts just above the top item's id when the list already shows mail, otherwise
		// below the oldest id by the new-mail count, and runs up to the newest id.
		// Every id found is inserted at the top, so ids are added in ascending order and the
		// newest ends up first.
		long mailId = GameData.instance.Olderest_Mail_ID - GameData.instance.NewMailCout;
		if (MailBoxDetail_List.Count > 0)
		{
			mailId = (long)MailBoxDetail_List.GetItem(0).Data + 1;
		}
		while (mailId <= GameData.instance.Newest_Mail_ID)
		{
			if (GameData.instance.Mail_list.ContainsKey(mailId))
			{
				InsertAMailItem(mailId);
				// When the list was empty before this scan, the first inserted mail is the oldest
				// and sits at the bottom, so paging continues below it.
				if (MailBoxDetail_List.Count == 1)
				{
					CurrentShowEndID = mailId;
				}
			}
			mailId++;
		}
	}

	/// <summary>
	/// Puts a row at the top. IsTopItemBGLight is passed as CreatMailItem's second argument and
	/// flipped after each insert, so consecutive top inserts alternate prefabs; an unknown id adds
	/// nothing and leaves the flag unchanged.
	/// </summary>
	public void InsertAMailItem(long id)
	{
		UIListItemContainer item = CreatMailItem(id, IsTopItemBGLight);
		if (item == null)
		{
			return;
		}
		// The row's Data holds the mail id that paging, deletion and the new-mail scan read back.
		item.Data = id;
		IsTopItemBGLight = !IsTopItemBGLight;

		MailBoxDetail_List.InsertItem(item, 0);
	}

	/// <summary>
	/// Pull-to-refresh hook: only in the receive state it requests the page starting just below the
	/// bottom row's id.
	/// </summary>
	public void MailBoxReleaseToUpdate()
	{
		if (mailbox_state == MailBoxState.Receive_State)
		{
			MailBoxDetailGetMyMailList(CurrentShowEndID - 1);
		}
	}

	/// <summary>
	/// Builds one row from the stored mail, or returns null when the id is not in Mail_list.
	/// isdarkitem picks receive_mail_mover2 over receive_mail_mover1. The photo sprite is filled
	/// through LoadPhotoManager at 86 by 86 under Mail_Box_Photo_id, the level button opens the
	/// sender's role info with the sender id as Data, and the row button calls
	/// MailBoxMoverItemClick with the mail id.
	/// </summary>
	public UIListItemContainer CreatMailItem(long id, bool isdarkitem)
	{
		if (!GameData.instance.Mail_list.ContainsKey(id))
		{
			return null;
		}

		protocol.PtCntUserMailInfo item = GameData.instance.Mail_list[id];
		GameObject itemparent;
		if (isdarkitem)
		{
			itemparent = (GameObject)Instantiate(receive_mail_mover2);
		}
		else
		{
			itemparent = (GameObject)Instantiate(receive_mail_mover1);
		}
		UIListItemContainer result = itemparent.GetComponent<UIListItemContainer>();
		string photo = item.SendIcon;
		GameObject photojbect = HelperTool.FindChildGameObject(result.gameObject, "Ranking_PlayerImage");
		SimpleSprite photosprite = photojbect.GetComponent<SimpleSprite>();
		List<SimpleSprite> PhotoList = new List<SimpleSprite>();
		PhotoList.Add(photosprite);
		LoadPhotoManager.instance.ApplyPhoto(Mail_Box_Photo_id, photo, PhotoList, 86, 86, item.SendGender);
		UIButton view_details = HelperTool.FindChildGameObject(result.gameObject, "RankerLevel").GetComponent<UIButton>();
		view_details.scriptWithMethodToInvoke = instance;
		view_details.methodToInvoke = "ViewRoleInfoClick";
		view_details.Data = item.SendUserID;
		view_details.name = "MailBoxDetail Window";
		UIButton attacthicon = HelperTool.FindChildGameObject(result.gameObject, "HasAttachmentIcon").GetComponent<UIButton>();
		UIButton mailset = HelperTool.FindChildGameObject(result.gameObject, "MailBoxMover_Item").GetComponent<UIButton>();
		UIStateToggleBtn isread = HelperTool.FindChildGameObject(result.gameObject, "IsReadIcon").GetComponent<UIStateToggleBtn>();
		SpriteText sendername = HelperTool.FindChildGameObject(result.gameObject, "MailSenderName").GetComponent<SpriteText>();
		SpriteText mailtitle = HelperTool.FindChildGameObject(result.gameObject, "MailTitle").GetComponent<SpriteText>();
		SpriteText mailtime = HelperTool.FindChildGameObject(result.gameObject, "MailTime").GetComponent<SpriteText>();
		// Rows without attachments hide the attachment icon by scaling it to zero rather than
		// disabling it.
		if (item.AttachList.Count == 0)
		{
			attacthicon.transform.localScale = new Vector3(0, 0, 0);
		}

		// The read toggle is display only; state 2 marks read mail, as in ViewAMail.
		isread.controlIsEnabled = false;
		if (item.IsReaded == 1)
		{
			isread.SetState(2);
		}

		// A sender id of 0 is shown with the game's own sender name instead of a role name.
		if (item.SendUserID == 0)
		{
			sendername.Text = DogsGameDefines.Game_Pro_User_Name;
		}
		else
		{
			sendername.Text = item.SendRoleName;
		}
		mailtitle.Text = item.Title;
		mailtime.Text = DataAnalysis.GetMessageTime(item.SendTime);
		mailset.Data = item.MailID;
		mailset.scriptWithMethodToInvoke = this;
		mailset.methodToInvoke = "MailBoxMoverItemClick";
		return result;
	}

	/// <summary>
	/// Appends a row at the bottom, alternating prefabs by the row count's parity: with 0 rows the
	/// flag is false and receive_mail_mover1 is used, with 1 row it is true and receive_mail_mover2
	/// is used.
	/// </summary>
	public void AddAMailItem(long id)
	{
		UIListItemContainer item = CreatMailItem(id, !(MailBoxDetail_List.Count%2 == 0));
		if (item == null)
		{
			return;
		}
		item.Data = id;
		MailBoxDetail_List.AddItem(item);
	}


	/// <summary>
	/// Leaving the receiver field turns IME off. An empty field gets Data -1 and the
	/// select-receiver prompt back; otherwise special characters are filtered through CheckSpechars
	/// and the fields are saved.
	/// </summary>
	void MailBoxReceiverLostFocusInput(UITextField tf)
	{
		Input.imeCompositionMode = IMECompositionMode.Off;
		if (tf.Text.Length == 0)
		{
			// Data -1 marks a field showing a prompt or nothing, which MailBoxFocusOnInput and
			// MailBoxWihleInputing both check.
			tf.Data = -1;
			tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
		}
		else
		{
			tf.Text = DataAnalysis.CheckSpechars(tf.Text);
			SaveSendMailInfo();
		}
	}

	/// <summary>
	/// Same as the receiver handler for the other compose fields, except an empty field gets no
	/// prompt text.
	/// </summary>
	void MailBoxLostFocusInput(UITextField tf)
	{
		Input.imeCompositionMode = IMECompositionMode.Off;
		if (tf.Text.Length == 0)
		{
			tf.Data = -1;
		}
		else
		{
			tf.Text = DataAnalysis.CheckSpechars(tf.Text);
			SaveSendMailInfo();
		}
	}

	/// <summary>
	/// Entering a compose field closes the friend picker if it is open and turns IME on. A field
	/// with Data -1 is cleared and given Data 1, so a prompt never becomes part of the typed text;
	/// Data must hold a boxed int for these casts.
	/// </summary>
	public void MailBoxFocusOnInput(UITextField tf)
	{
		if (IsUsingFriendList)
		{
			OpCloseSelectReceiveFriendFuction(false);
		}
		Input.imeCompositionMode = IMECompositionMode.On;
		if ((int)tf.Data == -1)
		{
			tf.Data = 1;
			tf.Text = string.Empty;
		}
	}

	/// <summary>
	/// Change hook for the body field: it stores the text and returns it unchanged. The counter
	/// shows the limit minus the length, clamped at 0, so text three letters over the limit shows
	/// 0; it is only updated while Data is not -1.
	/// </summary>
	string MailBoxWihleInputing(UITextField tf, string str)
	{
		tf.Text = str;
		int limitednum = DogsGameDefines.MailBox_Context_LETTER_LIMITED - tf.Text.Length;
		if (limitednum < 0)
		{
			limitednum = 0;
		}

		if ((int)tf.Data != -1)
		{
			MailBoxSend_Letterlimited_tx.Text = limitednum + DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		return str;
	}

	/// <summary>
	/// Marks the viewed attachment as taken by appending the already-taken note to its label; each
	/// call appends the note again.
	/// </summary>
	public void TakeAMailAttacth()
	{
		MailBoxViewAttacthName_tx.Text = MailBoxViewAttacthName_tx.Text + DogsGameDefines.MailBox_AlreadyHas_Attach_NOTE;
		HastakeThisAttacth = true;
	}




	/// <summary>
	/// Prepares the collect popup. The arrays have five entries but only indices 1 to 4 are filled
	/// and read by the methods below. Slot world positions used as fly-to targets are measured with
	/// the window at local x 303.5 and the window is then moved back, so the targets do not depend
	/// on where it currently sits.
	/// </summary>
	public void CollectExchangeInit()
	{
		collectNotFirstCreate = false;
		collectWaiteForClose = false;
		collectHasReceive = false;
		CollectWindow = FindPanel("Collect Window");
		collectIconPosiList = new GameObject[5];
		collectNumPosiList = new SpriteText[5];
		collectMoveTargetPosiList = new Vector3[5];
		collectIconObj = new UIButton[5];
		Transform tempwindow = CollectWindow.transform;

		for (int i = 1; i <= 4; i++)
		{
			collectIconPosiList[i] = tempwindow.FindChild("CollectIconPosi" + i).gameObject;
			collectNumPosiList[i] = tempwindow.FindChild("CollectNum" + i).GetComponent<SpriteText>();
		}

		//计算方格动画的移动目标位置要在UI窗口移入屏幕之前快速算出，预先移动到屏幕之外
		Vector3 vector3temp = CollectWindow.transform.localPosition;
		CollectWindow.transform.localPosition = new Vector3(303.5f, vector3temp.y, vector3temp.z);

		for (int i = 1; i <= 4; i++)
		{
			collectMoveTargetPosiList[i] = collectIconPosiList[i].transform.position;
		}

		CollectWindow.transform.localPosition = vector3temp;
		ExChangeIconPosi = tempwindow.FindChild("ExChangeIconPosi").gameObject;
		ExChangeNameText = tempwindow.FindChild("ExChangeNameText").GetComponent<SpriteText>();
	}


	/// <summary>
	/// Opens the popup for collect_id. Icons from an earlier opening are destroyed first, skipped
	/// on the first call when none exist. Waiting is set and the received flag cleared, so
	/// CheckForCloseUpdate closes the window only after ReflashCollectNum reports an arrival.
	/// </summary>
	public void ShowCollectWindow(int collect_id)
	{
		if (collectNotFirstCreate)
		{
			ClearExchangeItem();
		}
		else
		{
			collectNotFirstCreate = true;
		}
		collectWaiteForClose = true;
		collectHasReceive = false;
		CreateExchangeItem(collect_id);
		ShowHideCollectWindow(true);
	}


	/// <summary>
	/// Builds the four ingredient icons and the target icon from the exchange recipe found for
	/// collect_id. Ingredient icons are named collect_icon and the target collect_target_icon, the
	/// names ClearExchangeItem looks up to destroy them.
	/// </summary>
	void CreateExchangeItem(int collect_id)
	{
		TextureManager.instance.LoadTexture("Icon_CollectGoods Material");//开始局部读取相关图片
		GoodsExchangeConfig.GoodsExchangeInfo exchange_item = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		for (int i = 1; i <= 4; i++)
		{
			GoodsManager.CollectItem needitem = GoodsManager.instance.Collect_GetDictInfo(exchange_item.UseGoodsID[i]);
			GameObject prefab = HelperTool.NewGameObject("New Prefab/Collect/" + needitem.Icon);
			prefab.name = "collect_icon";
			int goodnum = GetBagGoodsNum(needitem.GoodsID);
			prefab.transform.parent = collectIconPosiList[i].transform;
			prefab.transform.localPosition = new Vector3(0, 0, 0);
			prefab.transform.localScale = new Vector3(1, 1, 1);
			collectIconObj[i] = prefab.GetComponent<UIButton>();
			// Ingredients missing from the bag are drawn with alpha ICON_COLOR_WHEN_NONE divided
			// by 255; ReflashCollectNum restores full alpha.
			if (goodnum == 0)
			{
				collectIconObj[i].Color = new Color(1, 1, 1, DogsGameDefines.ICON_COLOR_WHEN_NONE / 255.0f);
			}
			// The label reads have/need, for example 3/7, the format ReflashCollectNum parses.
			collectNumPosiList[i].Text = goodnum.ToString() + "/" + exchange_item.UseGoodsNum[i];
		}

		GoodsManager.DataItem exchangeitem = GoodsManager.instance.AllType_GetDictInfo(exchange_item.TargetGoodsID);

		GameObject prefab2;
		// The target's goods class picks the prefab folder and texture atlas; furniture-type
		// classes load no atlas here, and unlisted classes fall back to the goods folder.
		switch (exchangeitem.GoodsClass)
		{
			case protocol.EnumGoodsClass.EGC_DogRestore:
			case protocol.EnumGoodsClass.EGC_DogUpgrade:
			case protocol.EnumGoodsClass.EGC_DogBuffer:
			case protocol.EnumGoodsClass.EGC_DogTraningFood:
			case protocol.EnumGoodsClass.EGC_DogMedic:
			case protocol.EnumGoodsClass.EGC_RoleUpgrade:
			case protocol.EnumGoodsClass.EGC_Toy:
			case protocol.EnumGoodsClass.EGC_Chest:
			case protocol.EnumGoodsClass.EGC_DogChest:
				TextureManager.instance.LoadTexture("Icon_Goods Material");//开始局部读取相关图片
				prefab2 = HelperTool.NewGameObject("New Prefab/Goods/" + exchangeitem.Icon);
				break;
			case protocol.EnumGoodsClass.EGC_Apparel:
				TextureManager.instance.LoadTexture("Icon_Clothes Material");//开始局部读取相关图片
				prefab2 = HelperTool.NewGameObject("New Prefab/clothes/" + exchangeitem.Icon);
				break;
			case protocol.EnumGoodsClass.EGC_Furniture:
			case protocol.EnumGoodsClass.EGC_Wallpaper:
			case protocol.EnumGoodsClass.EGC_Carpet:
			case protocol.EnumGoodsClass.EGC_Floor:
			case protocol.EnumGoodsClass.EGC_House:
				prefab2 = HelperTool.NewGameObject("New Prefab/furniture/" + exchangeitem.Icon);
				break;
			default:
				TextureManager.instance.LoadTexture("Icon_Goods Material");//开始局部读取相关图片
				prefab2 = HelperTool.NewGameObject("New Prefab/Goods/" + exchangeitem.Icon);
				break;
		}

		prefab2.name = "collect_target_icon";
		prefab2.transform.parent = ExChangeIconPosi.transform;
		prefab2.transform.localPosition = new Vector3(0, 0, 0);
		prefab2.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

		ExChangeNameText.Text = exchangeitem.Describe;
	}

	/// <summary>
	/// Closes the popup once it is waiting and an arrival has been flagged, then resets both flags
	/// so it closes only once per opening.
	/// </summary>
	void CheckForCloseUpdate()
	{
		if (collectWaiteForClose && collectHasReceive)
		{
			collectWaiteForClose = collectHasReceive = false;
			ShowHideCollectWindow(false);
		}
	}

	/// <summary>
	/// Destroys each slot's collect_icon child and the target icon; CreateExchangeItem must have
	/// created them, which ShowCollectWindow ensures by skipping this on the first opening.
	/// </summary>
	void ClearExchangeItem()
	{
		for (int i = 1; i < 5; i++)
		{
			Debug.Log(collectIconPosiList[i].name);
			Destroy(collectIconPosiList[i].transform.Find("collect_icon").gameObject);
		}

		Destroy(ExChangeIconPosi.transform.Find("collect_target_icon").gameObject);
	}

	/// <summary>
	/// Hiding also schedules the icon atlases to be unloaded one second after the transition
	/// starts.
	/// </summary>
	void ShowHideCollectWindow(bool isshow)
	{
		CollectWindow.uiPanelBase.StartTransition((isshow) ? UIPanelManager.SHOW_MODE.SHOW : UIPanelManager.SHOW_MODE.HIDE);
		if (isshow == false)
		{
			StartCoroutine(UnloadCollectIconTex());//延后一秒卸载图片
		}
	}

	/// <summary>
	/// Unloads all three atlases CreateExchangeItem may have loaded, whichever were actually used.
	/// </summary>
	IEnumerator UnloadCollectIconTex()
	{
		yield return new WaitForSeconds(1);
		TextureManager.instance.UnLoadTexture("Icon_CollectGoods Material");
		TextureManager.instance.UnLoadTexture("Icon_Goods Material");
		TextureManager.instance.UnLoadTexture("Icon_Clothes Material");
	}

	/// <summary>
	/// Counts one more of an arriving ingredient. The slot is the first of 1 to 4 whose ingredient
	/// id equals collect_id in the recipe found for collect_id. The number before the slash is
	/// parsed and incremented, so 3/7 becomes 4/7; a failed parse logs and counts from 0. The icon
	/// returns to full alpha and the received flag lets CheckForCloseUpdate close the popup.
	/// </summary>
	public void ReflashCollectNum(int collect_id)
	{
		GoodsExchangeConfig.GoodsExchangeInfo exchange_item = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		int i = 1;
		for (; i <= 4; i++)
		{
			if (collect_id == exchange_item.UseGoodsID[i])
			{
				break;
			}
		}
		string temp = collectNumPosiList[i].Text;// 7/7  
		int splitpoint = temp.IndexOf('/');//  取前半部分  
		temp = temp.Remove(splitpoint);
		int num = 0;
		if (!int.TryParse(temp, out num))
		{
			Debug.Log("ParseFail!Ask dana!!!!!" + temp);
		}
		collectNumPosiList[i].Text = (num + 1).ToString() + '/' + exchange_item.UseGoodsNum[i];
		collectIconObj[i].Color = new Color(1, 1, 1, 1);
		collectHasReceive = true;
	}

	/// <summary>
	/// Returns Num of the first bag entry with this goods id, or 0 when none matches.
	/// </summary>
	int GetBagGoodsNum(int goodid)
	{
		foreach (protocol.PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
		{
			if (item.GoodsID == goodid)
			{
				return item.Num;
			}
		}
		return 0;
	}
	/// <summary>
	/// Gives the fly-to point for an arriving ingredient: the slot is found as in
	/// ReflashCollectNum, its stored world position is projected by EZGUI_Camera and every
	/// component is divided by the screen height. On a 640 pixel tall screen, a point at (320, 480)
	/// becomes (0.5, 0.75).
	/// </summary>
	public Vector3 GetCollectMoveTarget(int collect_id)
	{
		GoodsExchangeConfig.GoodsExchangeInfo exchange_item = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		int i = 1;
		for (; i <= 4; i++)
		{
			if (collect_id == exchange_item.UseGoodsID[i])
			{
				break;
			}
		}
		return EZGUI_Camera.WorldToScreenPoint(collectMoveTargetPosiList[i]) / (float)Screen.height;
	}

	/// <summary>
	/// Hooks ShowHidePlayerINFO onto UIPrimierShowHideDelegate and caches player, dog and call-dog
	/// panel components by object name; each call adds the handler again.
	/// </summary>
	void InfoExInit()
	{
		UIPrimierShowHideDelegate += ShowHidePlayerINFO;
		GameObject PlayerDetailProfileWindow_child = PlayerDetailProfileWindow.transform.Find("PlayerDetailInfo").gameObject;

		PlayeVipSign = GameObject.Find("PlayerDetailVipSign").GetComponent<UIButton>();
		PlayerMemberSign = GameObject.Find("PlayerDetailCrownSign").GetComponent<UIButton>();
		PlayerAutoFeedSign = GameObject.Find("PlayerDetailAutoFeedSign").GetComponent<UIButton>();
		PlayerAutoCollectSign = GameObject.Find("PlayerDetailAutoCollectSign").GetComponent<UIButton>();

		PlayerDetail_Age = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Age").GetComponent<UITextField>();
		PlayerDetail_ID = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_ID").GetComponent<UITextField>();
		PlayerDetail_B_Type = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_B_Type").GetComponent<UITextField>();
		PlayerDetail_City = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_City").GetComponent<UITextField>();
		PlayerDetail_Name = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Name").GetComponent<UITextField>();
		PlayerDetail_Polaris = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Polaris").GetComponent<UITextField>();
		PlayerDetail_Gender = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Gender").GetComponent<UIStateToggleBtn>();
		PlayerDetail_Signature = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Signature").GetComponent<SpriteText>();

		PlayerDetailProfileWindow_child = PlayerDetailProfileWindow.transform.Find("PlayerDetailPortrait").gameObject;

		PlayerDetail_Level = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Level").GetComponent<SpriteText>();
		PlayerDetail_Image = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDetail_Image").GetComponent<SimpleSprite>();

		PlayerDetailProfileWindow_child = GameObject.Find("DogsDetailInfo").gameObject;

		DogsDetail_Charm = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Charm").GetComponent<SpriteText>();
		DogsDetail_Health = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Health").GetComponent<SpriteText>();
		DogsDetailAgeText = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetailAgeText").GetComponent<SpriteText>();

		DogsDetail_Birth = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Birth").GetComponent<SpriteText>();
		DogsDetail_Breed = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Breed").GetComponent<SpriteText>();
		DogsDetail_Name = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Name").GetComponent<SpriteText>();
		DogsDetail_Status = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Status").GetComponent<SpriteText>();

		DogsDetailBoyOrGirl = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetailBoyOrGirl").GetComponent<UIStateToggleBtn>();
		DogsDetailGeneration = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Generation").GetComponent<SpriteText>();
		DogsDetailSize = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Size").GetComponent<SpriteText>();
		DogsDetailBlood = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Blood").GetComponent<SpriteText>();

		PlayerDetailProfileWindow_child = GameObject.Find("DogsDetailPortrait").gameObject;

		DogsDetailMaturityProgressBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetailMaturityProgressBar").GetComponent<UIProgressBar>();
		DogsDetail_Image = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsDetail_Image").GetComponent<SimpleSprite>();

		PlayerDetailProfileWindow_child = GameObject.Find("Dogs Window");

		DogsCleanBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsCleanBar").GetComponent<UIProgressBar>();
		DogsEnergyBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsEnergyBar").GetComponent<SpriteText>();
		DogsHungerBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsHungerBar").GetComponent<UIProgressBar>();
		DogsThirstBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsThirstBar").GetComponent<UIProgressBar>();
		DogsMoodBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsMoodBar").GetComponent<UIProgressBar>();
		DogsName = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsName").GetComponent<SpriteText>();
		DogsMaturityProgressBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsMaturityProgressBar").GetComponent<UIProgressBar>();
		DogsBoyOrGirl = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogsBoyOrGirl").GetComponent<UIStateToggleBtn>();
		DogImage = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "DogImage").GetComponent<SimpleSprite>();

		PlayerDetailProfileWindow_child = GameObject.Find("Player Window");

		PlayerFlowersText = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerFlowersText").GetComponent<SpriteText>();
		PlayerLevelText = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerLevelText").GetComponent<SpriteText>();
		PlayerImage = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerImage").GetComponent<SimpleSprite>();
		DogsMaturityText = GameObject.Find("DogsMaturityText").GetComponent<SpriteText>();

		// Diamond, gold and heart widgets are looked up only outside a friend's house or backyard;
		// in those scenes this method leaves them unassigned.
		if (newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSHOUSE && newGameMain.instance.curScene != newGameMain.GameScene._FRIENDSBACKYARD)
		{
			PlayerDiamondText = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerDiamondText").GetComponent<SpriteText>();
			PlayerGoldText = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerGoldText").GetComponent<SpriteText>();
			PlayerHeartBar = HelperTool.FindChildGameObject(PlayerDetailProfileWindow_child, "PlayerHeartBar").GetComponent<UIProgressBar>();
		}
		CallDogDogsEnergyBar = GameObject.Find("CallDogsEnergyBar").GetComponent<SpriteText>();
		PlayerNameText = GameObject.Find("PlayerNameText").GetComponent<SpriteText>();
		PlayerNameText.Text = string.Empty;
		// The auto-feed, member and auto-collect signs start hidden; SetPlayerAddBufferSign and
		// SetPlayerMemberSign show them.
		PlayerAutoFeedSign.Hide(true);
		PlayerMemberSign.Hide(true);
		PlayerAutoCollectSign.Hide(true);
	}

	/// <summary>
	/// Shows the auto-collect and auto-feed signs from the user's active buffers; in a friend's
	/// house or backyard it changes nothing.
	/// </summary>
	public void SetPlayerAddBufferSign()
	{
		if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||  newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
		{
			return;
		}

		if (GameData.instance.CheckUserBuffer(protocol.EnumAddBuffType.EABT_AutoTakeMoney))
		{
			PlayerAutoCollectSign.Hide(false);
		}
		else
		{
			PlayerAutoCollectSign.Hide(true);
		}


		if (GameData.instance.CheckUserBuffer(protocol.EnumAddBuffType.EABT_AutoFeed))
		{
			PlayerAutoFeedSign.Hide(false);
		}
		else
		{
			PlayerAutoFeedSign.Hide(true);
		}
	}

	/// <summary>
	/// Shows the member crown. When visiting a friend, the visited user's expiry string is parsed
	/// with DateTime.Parse, which throws on text it cannot read, and compared with the local game
	/// time; otherwise GameData.instance.CheckUserMember decides.
	/// </summary>
	public void SetPlayerMemberSign()
	{
		if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||  newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
		{
			if (DateTime.Parse(GameData.instance.VisitUserRoleInfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
			{
				PlayerMemberSign.Hide(false);
			}
			else
			{
				PlayerMemberSign.Hide(true);
			}
			return;
		}

		if (GameData.instance.CheckUserMember())
		{
			PlayerMemberSign.Hide(false);
		}
		else
		{
			PlayerMemberSign.Hide(true);
		}
	}

	/// <summary>
	/// Any non-zero sign shows the VIP badge; 0 hides it.
	/// </summary>
	public void SetPlayerVipSign(byte sign)
	{
		if (sign == 0)
		{
			PlayeVipSign.Hide(true);
		}
		else
		{
			PlayeVipSign.Hide(false);
		}
	}

	/// <summary>
	/// This and the setters below write the displayed value and keep changerplayerinfo in step with
	/// it.
	/// </summary>
	public void SetPlayerSignature(string signature)
	{
		PlayerDetail_Signature.Text = signature;
		changerplayerinfo.siganture = signature;
	}

	/// <summary>
	/// The name is filtered for special characters first; the header name label is set only in a
	/// friend's house, not in the backyard.
	/// </summary>
	public void SetPlayerName(string name)
	{
		name = DataAnalysis.CheckSpechars(name);
		PlayerDetail_Name.Text = name;
		changerplayerinfo.nickname = name;
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			PlayerNameText.Text = name;
		}
	}

	public void SetPlayerAge(int age)
	{
		PlayerDetail_Age.Text = age.ToString();
	}

	public void SetPlayerID(int id)
	{
		PlayerDetail_ID.Text = id.ToString();
	}

	public void SetPlayerBlood(string blood)
	{
		PlayerDetail_B_Type.Text = blood;
		changerplayerinfo.B_Type = blood;
	}

	public void SetPlayerCity(string city)
	{
		PlayerDetail_City.Text = city;
		changerplayerinfo.city = city;
	}

	public void SetPlayerCareer(string career)
	{
	}

	/// <summary>
	/// Shows the sign derived from the birthday and stores its year, month and day. If TryParse
	/// fails, birth becomes DateTime.MinValue, so 1, 1 and 1 are stored.
	/// </summary>
	public void SetPlayerPolaris(string birthday)
	{
		PlayerDetail_Polaris.Text = DataAnalysis.GetSIGNByDate(birthday);
		DateTime.TryParse(birthday, out birth);
		changerplayerinfo.birth_year = birth.Year;
		changerplayerinfo.birth_month = birth.Month;
		changerplayerinfo.birth_date = birth.Day;
	}

	/// <summary>
	/// Gender 1 sets toggle state 0, changegendertoboy false and stored gender 1; any other value,
	/// 0 included, sets state 1, true and gender 2.
	/// </summary>
	public void SetPlayerGender(byte gender)
	{
		PlayerDetail_Gender.SetState((gender == 1) ? 0 : 1);
		if (gender == 1)
		{
			changegendertoboy = false;
			changerplayerinfo.gender = 1;
		}
		else
		{
			changegendertoboy = true;
			changerplayerinfo.gender = 2;
		}
	}

	/// <summary>
	/// The photo apply id is obtained from LoadPhotoManager on the first call only and reused
	/// afterwards; one request fills the header, detail and change-photo sprites at 89 by 89.
	/// </summary>
	public void SetPlayerImage(string player_icon, byte gender)
	{
		if (hasnotset)
		{
			player_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
			hasnotset = false;
		}
		List<SimpleSprite> UrlPhotoList = new List<SimpleSprite>();
		UrlPhotoList.Add(PlayerImage);
		UrlPhotoList.Add(PlayerDetail_Image);
		UrlPhotoList.Add(playerchagephoto);
		LoadPhotoManager.instance.ApplyPhoto(player_photo_apply_id, player_icon, UrlPhotoList, 89, 89, gender);
	}
}
