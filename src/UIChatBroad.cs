/*
 * Runs a two-tab screen: a paged world message board, with a comment view for one post, and a
 * private chat contact list with a conversation panel. Opening goes through PROCESS_Flag, whose
 * setter runs stages 1 to 4 in ascending order. Board requests leave through Apply_AllManager
 * tagged with a session id; ShowMesgData buffers the replies in ChatBroadAList, and CreatMsgList
 * drains that buffer at most five rows per call into mItme_mover. Chat rows come from ChatManager
 * contacts joined with the friend list in MixDataProcess. Opening a post's comments snapshots this
 * object, the scroll list and NetBroad with BackOnce, and Back_Fun restores all three through
 * ResumeBroadData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// Implements IDataBackUp so the board's paging state can be saved and restored together with the
/// scroll list and NetBroad snapshots.
/// </summary>
public class UIChatBroad : MonoBehaviour, IDataBackUp<BackUpChatBroadExchangePageInfo> {
	
	/// <summary>
	/// Shared scroll list for board posts, comments, chat contact rows, page buttons and the
	/// message input box.
	/// </summary>
	public MyScrollList			mItme_mover;
	/// <summary>
	/// Holds the lines of one open conversation; AddOneChat keeps it at 50 items or fewer by
	/// dropping the oldest.
	/// </summary>
	public MyScrollList			mChat_mover;
	public UIPanel				mCur_pal;
	public UIPanel				mChat_pal;
	private Texture2D			Pro_Game_User_Image;
	public UIButton				mSendChat_btn;
	public MyTextField			mChat_txtf;
	public UIButton				mCrownIconSign;
	public UIButton				mVIPIconSign;
	
	/// <summary>
	/// Zero while the screen is closed, otherwise the chosen tab; it is compared both with literal
	/// 1 and 2 and with the CHATBROAD_TYPE constants, and Back_Fun uses it minus one as a radio
	/// button index.
	/// </summary>
	private int					STATE_curlabel;
	/// <summary>
	/// Current opening stage, 0 to 4; several methods assign it directly to skip the side effects
	/// that the PROCESS_Flag setter would run.
	/// </summary>
	private int					_processflag;
	private bool				_iscomment;
	private int					cur_select_chat_id;
	private Int64				cur_select_broad;
	private BackUpChatBroadExchangePageInfo	last_backup = new BackUpChatBroadExchangePageInfo();
	private string				cur_select_chat_name;
	private string				cur_mesg;
	/// <summary>
	/// Per shown page, the smallest non-pinned BroadID seen, used by Apply_PrevPage as the anchor
	/// for requesting the previous page; CreatMsgList grows it when the page number passes its
	/// length.
	/// </summary>
	private Int64[]				min_index_curpage = new Int64[10];
	private bool				LastMesgIsMine;
	private bool				color_info;
	private bool				isdata_over;
	private bool				isneedprevpage;
	/// <summary>
	/// Zero until a row is shown. On the board it tracks the smallest non-pinned BroadID on the
	/// page; in comment view it tracks the largest. It is handed to NetBroad as RequestMood.
	/// </summary>
	private Int64				min_index_curshow;
	private byte				cur_show_page;
	private UnityEngine.Object	mMover1;
	private UnityEngine.Object	mMover2;
	private UnityEngine.Object	mText;
	private UIListItemContainer mCurSingleBroad;
	private GameObject			mMesgInput;
	/// <summary>
	/// Position inside the current five-row batch where CreatMsgList resumes; reset to 0 once a
	/// batch fills or a next page button is added.
	/// </summary>
	private int					UsefulCount;
	/// <summary>
	/// Captured just before each request; ShowMesgData and SendBoradSucess ignore replies carrying
	/// any other id.
	/// </summary>
	private int					session_id;
	/// <summary>
	/// Request kind read by Apply_AllManager: 1 fetches a list page, 3 sends a message or comment,
	/// 0 after clearing.
	/// </summary>
	private int					APPLYTYPE_Flag;
	/// <summary>
	/// Id of the active photo loading batch, or -1 when none is running.
	/// </summary>
	private int					worldmsg_photo_apply_id = -1;
	
	/// <summary>
	/// Queue of received PtCntUserBroadInfo or PtCntUserBroadCommentInfo entries, consumed from
	/// index 0 by CreatMsgList.
	/// </summary>
	private ArrayList						ChatBroadAList = new ArrayList();
	private ArrayList						BoardUIDataWhenViemCommentList = new ArrayList ();
	/// <summary>
	/// Contact entries keyed by player id, filled by GetMYChatData and read by MixDataProcess.
	/// </summary>
	private Dictionary<int ,ChatManager.LinkmanItem>	LinkmanList_ByID = new Dictionary<int, ChatManager.LinkmanItem> ();
	/// <summary>
	/// Contact player ids in reverse of the order ChatManager returns them; MixDataProcess pages
	/// through this array.
	/// </summary>
	private int[]	apply_check;
	/// <summary>
	/// Index in apply_check where the next chat page starts.
	/// </summary>
	int				mix_start_no = 0;
	/// <summary>
	/// Number of contacts skipped as non-friends during the last MixDataProcess pass, used to step
	/// back correctly on the previous page.
	/// </summary>
	int				bia_count = 0;
	bool			Is_Read_local_data = false;
	
	private static UIChatBroad				sInstance = null;
	/// <summary>
	/// Lazily finds the scene component once and caches it.
	/// </summary>
	public static	UIChatBroad				instance{
		get{
			if(sInstance == null){
				sInstance = FindObjectOfType(typeof(UIChatBroad)) as UIChatBroad;
			}
			return sInstance;
		}
	}
	
	// Use this for initialization
	void Start () {
		Pro_Game_User_Image = Resources.Load("Image/Player/xindongxiaogou") as Texture2D;
		mMover1 = Resources.Load ("New Prefab/Goods/WMessage_Mover1");
		mMover2 = Resources.Load ("New Prefab/Goods/WMessage_Mover2");
		mText	= Resources.Load ("New Prefab/MainHouseUI/MessageNoteText");
		mMesgInput = (GameObject)Resources.Load ("New Prefab/Goods/WorldMessageInputBox");
		// The button calls its handler by method name, so renaming Click_Send would break the
		// button.
		mSendChat_btn.scriptWithMethodToInvoke	= this;
		mSendChat_btn.methodToInvoke			= "Click_Send";
		mSendChat_btn.Text						= DogsGameDefines.Send_Btn_Show_Text;
		mChat_txtf.Text							= string.Empty;
		mCrownIconSign							= GameObject.Find("CrownIconSign").GetComponent<UIButton>();
		mVIPIconSign							= GameObject.Find("VIPIconSign").GetComponent<UIButton>();
		STATE_curlabel							= 0;
		_processflag							= 0;
		mChat_txtf.Max_Word_Count				= DogsGameDefines.MaxChatAllowInput;
	}
	
	// Update is called once per frame
	void	Update () {
		
	}
	
	
	/********************************
	 * 
	 * 聊天页面状态控制
	 * 
	 */
	/// 记录界面最初的请求点按键
	public	int	Cur_LabelState{
		// Only records a tab while none is recorded; later sets are ignored until Close_Fun resets
		// the label to 0.
		set{
			if(STATE_curlabel == 0)
				STATE_curlabel = value;
		}
	}
	
	/// 界面处理进程
	public	int	PROCESS_Flag{
		// The setter runs the stage actions before storing, so every stage above the current one
		// up to the new value executes in order.
		get{return _processflag;}
		set{	
			Process_ChangeFlag (value);
			_processflag = value;
		}
	}
	
	/// 分层处理内容
	private	void Process_ChangeFlag(int flag){
		// Recursion walks down to the current stage and then runs the cases upward. Example: stage
		// 1, set 4, runs case 2, case 3, then case 4. Setting a value at or below the current
		// stage runs nothing but still stores it.
		if(_processflag >= flag)
			return;
		Process_ChangeFlag (flag - 1);
		switch(flag){
		// Stage 1 opens the second-level window, switches the house to the message state and hooks
		// the list's load-more callback.
		case 1:
			SetUPL2_Fun ();
			RelateOP_ChangeHouseState();
			SetUPItemList();
			break;
		case 2:
			// Stage 2 selects a tab only when the entry point recorded one; Back_Fun does that by
			// toggling its radio button.
			if(STATE_curlabel != 0)
				Back_Fun ();
			break;
		case 3:
			UIL2TypeWindow.instance.ShowHideBackBtn(true);
			break;
		case 4:
			// Stage 4 wipes the list and pending requests, then Edit_Fun adds the post input box
			// or opens a conversation.
			Clear_ItemPageInfo();
			Clear_ApplyInfo();
			Edit_Fun();
			break;
		}
	}
	
	/// 聊天页面状态切换
	private void STATE_ChangeLabel(IUIObject obj){
		// Radio callback that fires on both check and uncheck; only a checked button resets state,
		// starts a new photo batch, takes the tab from the button's Data and requests page one. It
		// then sets the stage to 2 directly.
		UIRadioBtn ui_obj = (UIRadioBtn)obj;
		if(ui_obj.Value){
			Clear_MoodInfo ();
			worldmsg_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
			ChangeWMessageState ((int)ui_obj.Data);
			Apply_OnePage (1);
			mItme_mover.IsRefreshMood = true;
			UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			_processflag = 2;
		}
	}

	/// 二级工具栏状体设计
	private void SetUPL2_Fun(){
		// Registers Close_Fun, Back_Fun and Change_Fun on the shared second-level window, then
		// shows it.
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.WorldMesgTitile;
		UIL2TypeWindow.instance.CurShowWindow = mCur_pal;
		UIL2TypeWindow.instance.AddL2CloseDele(Close_Fun);
		UIL2TypeWindow.instance.SetUpRadioButton (STATE_ChangeLabel, "Label_Mesg|Label_Chat",DogsGameDefines.WmesgLabelText);
		UIL2TypeWindow.instance.AddL2BackDele (Back_Fun);
		UIL2TypeWindow.instance.AddL2ChangeDele (Change_Fun);
		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	/// 聊天页面列表设计
	private void SetUPItemList(){
		// Apply_WithLimited becomes the scroll list's release-update callback, which fills in more
		// rows.
		mItme_mover.SetReleaseUpdateDelegate (Apply_WithLimited);
	}
	
	/// 聊天页面关闭方法
	private void	Close_Fun(){
		// Resets the label to 0 so the next entry point can record its tab through Cur_LabelState.
		if(mCurSingleBroad != null){
			UnityEngine.Object.Destroy (mCurSingleBroad);
		}
		STATE_curlabel	= 0;
		Clear_MoodInfo ();
		_processflag = 0;
		BoardUIDataWhenViemCommentList.Clear();
		if(SelectectionBar.instance.BarShowFlag){
			SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false);
		}
	}
	
	/// 聊天页面点击更新按钮
	private void Change_Fun(){
		// On the board tab it jumps to stage 4 to show the input box. On the chat tab, from stage
		// 2 on, it toggles the friend selection bar.
		IsComment = false;
		switch(STATE_curlabel){
			
		case CHATBROAD_TYPE.CHATBROAD_TYPE_WORLDMESSAGE:
			PROCESS_Flag = 4;
			break;
			
		case CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT:
			if(_processflag >= 2)
				SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(!SelectectionBar.instance.BarShowFlag);
			return;
		}
		
	}
	
	/// 聊天页面点击返回按钮
	private void Back_Fun(){
		// In comment view, Back restores the saved board page instead of reloading.
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_WORLDMESSAGE && IsComment){
			ResumeBroadData();
			return;
		}
		// Unchecking and rechecking the radio button makes STATE_ChangeLabel run again and reload
		// the current tab from page one.
		_processflag = 2;
		UIL2TypeWindow.instance.L2Type_rb[STATE_curlabel - 1].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[STATE_curlabel - 1].Value = true;
	}
	
	/// 评论状态开关，查看贴子留言时候使用
	private bool	IsComment{
		get{return _iscomment;}
		set{_iscomment	= value;}
	}
	
	/// 重点联系人 ID
	public int		Cur_ChatId{
		set{cur_select_chat_id = value;}
	}
	
	/// 备份数据
	public BackUpChatBroadExchangePageInfo BackUpData ()
	{
		// Snapshot of the board paging state and the still-unshown buffered entries.
		BackUpChatBroadExchangePageInfo backup = new BackUpChatBroadExchangePageInfo ();
		backup.photo_apply_num		= worldmsg_photo_apply_id;
		backup.cur_show_page		= cur_show_page;
		backup.min_index_curshow	= min_index_curshow;
		// The array is shared rather than copied; it still holds the saved values because
		// Clear_ItemPageInfo and Array.Resize put a new array in the field instead of zeroing this
		// one.
		backup.min_index_curpage	= min_index_curpage;
		backup._processflag			= _processflag;
		backup.isdata_over			= isdata_over;
		// The backup keeps its own copy of the list, so later changes to ChatBroadAList do not
		// affect the saved posts.
		backup.ExtraInfoList		= new ArrayList(ChatBroadAList);
		backup.isneedprevpage		= isneedprevpage;
		Debug.Log ("min_index_curshow......" + min_index_curshow);
		return backup;
	}
	
	/// 还原数据
	public void RevertToBack (BackUpChatBroadExchangePageInfo i)
	{
		// Ends the current photo batch before adopting the saved batch id.
		LoadPhotoManager.instance.OverTheEnumerator (worldmsg_photo_apply_id);
		worldmsg_photo_apply_id = i.photo_apply_num;
		cur_show_page		= i.cur_show_page;
		min_index_curshow	= i.min_index_curshow;
		min_index_curpage	= i.min_index_curpage;
		_processflag 		= i._processflag;
		isdata_over			= i.isdata_over;
		// The saved list becomes the live buffer, so rows built after the revert consume the
		// backup's entries.
		ChatBroadAList		= i.ExtraInfoList;
		isneedprevpage		= i.isneedprevpage;
	}
	
	/// <summary>
	/// Single snapshot slot; each call overwrites the previous snapshot.
	/// </summary>
	public void BackOnce() {
		last_backup = BackUpData();
	}
	
	public void RevertToLast() {
		RevertToBack(last_backup);
	}
	
	private void Clear_SelectInfo(){
		color_info		= false;
		IsComment		= false;
		cur_select_broad	= 0;
		cur_select_chat_id = 0;
		cur_select_chat_name			= string.Empty;
		mCrownIconSign.Hide(true);
		mVIPIconSign.Hide(true);
		LastMesgIsMine	= false;
	}

	/// 开始编辑信息的点击处理
	private void	Edit_Fun(){
		// Board tab: appends the post input box. Chat tab: if the target is a friend, it hides the
		// icons, requests the target's user data, closes the selection bar, loads cached history
		// and shrinks the chat panel into view.
		switch(STATE_curlabel){
		case CHATBROAD_TYPE.CHATBROAD_TYPE_WORLDMESSAGE:
			mItme_mover.Mover_List.AddItem(CreatSendMyMesg());
			break;
		case CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT:
			if(Check_IsSelect ()){
				mVIPIconSign.Hide(true);
				mCrownIconSign.Hide(true);
				protocol.PtIntList	upinfo = new protocol.PtIntList();
				upinfo.Add(cur_select_chat_id);
				NetControl.instance.netbase.RequestSomeUserData("ChatOneNeedVipSign",upinfo);
				if(SelectectionBar.instance.BarShowFlag){
					SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false);
				}
				AddLocalChat();
				mChat_pal.StartTransition(UIPanelManager.SHOW_MODE.BIG_TO_SMALL);
				mChat_txtf.show_text.Text = cur_select_chat_name + "(" + cur_select_chat_id + ")";
			}
			break;
		}
	}

	/// 检测聊天发送消息对象
	private bool Check_IsSelect(){
		// A target missing from the friend list drops the stage back to 3 and shows the change
		// button, so the user can pick someone else.
		bool res_b = true;
		if(GameData.instance.FriendList.ContainsKey(cur_select_chat_id)){
			protocol.PtCntUserFriendInfo	pt1 = GameData.instance.FriendList[cur_select_chat_id];
			cur_select_chat_name = pt1.RoleName;
		}else{
			_processflag = 3;
			UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			res_b = false;
		}
		return res_b;
	}
	
	/// 数据清空
	private void Clear_MoodInfo(){
		// Called from Close_Fun too, so it tolerates the selection bar not existing.
		if(SelectectionBar.instance != null && SelectectionBar.instance.BarShowFlag){
			SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false);
		}
		mChat_txtf.Text	= string.Empty;
		Clear_LocalChatData();
		mChat_pal.StartTransition(UIPanelManager.SHOW_MODE.SMALL_TO_BIG);
		Clear_SelectInfo();
		Clear_ItemPageInfo();
		Clear_ApplyInfo();
		mItme_mover.ClearBackUpObject ();
	}
	
	/// 状态转换处理
	private	void	RelateOP_ChangeHouseState(){
		UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.WMESSAGE_STATE);
	}
	
	/// 数据状态处理
	private	void	ChangeWMessageState(int state){
		// The tutorial trigger receives the old house state and the new tab before the tab is
		// stored.
		UITutorial.instance.TutorialTrigger(((int)UIHouse.instance.cur_showstate), state);
		STATE_curlabel	=	state;
	}

	/// 设置界面对选取消息对象进行点击处理
	public void Click_ChatSelectReceiver(IUIObject obj){
		// The stage 4 transition opens the conversation with the chosen id through Edit_Fun.
		cur_select_chat_id = (int)obj.Data;
		PROCESS_Flag	= 4;
	}
	
	/// 信息列表上下滚动点击事件
	public void Click_NextPrevPage(IUIObject obj){
		// Board tab. In comment view the header row sits at index 0 and is removed before the list
		// is cleared. Data true means previous.
		if(STATE_curlabel == 1){
			if(IsComment){
				mItme_mover.Mover_List.RemoveItem(0,false);
			}
			mItme_mover.Mover_List.ClearList(true);
			mItme_mover.IsRefreshMood = true;
			if((bool)obj.Data){
				isdata_over	= false;
				min_index_curshow	= 0;
				ChatBroadAList.Clear();
				// Example: on page 2, pressing previous gives page 1, so Apply_PrevPage requests
				// with min_index_curpage[0] as anchor. On page 1 it gives 0 and page one is
				// requested fresh.
				cur_show_page --;
				if(cur_show_page > 0){
					Apply_PrevPage ();
					isneedprevpage = true;
				}
				else
					Apply_OnePage (1);
			}else{
				// Next keeps the buffer and min_index_curshow, so loading continues after the last
				// shown id.
				cur_show_page ++;
				isneedprevpage = true;
				Apply_WithLimited ();
			}
		}else if(STATE_curlabel == 2){
			mItme_mover.Mover_List.ClearList(true);
			mItme_mover.IsRefreshMood = true;
			if((bool)obj.Data){
				isdata_over	= false;
				// Steps back one page of contacts plus the contacts skipped last time. Example:
				// start 25, skipped 3, gives 2, which is above 0, so a previous button is shown
				// again.
				mix_start_no = mix_start_no - 20 - bia_count;
				if(mix_start_no > 0)
					isneedprevpage = true;
			}else{
				isneedprevpage = true;
			}
			MixDataProcess();
			bia_count = 0;
		}
	}
	
	/// 信息列表输入界面消息点击事件
	public void Click_Send(IUIObject obj){
		// Repeated clicks on the same button are dropped.
		if(MyExceptionManager.instance.CheckRepeatClick(obj.name)){
			return;
		}
		cur_mesg	= string.Empty;
		if(STATE_curlabel == 1){
			// The board text comes from the input box that CreatSendMyMesg put in the list, found
			// by its global name. A new post, unlike a comment, needs at least one trumpet.
			cur_mesg = GameObject.Find("WorldMesgText").GetComponent<MyTextField>().Text;
			if(!IsComment && MyExceptionManager.instance.GetTrumpetnum() < 1){
				UIHouse.instance.TrumpetNumEmpty();
				return;
			}
		}else if(STATE_curlabel == 2){
			cur_mesg = mChat_txtf.Text;
			mChat_txtf.Text = string.Empty;
		}
		// The text is sent only if CheckOutPut accepts it against the disallowed-length message.
		if(MyExceptionManager.instance.CheckOutPut(cur_mesg,DogsGameDefines.WorldMesg_Text_Length_Notallow)){
			//发送信息
			Apply_Message_Send();
		}
	}
	
	/// 信息列表界面发送评论点击事件
	public void Click_SendCommet(IUIObject obj){
		// Removes the header at index 0; the stage 4 transition then clears the list and appends
		// the input box, now in comment mode.
		mItme_mover.Mover_List.RemoveItem(0,false);
		PROCESS_Flag	= 4;
	}
	
	/// 信息列表界面检察评论点击事件
	public void Click_VisitComments(IUIObject obj){
		// Board tab: builds a header copy of the clicked post, saves the board state, then loads
		// that post's comments under the header. Clicks while comments are already open are
		// ignored.
		if(STATE_curlabel == 1){
			if(IsComment){
				return;
			}else{
				if(mCurSingleBroad != null){
					UnityEngine.Object.DestroyImmediate(mCurSingleBroad);
				}
				cur_select_broad = (Int64)obj.Data;
				// The clicked button's parent is the row container, whose Data and Text carry the
				// post.
				UIListItemContainer	now = obj.transform.parent.GetComponent<UIListItemContainer>();
				//这个是从obj获取的，点击查看评论里也需要，所以找出来，然后作为参数付给模板实例化后的结果
				UIButton	inobj = HelperTool.FindChildGameObject(now.gameObject,"WorldMessageDetail Window").GetComponent<UIButton>();
				int			Player_Card_Num = (int)inobj.Data;//这个是获得对应名片的编号
				mCurSingleBroad = ((GameObject)UnityEngine.Object.Instantiate(mMover2)).GetComponent<UIListItemContainer>();
				mCurSingleBroad.Data = now.Data;
				mCurSingleBroad.Text = now.Text;
				UIButton	outobj = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessageVisit").GetComponent<UIButton>();
				outobj.Text = inobj.Text;;
				outobj.Data = Player_Card_Num;
				outobj.name = "WorldMessageDetail Window";
				outobj.scriptWithMethodToInvoke = UIHouse.instance;
				outobj.methodToInvoke = "ViewRoleInfoClick";
				string SendIcon = HelperTool.FindChildGameObject(now.gameObject,"CrownIconSign").GetComponent<UIButton>().Data as string;
				byte Gender = (byte)(HelperTool.FindChildGameObject(now.gameObject,"HiIconNote").GetComponent<UIButton>().Data);
				string leveltext = (HelperTool.FindChildGameObject(now.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>().Text);
				//移开查看留言
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessageComment").transform.localPosition = new Vector3(250f,-25f,-10f);
				//初始化发送留言按键
				UIButton	mSendComment = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMesgCommentBtn").GetComponent<UIButton>();
				mSendComment.scriptWithMethodToInvoke = this;
				mSendComment.methodToInvoke = "Click_SendCommet";
				mSendComment.Text = DogsGameDefines.Comment_Btn_Show_Text;
				//移回化身信息
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>().Text = leveltext;
				//隐藏一些不用的项
				UIButton	mCommentNumPar = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"CommentNum").GetComponent<UIButton>();
				mCommentNumPar.transform.localPosition = new Vector3(0f,0f,-1000f);
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"HiIconNote").transform.localPosition = new Vector3(0f,0f,-1000f);
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"VIPIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"CrownIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
				
				SpriteText mTimePar			= HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessage_Time").GetComponent<SpriteText>();
				mTimePar.Text = string.Empty;
				
				//返回查看所有贴子
				mItme_mover.BackOnce ();
				NetBroad.instance.BackOnce ();
				BackOnce ();
				//清除优化内容
				Clear_ApplyInfo();
				Clear_ItemPageInfo();
				// A fresh photo batch is needed because Clear_ItemPageInfo ended the previous one.
				worldmsg_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
				SimpleSprite mPar = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessage_PlayerImage").GetComponent<SimpleSprite>();
				// Card number 0 gets the built-in user name and image instead of a downloaded
				// photo.
				if(Player_Card_Num == 0){
					outobj.Text = DogsGameDefines.Game_Pro_User_Name;
					mPar.SetTexture(Pro_Game_User_Image);
					mPar.Setup (86f,86f,new Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height),new Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height));
				}else{
					List<SimpleSprite>	img_list = new List<SimpleSprite>();
					img_list.Add(mPar);
					LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,SendIcon,img_list,86,86,Gender);
				}
				//查看评论
				IsComment = true;
				// Through the setter this runs only the stages above the current one, normally
				// stage 3, which shows the back button.
				PROCESS_Flag = 3;
				Apply_OnePage (1);
				// The header goes in at index 0 now; comment rows built from later replies are
				// appended after it.
				InsertCurSingleMesg();
			}
		}
		// On the chat tab the button's Data holds the friend id, because MixDataProcess passes
		// FriendUserID as broadid.
		if(STATE_curlabel == 2){
			Int64 curid = (Int64)obj.Data;
			cur_select_chat_id = (int)curid;
			PROCESS_Flag = 4;
		}
	}
	
	/// 创建导航页并插入
	private void InsertCurSingleMesg(){
		mItme_mover.Mover_List.InsertItem(mCurSingleBroad,0);
		mItme_mover.IsRefreshMood = true;
	}
	
	/// 查看列表数据重入
	private void	ResumeBroadData(){
		// Clearing first ends the comment photo batch and wipes the list; then NetBroad, this
		// object and the scroll list are reverted from their snapshots.
		Clear_ApplyInfo();
		Clear_ItemPageInfo();
		Clear_SelectInfo();
		NetBroad.instance.RevertToLast ();
		RevertToLast();
		mItme_mover.RevertToLast ();
		UIL2TypeWindow.instance.ShowHideChangeBtn(true);
	}
	
	/// 清除list页面信息
	private void Clear_ItemPageInfo(){
		// Ends any running photo batch and resets all page anchors, leaving the list empty and not
		// refreshing.
		if(worldmsg_photo_apply_id != -1)
			LoadPhotoManager.instance.OverTheEnumerator (worldmsg_photo_apply_id);
		worldmsg_photo_apply_id = -1;
		min_index_curpage	= new Int64[10];
		min_index_curshow	= 0;
		cur_show_page		= 0;
		mItme_mover.IsRefreshMood	= false;
		mItme_mover.Mover_List.ClearList(true);
		mChat_mover.Mover_List.ClearList(true);
		isneedprevpage		= false;
	}

	/// 创建下一页或者上一页按键
	private UIListItemContainer CreatNextPrevPage(bool isprev){
		// The button's Data holds isprev, which Click_NextPrevPage casts back to bool to pick the
		// direction.
		UIListItemContainer	mPauseState = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
		if(isprev){
			HelperTool.FindChildTransform(mPauseState.gameObject,"ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
		}else{
			HelperTool.FindChildTransform(mPauseState.gameObject,"ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
		}
		UIButton  mCauseState = HelperTool.FindChildTransform(mPauseState.gameObject,"ChartMoverBG").GetComponent<UIButton>();
		mCauseState.scriptWithMethodToInvoke = this;
		mCauseState.methodToInvoke = "Click_NextPrevPage";
		mCauseState.Data = isprev;
		return mPauseState;
	}
	
	/// 创建发信栏物体
	private UIListItemContainer CreatSendMyMesg(){
		// Builds the board input row. It shows the trumpet count, limits and counts letters, and
		// wires the post button to Click_Send, which later finds the text field by its global
		// name.
		UIListItemContainer	messageinputobj = ((GameObject)Instantiate(mMesgInput)).GetComponent<UIListItemContainer>();
		MyTextField	WMesgText = HelperTool.FindChildGameObject(messageinputobj.gameObject,"WorldMesgText").GetComponent<MyTextField>();
		WMesgText.Max_Word_Count = DogsGameDefines.WorldMesgMaxLength;
		WMesgText.NeedCountLetter = true;
		WMesgText.Defount_txt	= DogsGameDefines.WorldMesgInputDefaultText;
		SpriteText WMesgMesgCount = HelperTool.FindChildGameObject(messageinputobj.gameObject,"num_text").GetComponent<SpriteText>();
		WMesgMesgCount.Text =MyExceptionManager.instance.GetTrumpetnum() + string.Empty;
		UIButton WMesgSend = HelperTool.FindChildGameObject(messageinputobj.gameObject,"WMessageSend").GetComponent<UIButton>();
		WMesgSend.scriptWithMethodToInvoke = this;
		WMesgSend.methodToInvoke = "Click_Send";
		WMesgSend.Text = DogsGameDefines.Post_Btn_Show_Text;
		UIButton WMesgFacebook = HelperTool.FindChildGameObject(messageinputobj.gameObject,"WMesgAlbumBtn").GetComponent<UIButton>();
		WMesgFacebook.Text = DogsGameDefines.the_facebook_show_text;
		UIButton WMesgTakePhoto = HelperTool.FindChildGameObject(messageinputobj.gameObject,"WMesgCameraBtn").GetComponent<UIButton>();
		WMesgTakePhoto.Text = DogsGameDefines.the_take_photo_show_text;
		UIButton WMesgCamare = HelperTool.FindChildGameObject(messageinputobj.gameObject,"WMesgFaceBtn").GetComponent<UIButton>();
		WMesgCamare.Text = DogsGameDefines.the_camera_show_text;
		return messageinputobj;
	}
	
	/// 创建信息物体
	private UIListItemContainer	CreatMesgItem(Int64 broadid, string context,
		string name, string SendIcon, byte gender, string time, byte SenderLevel,int commentnum,int SenderUserID , byte SendIsVip,string SendMemberExpireTime,byte state,byte C_IsOnline ){
		// Rows alternate prefabs, mMover1 at even counts and mMover2 at odd; in comment view the
		// count is shifted by one.
		int	realcount = 0;
		if(IsComment){
			realcount = mItme_mover.Mover_List.Count + 1;
		}else{
			realcount = mItme_mover.Mover_List.Count;
		}
		UIListItemContainer res_logic ;
		if(realcount % 2 == 0){
			res_logic = ((GameObject)Instantiate(mMover1)).GetComponent<UIListItemContainer>();
		}else
		{
			res_logic = ((GameObject)Instantiate(mMover2)).GetComponent<UIListItemContainer>();
		}
		// The row's name holds the post id as text, and its Data holds its position in the list.
		res_logic.name = broadid + string.Empty;//当前用于记录留言内容
		res_logic.Data = mItme_mover.Mover_List.Count;//当前用于记录列表的偏移量
		// Chat previews longer than 25 characters after CheckSpechars keep the first 25 and gain
		// "..."; a 30-character message shows 25 characters plus the ellipsis.
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT && DataAnalysis.CheckSpechars(context).Length > 25){
			res_logic.Text = DogsGameDefines.WorldMesg_COLOR + DataAnalysis.CheckSpechars(context).Remove(25)  + "...";	//留言内容
		}else{
			res_logic.Text = DogsGameDefines.WorldMesg_COLOR + DataAnalysis.CheckSpechars(context);	//留言内容
		}
		//处理评论按键
		UIButton	mCommentPar	 = HelperTool.FindChildGameObject(res_logic.gameObject,"Comment_Item").GetComponent<UIButton>();
		//处理时间文字
		SpriteText	mTextPar	 = HelperTool.FindChildGameObject(res_logic.gameObject,"WMessage_Time").GetComponent<SpriteText>();
		//处理等级文字
		mCommentPar.Text			 = DataAnalysis.GetMessageTime(time);
		SpriteText	mLevelPar	 = HelperTool.FindChildGameObject(res_logic.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>();
		mLevelPar.Text = SenderLevel + string.Empty;
		//处理信件发送者名片
		UIButton	mVisitPar	 = HelperTool.FindChildGameObject(res_logic.gameObject,"WMessageVisit").GetComponent<UIButton>();
		mVisitPar.Data = SenderUserID;
		mVisitPar.name = "WorldMessageDetail Window";
		mVisitPar.scriptWithMethodToInvoke = UIHouse.instance;
		mVisitPar.methodToInvoke = "ViewRoleInfoClick";
		mVisitPar.Text = name;
		UIButton	mCommentNumPar = HelperTool.FindChildGameObject(res_logic.gameObject,"CommentNum").GetComponent<UIButton>();
		SimpleSprite WMesgSendMesgIconDisplay = HelperTool.FindChildGameObject(res_logic.gameObject,"WMessage_PlayerImage").GetComponent<SimpleSprite>();
		//处理皇冠
		UIButton	mCrownIconSign	 = HelperTool.FindChildGameObject(res_logic.gameObject,"CrownIconSign").GetComponent<UIButton>();
		mCrownIconSign.Data			 = SendIcon;
		//处理哈咯图标
		UIButton	mHiIconNote		 = HelperTool.FindChildGameObject(res_logic.gameObject,"HiIconNote").GetComponent<UIButton>();
		mHiIconNote.Data			 = gender;
		//如果不是有未读消息的联系人，则隐藏哈咯图标
		if(STATE_curlabel != CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT || commentnum < 1)
			HelperTool.FindChildGameObject(res_logic.gameObject,"HiIconNote").transform.localPosition = new Vector3(0f,0f,-1000f);
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT){
			//隐藏vip标志
			HelperTool.FindChildGameObject(res_logic.gameObject,"VIPIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
			//隐藏皇冠
			HelperTool.FindChildGameObject(res_logic.gameObject,"CrownIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
			//隐藏评论数量
			mCommentNumPar.transform.localPosition = new Vector3(0f,0f,-1000f);
		}else{
			//如果留言已被删除，则显示删除提示
			if(state == 1)
				res_logic.Text = DogsGameDefines.DeleteWmesgText;
			//如果发送者不是VIP，则隐藏VIP标示
			if(SendIsVip == 0)
				HelperTool.FindChildGameObject(res_logic.gameObject,"VIPIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
			//如果发送者不是皇室成员，则隐藏皇冠皇室图标
			if(SendMemberExpireTime.Length > 0)
				if(System.DateTime.Parse(SendMemberExpireTime) <= GameTimeManager.instance.Local_Time)
					HelperTool.FindChildGameObject(res_logic.gameObject,"CrownIconSign").transform.localPosition = new Vector3(0f,0f,-1000f);
		}
		
		// Comment rows hide the count and clear the time and button text and are not wired. Board
		// rows open their comments with broadid as Data.
		if(IsComment){
			mCommentNumPar.transform.localPosition = new Vector3(0f,0f,-1000f);
			mTextPar.Text = string.Empty;
			mCommentPar.Text = string.Empty;
		}else{
			mCommentPar.scriptWithMethodToInvoke = this;
			mCommentPar.methodToInvoke = "Click_VisitComments";
			mCommentNumPar.Text = commentnum + string.Empty;
			mCommentPar.Data = broadid;
		}
		GameObject		WMessageCommentPar = HelperTool.FindChildGameObject(res_logic.gameObject,"WMessageComment");
		WMessageCommentPar.transform.localPosition = new Vector3(250f,-25f,-1000f);
		//添加玩家头像
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT && C_IsOnline != 1)
			WMesgSendMesgIconDisplay.Color = new Color(0.4117647f, 0.4117647f, 0.4117647f, 1f);
		// Sender id 0 uses the built-in user name and image; other senders' photos load through
		// the current photo batch.
		if(SenderUserID == 0){
			mVisitPar.Text = DogsGameDefines.Game_Pro_User_Name;
			WMesgSendMesgIconDisplay.SetTexture(Pro_Game_User_Image);
			WMesgSendMesgIconDisplay.Setup (86f,86f,new Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height),new Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height));
		}else{
			List<SimpleSprite>	img_list = new List<SimpleSprite>();
			img_list.Add(WMesgSendMesgIconDisplay);
			LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,SendIcon,img_list,86,86,gender);
		}
		return res_logic;
	}
	
	/// 创建会话输入框
	private UIListItemContainer CreatOneChat(int targetuserid,string targetrolename, string chatmsg, bool IsMine, string time, bool Isnotneedname){
		// Each line is an empty GameObject that parents a text clone and gains a list item
		// container.
		GameObject item = new GameObject ();
		SpriteText txtclone = ((GameObject)Instantiate (mText)).GetComponent<SpriteText>();
		txtclone.maxWidth = 500f;
		txtclone.alignment = SpriteText.Alignment_Type.Left;
		txtclone.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		txtclone.transform.parent = item.transform;
		txtclone.color = Color.white;
		txtclone.transform.localPosition = new Vector3 (0, 0, 0);
		txtclone.color = Color.white;
		// When the previous line came from the same side, only the message is shown. Otherwise a
		// header with name and time comes first.
		if(IsMine){
			if(Isnotneedname){
				txtclone.Text = DogsGameDefines.WorldMesg_COLOR + chatmsg;
			}else{
				txtclone.Text = DogsGameDefines.ChatOthers_TextColor + GameData.instance.RoleInfo.RoleName +" " + DataAnalysis.GetMessageTime(time) + " \n" 
				+ DogsGameDefines.WorldMesg_COLOR + chatmsg;
			}
		}else{
			if(Isnotneedname){
				txtclone.Text = DogsGameDefines.WorldMesg_COLOR + chatmsg;
			}else{
				txtclone.Text = Color.blue + targetrolename + " " + DataAnalysis.GetMessageTime(time) + "\n" 
				+ DogsGameDefines.WorldMesg_COLOR + chatmsg;
			}
		}
		// Stored so the next line can decide whether to repeat the header.
		LastMesgIsMine = IsMine;
		return item.AddComponent<UIListItemContainer>();
	}
	
	/********************************
	 * 
	 * 留言板处理
	 * 
	 */
	/// 信息创建被调用 创建留言
	public int	CreatMsgList(int i){
		// i is the row index where this batch resumes. A nonzero return means the batch of five is
		// not full yet, and callers then ask for more. An empty buffer returns 0 at once.
		if(ChatBroadAList.Count == 0){//如果列表长度为0，则返回实际滚动条偏移量为0
			UsefulCount = 0;
			return UsefulCount;
		}
		if(isneedprevpage){//如果需要插入上一页，则插入上一页，并去掉
			isneedprevpage = false;
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(true));
		}
		UsefulCount	 = i;//从第几个开始创建 ,随着该次创建量的增加而递增
		// Example: i 0 with 3 entries buffered creates 3 rows and leaves UsefulCount 3, which is
		// under the threshold, so 3 is returned. With 5 or more entries, 5 rows are made and the
		// count resets to 0.
		for(;i < 5;i++){
			if(ChatBroadAList.Count == 0){//如果列表中已没有信息，则停止创建并返回该次创建量
				break;
			}
			if(IsComment){
				// An entry of the wrong kind for the current mode is not consumed; the loop only
				// advances its counter.
				if(!(ChatBroadAList[0] is protocol.PtCntUserBroadCommentInfo)){
					continue;
				}
				protocol.PtCntUserBroadCommentInfo info = (protocol.PtCntUserBroadCommentInfo)ChatBroadAList[0];
				if(min_index_curshow == 0 || min_index_curshow < info.BroadID)
					min_index_curshow = info.BroadID;
				//创建一行
				UsefulCount ++;
				// CommentID fills the comment count slot; comment view hides that widget, so it is
				// not shown.
				mItme_mover.Mover_List.AddItem(CreatMesgItem(info.BroadID,info.CommentContext,info.SendRoleName,info.SendIcon,info.SendGender,info.SendTime,info.SendLevel,info.CommentID,info.SendUserID,info.SendIsVip,info.SendMemberExpireTime,0,1));
				ChatBroadAList.RemoveAt(0);
				
			}else{
				if(!(ChatBroadAList[0] is protocol.PtCntUserBroadInfo)){
					continue;
				}
				protocol.PtCntUserBroadInfo	info = (protocol.PtCntUserBroadInfo)ChatBroadAList[0];
				// Pinned posts (SetTop 1) are left out of the page anchor, so paging follows only
				// ordinary posts.
				if(min_index_curshow == 0 && info.SetTop != 1)	//取得当前排位留言中最早的留言的index
					min_index_curshow = info.BroadID;
				if(info.SetTop != 1 && min_index_curshow > info.BroadID)
					min_index_curshow = info.BroadID;
				//创建一行
				UsefulCount ++;
				mItme_mover.Mover_List.AddItem(CreatMesgItem(info.BroadID,info.BroadContext,info.SendRoleName,info.SendIcon,info.SendGender,info.SendTime,info.SendLevel,info.C_CommentCount,info.SendUserID,info.SendIsVip,info.SendMemberExpireTime,info.State,1));
				ChatBroadAList.RemoveAt(0);					
			}
		}
		//当如果是上一页，当前更新顺序技乘四还大于等于5时，证明刚创建玩全部创建玩，不需要将正在创建的对象删除，但是滚动条位置要清零
		if(UsefulCount + 1 >= 5)
			UsefulCount = 0;
		// From 20 rows on, while the server has more, a next page button closes the list and
		// automatic refreshing stops.
		if(mItme_mover.Mover_List.Count >= 20 && isdata_over == false){//当待创建列表数量超过可滚动个数时，最后一个插入的为下一页
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(false));
			mItme_mover.IsRefreshMood = false;
			UsefulCount = 0;
		}
		if(cur_show_page >= min_index_curpage.Length)
			Array.Resize(ref min_index_curpage, cur_show_page + 1);
		// Each page keeps the smallest anchor ever recorded for it.
		if(min_index_curpage[cur_show_page] == 0 || min_index_curpage[cur_show_page] > min_index_curshow){	//如果存储当前页为空则采集当前页留言index
			min_index_curpage[cur_show_page]	=	min_index_curshow;
		}
		return UsefulCount;
	}
	
	/// <summary>
	/// With session_id reset, ShowMesgData drops replies to earlier requests unless they carry id
	/// 0.
	/// </summary>
	private void	Clear_ApplyInfo(){
		ChatBroadAList.Clear();
		session_id = 0;
		APPLYTYPE_Flag = 0;
		NetBroad.instance.ClearDataInfo();
	}
	
	/********************************
	 * 
	 * 消息申请管理
	 * 
	 */
	
	/// 分批次，不考虑上限申请
	public	void	Apply_OnePage(int page){
		// The page argument is used only on the board; the chat tab rebuilds from local contact
		// data.
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_WORLDMESSAGE){
			APPLYTYPE_Flag = 1; //分批次
			Apply_AllManager(page);
			// Shows the busy indicator, which closes itself after 4.5 seconds.
			WorldMesg_OpCloseConectingWaiting(true);
		}
		if(STATE_curlabel == CHATBROAD_TYPE.CHATBROAD_TYPE_CHAT){
			GetMYChatData();
		}
	}
	
	/// 考虑上限，顺序读取留言
	private	void	Apply_WithLimited(){
		// Board: with five or more entries buffered, or once the server reports no more data, it
		// builds rows and repeats while batches stay partial. Otherwise it requests the next page
		// anchored at min_index_curshow.
		if(STATE_curlabel == 1){
			if(ChatBroadAList.Count >= 5 || isdata_over == true){
				if(isdata_over)
					mItme_mover.IsRefreshMood = false;
				if(CreatMsgList(UsefulCount) != 0){
					Apply_WithLimited();
				}
				return;
			}
			if(min_index_curshow == 0)
				Apply_OnePage(NetBroad.instance.Cur_Read_Page + 1);
			APPLYTYPE_Flag = 1; //分批次
			Apply_AllManager(NetBroad.instance.Cur_Read_Page + 1);
			NetBroad.instance.RequestMood = min_index_curshow;
			WorldMesg_OpCloseConectingWaiting(true);
		}
		// Chat tab: appends the next slice of contacts until all are shown.
		if(STATE_curlabel == 2 && isdata_over == false){
			MixDataProcess();
		}
	}

	/// 从上一次开始读取留言，用于上一页操作
	private void Apply_PrevPage(){
		// Requests the page before the current one, anchored at the id saved for that page, with
		// the read position moved back by one page count.
		APPLYTYPE_Flag = 1; //分批次
		if(cur_show_page > 0){
			NetBroad.instance.RequestMood = min_index_curpage[cur_show_page - 1];
			Apply_AllManager(NetBroad.instance.Cur_Read_Page - NetBroad.instance.One_Show_Page_Count);
		}
		WorldMesg_OpCloseConectingWaiting(true);
	}	
	
	/// 发送信息
	private void	Apply_Message_Send(){
		APPLYTYPE_Flag = 3; //发送信息
		Apply_AllManager(1);
		WorldMesg_OpCloseConectingWaiting(true);
	}
	
	/// 信息申请管理层
	private void	Apply_AllManager(int page){
		// The page number is cut to a byte, so 256 becomes 0.
		byte	A_page = (byte)page;
		// The id is captured before sending so the reply can be matched in ShowMesgData.
		session_id = NetControl.instance.netbase.m_asSid;
		switch(APPLYTYPE_Flag)
		{
		case	0:
			// Kinds 0 and 1 issue the same fetch: comments for the selected post in comment view,
			// otherwise the board list.
			if(IsComment){
				//获取全部留言评论
				NetControl.instance.netbase.GetUserBroadComment(cur_select_broad,A_page);
			}else{
				if(STATE_curlabel == 1){
					NetControl.instance.netbase.GetMyBroadList(A_page);
				}
			}
			break;
		case	1:
			if(IsComment){
				//获取全部留言评论
				NetControl.instance.netbase.GetUserBroadComment(cur_select_broad,A_page);
			}else{
				if(STATE_curlabel == 1){
					//获取全部留言信息
					NetControl.instance.netbase.GetMyBroadList(A_page);
				}
			}
			break;
		case	3:
			if(IsComment){
				//发送评论
				NetControl.instance.netbase.CommentMyBroad(cur_select_broad, cur_mesg);
			}else{
				if(STATE_curlabel == 1){
					//发送信息
					NetControl.instance.netbase.SendMyBroad(cur_mesg);//发送信息
				}else{
					//发送留言
					if(!GameData.instance.FriendList.ContainsKey(cur_select_chat_id))
						return;
					protocol.PtCntUserFriendInfo	pt1 = GameData.instance.FriendList[cur_select_chat_id];
					if(pt1.C_IsOnline == 0){
						MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.Cannot_Chat_Off_Liner_User);
						return;
					}
					NetControl.instance.netbase.SendMyPrivateChat(cur_select_chat_id,cur_mesg);
				}
			}
			break;
		}
		Debug.Log(APPLYTYPE_Flag + "APPLYTYPE_Flag");
	}
	
	/// 处理信息申请返回值的保存
	public	void	ShowMesgData(ArrayList	List,int sessionID,bool isdataend,bool Isdata_over){
		// Replies from another session or arriving outside the board tab are dropped.
		if(session_id != sessionID || STATE_curlabel != 1)
			return;
		ChatBroadAList.AddRange(List);
		isdata_over = Isdata_over;
		// isdataend marks the last reply of this request: rows are built and the indicator closed.
		// Otherwise the next page is requested at once.
		if(isdataend){
			if(CreatMsgList(UsefulCount) != 0){
				Apply_WithLimited();
			}
			WorldMesg_OpCloseConectingWaiting(false);
		}else{
			Apply_OnePage(NetBroad.instance.Cur_Read_Page + 1);
		}
	}
	
	///	留言发送成功
	public void SendBoradSucess(int sessionID){
		// The stage drops to 3 even when the session does not match. In comment view the comments
		// reload under the header; otherwise Back_Fun reloads the board.
		_processflag = 3;
		if(session_id != sessionID)
			return;
		if(IsComment){
			cur_mesg = string.Empty;
			Clear_ApplyInfo();
			Clear_ItemPageInfo();
			Apply_OnePage(1);
			InsertCurSingleMesg();
		}else{
			cur_mesg = string.Empty;
			Back_Fun();
		}
	}
	
	///	增加单个消息
	public void AddOneChat(int targetuserid ,bool IsMine,string chatmsg,string targetrolename){
		// Own messages clear the input field even when addressed to a contact that is not open.
		if(IsMine == true){
			mChat_txtf.Text = string.Empty;
		}
		if(cur_select_chat_id != targetuserid)
			return;
		// At 50 lines the oldest line is removed before the new one is added.
		if(mChat_mover.Mover_List.Count >= 50){
			mChat_mover.Mover_List.RemoveItem(0,true);
		}
		bool	Is_Sender_Receiver_sameplayer = (IsMine == LastMesgIsMine) && mChat_mover.Mover_List.Count > 0;
		mChat_mover.Mover_List.AddItem(CreatOneChat(targetuserid,targetrolename, chatmsg,IsMine,System.DateTime.Now.ToString(),Is_Sender_Receiver_sameplayer));
		StartCoroutine(ScrollToChatListBottom());
	}

	/// 自动向下滚动聊天界面，等待一帧后滚动到最底端
	private IEnumerator	ScrollToChatListBottom(){
		// Waits one frame so the list has laid out the new line before it scrolls to the bottom.
		yield return 1;
		mChat_mover.Mover_List.ScrollListTo(1f);
	}
	
	///	信息接收中菊花打开管理
	public void WorldMesg_OpCloseConectingWaiting(bool isshow){
		// Restarting the timeout coroutine means each show gets a full 4.5 seconds.
		if(isshow){
			StopCoroutine("AutoClose_Conecting");
			UIHouse.instance.OPCloseConectingWaiting(true,true);
			StartCoroutine("AutoClose_Conecting");
		}else{
			StopCoroutine("AutoClose_Conecting");
			UIHouse.instance.OPCloseConectingWaiting(false,true);
		}
	}
	
	///	菊花超过4.5秒，退出请求等待表示	
	private IEnumerator	AutoClose_Conecting(){
		// Closes the indicator only if it is still marked as connecting.
		yield return new WaitForSeconds(4.5f);
		if(UIHouse.instance.ConectFlag == true){
			WorldMesg_OpCloseConectingWaiting(false);
		}
	}
	
	///	其他地方进入私信界面
	public	void	EnterPrivateChat(int chat_id){
		// Example: stage 0, label set to 2, then stage 1 opens the window. The stage is forced to
		// 2 so the tab reload in stage 2 is skipped, and setting 4 runs stages 3 and 4, opening
		// the conversation.
		if(GameData.instance.IsPGTalkSet){
			Cur_LabelState = 2;
			PROCESS_Flag = 1;
			_processflag = 2;
			Cur_ChatId = chat_id;
			PROCESS_Flag = 4;
		}
	}
	
	///	确认可见消息内容
	public	bool	CheckIsMessageRead(int targetuserid){
		// True only while the conversation with that user is open, meaning the chat tab is at
		// stage 4.
		if(cur_select_chat_id == targetuserid && STATE_curlabel == 2 && _processflag > 3){
			return true;
		}	
		return false;
	}
	
	///	清除聊天本地数据内容
	private	void	Clear_LocalChatData(){
		Is_Read_local_data = false;
		LinkmanList_ByID.Clear ();
		mix_start_no = 0;
		bia_count = 0;
	}
	
	///这是获取自己聊天信息的入口
	public void	GetMYChatData(){
		// With no contacts it returns before MixDataProcess, so no rows are built.
		if(Is_Read_local_data == false){
			List<ChatManager.LinkmanItem>	LinkmanList = ChatManager.instance.ReViewLinkmanList ();
			if(LinkmanList.Count < 1)
				return;
			int i = LinkmanList.Count;
			apply_check = new int[LinkmanList.Count];
			for(int j = 0; j < LinkmanList.Count; j ++){
				// Fills in reverse order: contacts A, B, C give apply_check C, B, A.
				apply_check[j] = LinkmanList[i - j - 1].PlayerID;
				LinkmanList_ByID.Add(LinkmanList[i - j - 1].PlayerID,LinkmanList[i - j - 1]);
			}
		}
		MixDataProcess ();
	}
	
	///	上下翻页请求数据
	private	void	MixDataProcess(){
		// Adds up to five friend rows from mix_start_no. On reaching a sixth friend it saves that
		// index as the next start. Non-friend contacts count toward bia_count.
		if(isneedprevpage){//如果需要插入上一页，则插入上一页，并去掉
			isneedprevpage = false;
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(true));
		}
		int ChatUICountOfList = 0;
		for(int i = mix_start_no ; i < apply_check.Length ; i++){
			if(GameData.instance.FriendList.ContainsKey(apply_check[i])){
				ChatUICountOfList ++;
				if(ChatUICountOfList > 5){
					mix_start_no = i ;
					break;
				}
				protocol.PtCntUserFriendInfo	pt1 = GameData.instance.FriendList[apply_check[i]];
				ChatManager.LinkmanItem			pt2 = (ChatManager.LinkmanItem)LinkmanList_ByID[apply_check[i]];
				mItme_mover.Mover_List.AddItem(CreatMesgItem(pt1.FriendUserID,
				                                             pt2.chatitem.Content,
				                                             pt1.RoleName,
				                                             pt1.Icon,
				                                             pt1.Gender,
				                                             pt2.chatitem.Time.ToString(),
				                                             pt1.Level,
				                                             pt2.NotReadCount,
				                                             pt1.FriendUserID,
				                                             0,
				                                             string.Empty,
				                                             0,
				                                             pt1.C_IsOnline));
				// Reaching the last contact marks the data as finished and stops automatic
				// refreshing.
				if(i >= apply_check.Length - 1){
					isdata_over = true;
					mItme_mover.IsRefreshMood = false;
				}
			}else{
				bia_count ++;
			}
		}
		// At 20 rows or more a next page button is appended and refreshing stops.
		if(mItme_mover.Mover_List.Count >= 20){//当待创建列表数量超过可滚动个数时，最后一个插入的为下一页
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(false));
			mItme_mover.IsRefreshMood = false;
		}
	}
	
	//当请求聊天数据时候产生添加自己消息记录的操作
	private void AddLocalChat(){
		// Shows at most CHAT_CACHE_COUNT recent lines; with 30 cached and a limit of 20, lines
		// from index 10 on are shown. SendorRec 0 is treated as the player's own message.
		if(ChatManager.instance == null)
			return;
		ChatManager.instance.SetCurChatPlayer (cur_select_chat_id);
		List<ChatManager.ChatItem>	ChatingList = ChatManager.instance.ReviewChat(cur_select_chat_id);
		//只显示DogsGameDefines.CHAT_CACHE_COUNT条记录
		int	il = ChatingList.Count - DogsGameDefines.CHAT_CACHE_COUNT;
		if(il < 0)
			il = 0;
		for(int i = il;i < ChatingList.Count ;i ++){
			ChatManager.ChatItem	info = ChatingList[i];
			bool	Is_Sender_Receiver_sameplayer = ((info.SendorRec == 0) == LastMesgIsMine) && mChat_mover.Mover_List.Count > 0;
			mChat_mover.Mover_List.AddItem(CreatOneChat(info.PlayerID, cur_select_chat_name, info.Content, info.SendorRec == 0, info.Time.ToString(),Is_Sender_Receiver_sameplayer));
			LastMesgIsMine = info.SendorRec == 0;
		}
		StartCoroutine(ScrollToChatListBottom());
	}
	
	///	聊天时候的VIP 显示
	public	void	SetIconSign(protocol.PtCntUserRoleInfo image_roleinfo){
		// Reveals the VIP and crown icons hidden by Edit_Fun: VIP when C_IsVip is nonzero, crown
		// when the expiry time is later than local time.
		if(image_roleinfo.C_IsVip!= 0){
			mVIPIconSign.Hide(false);
		}
		if(!string.IsNullOrEmpty(image_roleinfo.MemberExpireTime) && System.DateTime.Parse(image_roleinfo.MemberExpireTime) > GameTimeManager.instance.Local_Time){
			mCrownIconSign.Hide(false);
		}
	}
}
