/*
 * One scene-wide MonoBehaviour, reached through a lazily cached singleton, that gathers the game's
 * shared prompts and checks. Login and input validators, price checks and purchase prompts compare
 * catalogue or mall prices with the role's gold and the account's cash. They then queue
 * UINoteWindow dialogs, which can call back into delegates that callers register beforehand
 * through the two setters. It also shows text on the EZGUI camera: a top message removed by a
 * named coroutine, an info box, and attribute change popups. A one-second repeat-click guard,
 * horizontal edge adaption and a connection spinner round it out. Start must have run first,
 * because it loads the prefabs, finds the camera and computes the edge offset these features use.
 */
using UnityEngine;
using System.Collections;

public class MyExceptionManager : MonoBehaviour {

	#region 统一消息处理
	//当显示到某处时才开始工作，防止事件传递进入不友好
	public bool IsStart = false;
	/// <summary>
	/// Name given to the spawned top-message object.
	/// </summary>
	private string MessageObjName = "ScreenMessageNote";
	private SpriteText Message;
	private GameObject NoteMessage;

	private GameObject EZ_GUICamera;
	private GameObject T_go;
	private Object OneText;//屏幕信息
	private Object NoteText;//立体信息框
							//抬升动画产生的偏移量
	private int offect;

	//EmptyBuyGold_Del
	private UINoteWindow.UINoteDelegate BuyGoldDel;
	//EmptyBuyDiamond_Del
	private UINoteWindow.UINoteDelegate BuyDiamondDel;

	//是否防重复点击
	private bool isarleadyclick;//是否已经点击
	/// <summary>
	/// Paired with isarleadyclick by CheckRepeatClick; it is null until the first call, so that
	/// first call is always treated as a new target.
	/// </summary>
	private string last_obj_name;//上次点击对象
								 //统一信息坐标
	private Vector3 Message_Posi = new Vector3(0, -120, 10);
	/// <summary>
	/// Only the y and z survive placement; ShowingCubeMessageToScreen overwrites x through
	/// AdaptionCalAndPosi.
	/// </summary>
	private Vector3 NoteMessage_Posi = new Vector3(-350, 0, 600);

	#endregion

	#region 连接等待相关
	//连接等待信号
	public bool ConectFlag;
	//重连提示信号
	private bool ExcepShowFlag;
	//不自动重连
	private bool ConnectProtectFlag;
	//需要打开转圈圈
	private bool NeedConnectWaiting;
	//转圈图标
	private GameObject UI_loadingroll;
	#endregion

	/// <summary>
	/// Cached by the instance getter; while it is null, each get scans the scene again, and the
	/// getter returns null if no such component exists.
	/// </summary>
	static MyExceptionManager sInstance = null;

	//同类MyExceptionManager实例
	public static MyExceptionManager instance {
		get {
			if (sInstance == null) {
				sInstance = GameObject.FindObjectOfType(typeof(MyExceptionManager)) as MyExceptionManager;
			}
			return sInstance;
		}
	}

	void Start() {
		// These are prefab assets, not scene objects; they are instantiated on demand the first
		// time a message or box is shown.
		OneText = Resources.Load("New Prefab/public/MessageNoteText");
		NoteText = Resources.Load("New Prefab/public/CubeNoteObj");
		EZ_GUICamera = GameObject.Find("EZGUI_Camera");
		//连接等待初始化
		LoadConectWaiting();
		//BuyDiamond_Del
		BuyGoldDel = null;
		BuyDiamondDel = null;
		//抬升位移
		offect = (int)(EZ_GUICamera.transform.position.x - EZ_GUICamera.camera.ScreenToWorldPoint(Vector3.zero).x);

		// Set last, once the prefabs, camera, spinner and offset are in place. The offset is the
		// world-space distance from the camera's centre x to the screen's left edge
		// (ScreenToWorldPoint of pixel 0), truncated to int; AdaptionCalAndPosi measures edge
		// distances from it.
		IsStart = true;
	}
	#region 登录合法性检查
	/// <summary>
	/// The &amp;&amp; short-circuits, so a bad account stops here and only its message appears; the
	/// password is checked only after the account passes.
	/// </summary>
	public bool LoginCheck(string acc, string pw) {
		return (LoginCheckAcc(acc) && LoginCheckPW(pw));
	}
	public bool LoginCheckAcc(string acc) {
		if (!DataAnalysis.CheackEmailFormat(acc)) {
			ShowOneMessageToScreen(DogsGameDefines.Register_Account_Check_Note);
			return false;
		}
		return true;
	}
	public bool LoginCheckPW(string pw) {
		if (!DataAnalysis.PasswordCheck(pw)) {
			ShowOneMessageToScreen(DogsGameDefines.Register_PassWord_Check_Note);
			return false;
		}
		return true;
	}
	#endregion

	#region 输入合法性
	/// <summary>
	/// Returns false only for an empty str. A title shorter than 2 characters gets the
	/// cannot-be-empty suffix appended; a longer title is shown as it is, e.g. a one-character
	/// title gives that character plus the suffix. Neither argument may be null.
	/// </summary>
	public bool CheckOutPut(string str, string show_title) {
		bool flag = true;
		//空
		if (str.Length == 0) {
			if (show_title.Length < 2) {
				ExceptWindowShow(show_title + DogsGameDefines.InputCannotBeEmpty);
			} else {
				ExceptWindowShow(show_title);
			}
			flag = false;
		}

		return flag;
	}
	#endregion

	#region 资源检查
	/// <summary>
	/// 狗钻石金币检查
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool CheckRoleAccount(int id) {
		// Dog ids are tried first and return from inside the branch. A mall entry's current prices
		// replace the catalogue prices. Gold is compared before cash, and the else-if means at
		// most one shortage prompt appears. An id found in neither catalogue returns true.
		bool IsAccountEnough = true;

		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id)) {
			DogsInfoConfig.DogInfo di = DogsInfoConfig.instance.GetDogInfo(id);

			int VarCashPrice;
			int VarGoldPrice;

			if (GameData.instance.DogMallList.ContainsKey(id)) {
				VarCashPrice = GameData.instance.DogMallList[id].CurrCashPrice;
				VarGoldPrice = GameData.instance.DogMallList[id].CurrGoldPrice;
			} else {
				VarCashPrice = di.CashPrice;
				VarGoldPrice = di.GoldPrice;
			}
			//金币不足
			if (VarGoldPrice > GameData.instance.RoleInfo.Gold) {
				IsAccountEnough = false;
				AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
			}//钻石不足
			else if (VarCashPrice > GameData.instance.AccountInfo.Cash) {
				IsAccountEnough = false;
				AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
			}
			return IsAccountEnough;
		}
		GoodsManager.DataItem di1 = GoodsManager.instance.AllType_GetDictInfo(id);

		if (di1 != null) {
			int VarCashPrice;
			int VarGoldPrice;
			//Mall里广告状态的坚持
			if (GameData.instance.MallInfoList.ContainsKey(id)) {
				VarCashPrice = GameData.instance.MallInfoList[id].CurrCashPrice;
				VarGoldPrice = GameData.instance.MallInfoList[id].CurrGoldPrice;
			} else {
				VarCashPrice = di1.CashPrice;
				VarGoldPrice = di1.GoldPrice;
			}
			//议员折扣
			if (GameData.instance.CheckUserMember()) {
				// The membership discount touches only the gold price, and the int cast truncates
				// the product toward zero.
				VarGoldPrice = (int)(VarGoldPrice * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
			}
			//金币不足
			if (VarGoldPrice > GameData.instance.RoleInfo.Gold) {
				IsAccountEnough = false;
				AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
			}//钻石不足
			else if (VarCashPrice > GameData.instance.AccountInfo.Cash) {
				IsAccountEnough = false;
				AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
			}
		}
		return IsAccountEnough;
	}
	/// <summary>
	/// 染色体资金判断
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool CheckPatternAcc(int id) {
		// Same gold-then-cash rule as CheckRoleAccount, but prices come from the pattern mall
		// list, falling back to the pattern config.
		bool IsAccountEnough = true;
		int VarCashPrice;
		int VarGoldPrice;

		if (GameData.instance.PatternMallList.ContainsKey(id)) {
			VarCashPrice = GameData.instance.PatternMallList[id].CurrCashPrice;
			VarGoldPrice = GameData.instance.PatternMallList[id].CurrGoldPrice;
		} else {
			PtPatternInfoConfig.PatternInfo pi = PtPatternInfoConfig.GetPatternInfoByID(id);

			VarCashPrice = pi.CashPrice;
			VarGoldPrice = pi.GoldPrice;

		}
		//金币不足
		if (VarGoldPrice > GameData.instance.RoleInfo.Gold) {
			IsAccountEnough = false;
			AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
		}//钻石不足
		else if (VarCashPrice > GameData.instance.AccountInfo.Cash) {
			IsAccountEnough = false;
			AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
		}
		return IsAccountEnough;
	}
	/// <summary>
	/// 解锁狗钻石检查
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool CheckUnLockAcoount(int id) {
		// Unlocking compares only UnlockNeedCash with cash; gold is not involved. For goods,
		// GoodsID > 0 is what marks a found item.
		bool IsAccountEnough = true;

		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id)) {
			DogsInfoConfig.DogInfo di = DogsInfoConfig.instance.GetDogInfo(id);
			//钻石不足
			if (di.UnlockNeedCash > GameData.instance.AccountInfo.Cash) {
				IsAccountEnough = false;
				AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
			}
			return IsAccountEnough;

		}
		GoodsManager.DataItem di1 = GoodsManager.instance.AllType_GetDictInfo(id);
		if (di1.GoodsID > 0 && (di1.UnlockNeedCash > GameData.instance.AccountInfo.Cash)) {
			IsAccountEnough = false;
			AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
		}
		return IsAccountEnough;
	}
	/// <summary>
	/// 金币购买价格检查
	/// </summary>
	/// <returns></returns>
	public bool CheckBuyGoldAcount(int gold_num) {
		// Every catalogue entry whose GoldNum equals gold_num and whose price exceeds cash raises
		// a plain ExceptWindowShow message, not the buy-diamond prompt, so no registered delegate
		// is attached.
		bool IsAccountEnough = true;
		foreach (MallGoldInfoConfig.MallGoldInfo mi in MallGoldInfoConfig.MallGoldInfoList) {
			if (mi.GoldNum == gold_num && (mi.GoldPrice > GameData.instance.AccountInfo.Cash)) {
				IsAccountEnough = false;
				ExceptWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO);
			}
		}
		return IsAccountEnough;
	}
	/// <summary>
	/// 复合格式账户检查【即能检查钻石也能检测金币】
	/// </summary>
	/// <param name="gold_num"></param>
	/// <param name="cash_num"></param>
	/// <returns></returns>
	public bool CheckAccountNum(int gold_num, int cash_num) {
		// Checks explicit amounts instead of looking up an id; gold shortage wins over cash
		// shortage when both apply.
		bool IsAccountEnough = true;
		if (gold_num > GameData.instance.RoleInfo.Gold) {
			IsAccountEnough = false;
			AccountEmptyNoteShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
		} else if (cash_num > GameData.instance.AccountInfo.Cash) {
			IsAccountEnough = false;
			AccountEmptyNoteShow(DogsGameDefines.BuyDogNoDiamond_INFO, false);
		}
		return IsAccountEnough;
	}
	public void ExceptWindowShow(string str) {
		// Only the text is set, so the window keeps UINoteWindow's default style and has no
		// callbacks; AddOneShowToNoteList queues it behind any windows already waiting.
		UINoteWindow w = new UINoteWindow();
		w.note1 = str;

		UINoteWindow.instance.AddOneShowToNoteList(w);

	}
	/// <summary>
	/// 解锁检查【限制等级】
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool CheckIfNeedUnLock(int id) {
		// Only the role level is compared, and no prompt is shown; the caller decides what a false
		// result means.
		bool IsUnlock = true;

		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id)) {
			DogsInfoConfig.DogInfo di = DogsInfoConfig.instance.GetDogInfo(id);
			if (di.NeedRoleLevel > GameData.instance.RoleInfo.Level) {
				IsUnlock = false;
			}
			return IsUnlock;
		}
		GoodsManager.DataItem di1 = GoodsManager.instance.AllType_GetDictInfo(id);
		if (di1.GoodsID > 0 && (di1.NeedRoleLevel > GameData.instance.RoleInfo.Level)) {
			IsUnlock = false;
		}
		return IsUnlock;
	}
	#endregion

	#region 资金链
	//通用资金确认窗口
	public void CommonNoteAccount(bool isdiamond, float num, UINoteWindow.UINoteDelegate del) {
	}
	/// <summary>
	/// If neither the mall nor the config knows the id, both prices become 0. The window then shows
	/// the diamond icon and a cost of 0.
	/// </summary>
	public void NoteAccountBuyPattern(int id, UINoteWindow.UINoteDelegate del, UINoteWindow.UINoteDelegate c_del) {
		int VarCashPrice;
		int VarGoldPrice;

		if (GameData.instance.PatternMallList.ContainsKey(id)) {
			VarCashPrice = GameData.instance.PatternMallList[id].CurrCashPrice;
			VarGoldPrice = GameData.instance.PatternMallList[id].CurrGoldPrice;
		} else {
			PtPatternInfoConfig.PatternInfo pi = PtPatternInfoConfig.GetPatternInfoByID(id);
			if (pi != null) {
				VarCashPrice = pi.CashPrice;
				VarGoldPrice = pi.GoldPrice;
			} else {
				VarCashPrice = 0;
				VarGoldPrice = 0;
			}
		}

		UINoteWindow w = new UINoteWindow();

		if (VarGoldPrice > 0) {
			w.IsGoldenShow = true;
		} else {
			w.IsDiamondIconShow = true;
		}
		// One figure is shown: with gold 200 and cash 0, the window shows the gold icon and 200.
		// Any price above zero in gold selects the gold icon.
		int cost = VarCashPrice + VarGoldPrice;

		w.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + cost;
		//申明使用确认窗口
		w.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		w.UINoteWindowComFirmDele = del;
		w.UINoteWindowCancelDele = c_del;

		UINoteWindow.instance.AddOneShowToNoteList(w);
	}
	/// <summary>
	/// 狗及服装商品价格检查
	/// </summary>
	/// <param name="id"></param>
	/// <param name="comfirm"></param>
	/// <param name="cancel"></param>
	public void NoteAccountRoleCommandBuy(int id, UINoteWindow.UINoteDelegate comfirm, UINoteWindow.UINoteDelegate cancel) {
		//狗类
		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id)) {
			// The dog branch does not return, so the goods lookup below still runs for the same
			// id.
			DogsInfoConfig.DogInfo di = DogsInfoConfig.instance.GetDogInfo(id);
			int VarCashPrice = 0;
			int VarGoldPrice = 0;
			if (GameData.instance.DogMallList.ContainsKey(id)) {
				VarCashPrice = GameData.instance.DogMallList[id].CurrCashPrice;
				VarGoldPrice = GameData.instance.DogMallList[id].CurrGoldPrice;
			} else {
				VarCashPrice = di.CashPrice;
				VarGoldPrice = di.GoldPrice;
			}
			UINoteWindow w = new UINoteWindow();

			if (VarGoldPrice > 0) {
				w.IsGoldenShow = true;
			} else {
				w.IsDiamondIconShow = true;
			}
			//根据消费类型___是金是钻类型做区分呈现
			int cost = VarGoldPrice + VarCashPrice;

			w.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + cost;
			//申明使用确认窗口
			w.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			//注册协议&&回调
			w.UINoteWindowComFirmDele += comfirm;
			w.UINoteWindowCancelDele += cancel;

			UINoteWindow.instance.AddOneShowToNoteList(w);
		}//服装
		// GoodsID > 0 is what selects the goods branch here.
		GoodsManager.DataItem di1 = GoodsManager.instance.AllType_GetDictInfo(id);
		if (di1.GoodsID > 0) {

			int VarCashPrice;
			int VarGoldPrice;
			//广告后期折扣
			if (GameData.instance.MallInfoList.ContainsKey(id)) {
				VarCashPrice = GameData.instance.MallInfoList[id].CurrCashPrice;
				VarGoldPrice = GameData.instance.MallInfoList[id].CurrGoldPrice;
			} else {
				VarCashPrice = di1.CashPrice;
				VarGoldPrice = di1.GoldPrice;

			}
			UINoteWindow w = new UINoteWindow();

			if (VarGoldPrice > 0) {
				w.IsGoldenShow = true;
				//议员专属折扣
				if (GameData.instance.CheckUserMember()) {
					// Applied after the icon is chosen and before the sum, so the displayed cost
					// is the discounted gold plus the cash price.
					VarGoldPrice = (int)(VarGoldPrice * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
				}
			} else {
				w.IsDiamondIconShow = true;
			}
			int cost = VarGoldPrice + VarCashPrice;
			//根据消费类型___是金是钻类型做区分呈现
			w.note1 = DogsGameDefines.WannaBuyNow_Show_Text + "\n" + DogsGameDefines.Need_Cost_SHOW_Text + cost;
			//申明使用确认窗口
			w.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			//注册协议&&回调
			w.UINoteWindowComFirmDele = comfirm;
			w.UINoteWindowCancelDele += cancel;

			UINoteWindow.instance.AddOneShowToNoteList(w);

		}
	}
	/// <summary>
	/// 解锁支出检查
	/// </summary>
	/// <param name="id"></param>
	/// <param name="comfirm"></param>
	/// <param name="cancel"></param>
	public void NoteAccountCommandUnLock(int id, UINoteWindow.UINoteDelegate comfirm, UINoteWindow.UINoteDelegate cancel) {
		// Only goods ids are looked up; the prompt shows UnlockNeedCash with the diamond icon and
		// two buttons.
		GoodsManager.DataItem di1 = GoodsManager.instance.AllType_GetDictInfo(id);

		if (di1.GoodsID > 0) {
			string cost = di1.UnlockNeedCash.ToString();

			UINoteWindow w = new UINoteWindow();
			w.note1 = DogsGameDefines.UnlockGoods_INFO + cost;
			//注册协议&&回调
			w.UINoteWindowComFirmDele = comfirm;
			w.UINoteWindowCancelDele += cancel;
			w.IsDiamondIconShow = true;
			//申明使用确认窗口
			w.uinote_style = UINoteWindow.UINoteStyle.Two_Button;

			UINoteWindow.instance.AddOneShowToNoteList(w);

		}


	}
	/// <summary>
	/// 设置买金币委托
	/// </summary>
	/// <param name="Del"></param>
	public void SetEmptyAccountBuyGoldDel(UINoteWindow.UINoteDelegate Del) {
		// The net effect is a plain replacement; passing null clears the callback that a later
		// gold-shortage prompt would run.
		BuyGoldDel = null;
		BuyGoldDel = Del;
	}
	public void SetEmptyAccountBuyDiamondDel(UINoteWindow.UINoteDelegate Del) {
		BuyDiamondDel = null;
		BuyDiamondDel = Del;
	}
	/// <summary>
	/// 账户不足提示__统一呈现模块
	/// 仅适用购买金币钻石窗口
	/// 
	/// </summary>
	/// <param name="str"></param>
	/// <param name="IsGold"></param>
	public void AccountEmptyNoteShow(string str, bool IsGold) {
		// The confirm button runs whichever delegate was last registered through the matching
		// setter. If none was registered, it gets null. The text is the shortage message followed
		// directly by the buy-now text.
		UINoteWindow w = new UINoteWindow();
		w.note1 = str + DogsGameDefines.WannaBuyNow_Show_Text;
		w.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		if (IsGold) {
			//注册协议&&回调
			w.UINoteWindowComFirmDele = BuyGoldDel;
		} else {
			//注册协议&&回调
			w.UINoteWindowComFirmDele = BuyDiamondDel;
		}
		UINoteWindow.instance.AddOneShowToNoteList(w);

	}
	#endregion

	#region 统一说明信封
	/// <summary>
	/// 统一说明信封
	/// </summary>
	/// <param name="id"></param>
	public void NoteBuyItemDetail(int id) {
		// The first matching category wins: dogs use a 400 by 300 box, clothes and furniture the
		// 400 by 200 default; an id in none of them shows nothing.
		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(id)) {
			DogsInfoConfig.DogInfo di = DogsInfoConfig.instance.GetDogInfo(id);
			instance.ShowCubeMessageToScreen(di.Describe + "\n" + di.Introduce, 400, 300);

		} else if (GoodsManager.instance.Cloth_IsExistDictInfo(id)) {
			GoodsManager.ClothItem ci = GoodsManager.instance.Cloth_GetDictInfo(id);
			instance.ShowCubeMessageToScreen(ci.Describe + "\n" + ci.CNdescribe);

		} else if (GoodsManager.instance.Furni_IsExistDictInfo(id)) {
			GoodsManager.FurniItem fi = GoodsManager.instance.Furni_GetDictInfo(id);
			instance.ShowCubeMessageToScreen(fi.Describe + "\n" + fi.CNdescribe);

		}
	}
	#endregion

	#region 屏幕提示_8141信息框
	/// <summary>
	/// x and y become the background's scale, not a screen position.
	/// </summary>
	public void ShowCubeMessageToScreen(string note, float x, float y) {
		ShowingCubeMessageToScreen(note, new Vector3(x, y, 0));
	}
	public void ShowCubeMessageToScreen(string note) {
		ShowingCubeMessageToScreen(note, new Vector3(400, 200, 0));
	}
	/// <summary>
	/// Unity's Destroy takes effect at the end of the frame, after which NoteMessage compares equal
	/// to null, so the next show builds a fresh box.
	/// </summary>
	public void CloseCubeMessage() {
		if (NoteMessage == null) {
			return;
		}
		Destroy(NoteMessage);
	}
	/// <summary>
	/// Size and placement happen only when the box is created; while one is open, a new call just
	/// swaps its text and ignores scale. With scale 400 by 300, the text wraps at 340 and sits at
	/// (-180, 120). The box x becomes 220 minus the edge offset, from t = 400/2 + 20.
	/// </summary>
	void ShowingCubeMessageToScreen(string note, Vector3 scale) {
		if (NoteMessage == null) {
			NoteMessage = Instantiate(NoteText) as GameObject;
			if (NoteMessage == null) {
				return;
			}
			NoteMessage.transform.parent = EZ_GUICamera.transform;
			NoteMessage.transform.localPosition = NoteMessage_Posi;

			NoteMessage.transform.FindChild("CubeBG").localScale = scale;
			float t = scale.x / 2 + 20;

			AdaptionCalAndPosi(true, t, NoteMessage.transform);

			SpriteText ns = NoteMessage.transform.FindChild("CubeNoteWord").GetComponent<SpriteText>();
			ns.maxWidth = scale.x - 60;
			ns.Text = note;
			ns.transform.localPosition = new Vector3((-1f * scale.x) * 0.45f, scale.y * 0.4f, 0F);
		} else {
			NoteMessage.transform.FindChild("CubeNoteWord").GetComponent<SpriteText>().Text = note;
		}
	}

	#endregion

	#region 屏幕提示_最上层信息
	//消息超时释放时间0-永不关闭
	private float destroy_time = -1;

	public void ShowOneMessageToScreen(string note) {
		// destroy_time is a shared field read inside ShowingMessageToScreen, so it has to be set
		// before that call; 4 seconds here.
		destroy_time = 4;
		ShowingMessageToScreen(note, Message_Posi);
	}
	public void ShowOneMessageToScreenAtSceneStart(string note) {
		destroy_time = 4;
		ShowingMessageToScreen(note, new Vector3(0, -210, 10));

	}
	/// <summary>
	/// 屏幕释放文字信息
	/// </summary>
	/// <param name="note">提示文字</param>
	/// <param name="mesg_posi">显示位置</param>
	void ShowingMessageToScreen(string note, Vector3 mesg_posi) {
		//完全空字符不处理
		if (note.Length < 1) {
			// Resetting to 0 means a later MyScreenDebug call schedules no removal until one of
			// the Show methods sets the time again.
			destroy_time = 0;
			return;
		}
		if (Message == null) {
			//加载题型
			GameObject NodGo = Instantiate(OneText) as GameObject;
			if (NodGo == null) {
				return;
			}
			Message = NodGo.GetComponent<SpriteText>();
			Message.name = MessageObjName;
			Message.Text = note;
			Message.transform.parent = GameObject.Find("EZGUI_Camera").transform;
			Message.transform.localPosition = mesg_posi;

			if (destroy_time > 0) {
				// Started by name so the StopCoroutine calls, which use the same name, can cancel
				// it.
				StartCoroutine("DelayDestroyMessage", new DestroyItem(destroy_time, Message.gameObject));
			}

		} else {
			// Stopping the old timer restarts the countdown for the new text. A message shown at 0
			// s and replaced at 3 s disappears at 7 s, not 4 s. The message also keeps its first
			// position, ignoring mesg_posi.
			StopCoroutine("DelayDestroyMessage");
			Message.Text = note;
			if (destroy_time > 0) {
				StartCoroutine("DelayDestroyMessage", new DestroyItem(destroy_time, Message.gameObject));
			}
		}
	}
	public void CancelShowingMessageToScreen() {
		if (Message == null) {
			return;
		}
		StopCoroutine("DelayDestroyMessage");
		// The timer is stopped first so it cannot fire for an object that is already going away.
		DestroyObject(Message.gameObject);
	}
	class DestroyItem {
		public float time;
		public GameObject go;
		public DestroyItem(float t, GameObject g) {
			time = t;
			go = g;
		}
	}
	/// <summary>
	/// The null check covers the object having been destroyed earlier, for example by
	/// CancelShowingMessageToScreen.
	/// </summary>
	IEnumerator DelayDestroyMessage(DestroyItem di) {
		yield return new WaitForSeconds(di.time);
		if (di.go != null) {
			DestroyImmediate(di.go);
		}
	}
	#endregion

	#region 屏幕调试
	//屏幕调试
	public void MyScreenDebug(string note) {
		ShowingMessageToScreen(note, Message_Posi);
	}
	/// <summary>
	/// 网络传输异常___协议错误继续运作方案
	/// 
	/// </summary>
	/// <param name="exception_id"></param>
	public void MyNetException(int exception_id) {

	}
	#endregion

	#region 属性变化通知
	//单例模式预制件路径
	private string attrib_change_sign_path = "New Prefab/property_showsign/";
	//属性变化信号显示时间
	private float attrib_change_sign_show_time = 3.5f;

	/// <summary>
	/// The attribute prefab is loaded by appending the attribute string to the path. It is parented
	/// under the effect's panel, so destroying the effect root after 3.5 s removes both. The text
	/// reads +5 for 5 and -3 for -3, the minus coming from ToString.
	/// </summary>
	void ShowAttributeValueChange(string attrubute, int valuechange) {
		//根据不同的属性类别构造一个属性显示对象
		GameObject atrube_object = HelperTool.NewGameObject(attrib_change_sign_path + attrubute);
		//根据不同的属性类别构造一个属性显示与消失效果对象
		GameObject act_object = HelperTool.NewGameObject(attrib_change_sign_path + "MoveAndDisappearEffect");
		UIPanel panel = act_object.transform.FindChild("Effect1").GetComponent<UIPanel>();
		//构造属性纯粹变化数值
		if (valuechange < 0) {
			panel.transform.FindChild("text").GetComponent<SpriteText>().Text = valuechange.ToString();
		} else {
			panel.transform.FindChild("text").GetComponent<SpriteText>().Text = "+" + valuechange;
		}
		atrube_object.transform.parent = panel.transform;
		atrube_object.transform.localPosition = new Vector3(0, 0, 0);
		//万能固定定位区域

		act_object.transform.parent = GameObject.Find("EZGUI_Camera").transform;
		act_object.transform.localPosition = new Vector3(0, 0, 10);
		panel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);

		Destroy(act_object, attrib_change_sign_show_time);
	}
	/// <summary>
	/// 属性变化装置_属性体现器
	/// </summary>
	/// <param name="attri"></param>
	/// <param name="value"></param>
	public void AttributeChange(string attri, int value) {
		//非零状态下开启属性变化提示
		if (value != 0) {
			// Zero changes show nothing.
			ShowAttributeValueChange(attri, value);
		}

	}
	#endregion

	#region 其他相关
	/// <summary>
	/// Returns the Num of the first bag entry with that GoodsID, or 0 if the bag holds none.
	/// </summary>
	public int GetTrumpetnum() {
		int num = 0;
		foreach (protocol.PtCntUserGoodsInfo di1 in GameData.instance.RoleInfo.GoodsBag) {
			if (di1.GoodsID == 99001) {
				num = di1.Num;
				return num;
			}
		}
		return 0;
	}
	/// <summary>
	/// 获取请求唯一ID
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public string GetAppleUni(int id) {
		// The first bag entry matching id supplies its UniqueID; an empty string means not found.
		foreach (protocol.PtCntUserGoodsInfo di1 in GameData.instance.RoleInfo.GoodsBag) {
			if (di1.GoodsID == id) {
				return di1.UniqueID;
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// 检查物品是否在背包中
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public string IsContainInGoodsBag(int id) {
		// Same search as GetAppleUni: a non-empty result doubles as the yes-answer and the entry's
		// UniqueID.
		foreach (protocol.PtCntUserGoodsInfo di1 in GameData.instance.RoleInfo.GoodsBag) {
			if (di1.GoodsID == id) {
				return di1.UniqueID;
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// 检查是否重复点击资源
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public bool CheckRepeatClick(string name) {
		// Every call restarts the one-second cooldown. The result is true only when name matches
		// the previous call and that call came less than a second ago. For example, A at 0 s gives
		// false, A at 0.5 s true, A at 1.2 s true (the 0.5 s call restarted the timer), and B
		// gives false.
		StopCoroutine("CalClickCoolTime");
		bool value = isarleadyclick;
		isarleadyclick = true;
		StartCoroutine("CalClickCoolTime");
		//首次或者点击不同
		if (last_obj_name != name) {
			last_obj_name = name;
			return false;
		}
		return value;
	}
	IEnumerator CalClickCoolTime() {
		yield return new WaitForSeconds(1);
		isarleadyclick = false;
	}
	#endregion

	#region UI自适应方案
	/// <summary>
	/// Left of centre, the gap is 512 plus x; right of centre, 512 minus x. For x = 300, the gap is
	/// 212, and the new x is the edge offset minus 212. For x = -300, the new x is 212 minus the
	/// offset.
	/// </summary>
	public void UIAutoAdaption(string obj_name, float width) {
		T_go = null;
		T_go = GameObject.Find(obj_name);
		//对象不存在
		if (T_go == null) {
			return;
		}
		float local_x = T_go.transform.localPosition.x;

		if (local_x > 0) {

			AdaptionCalAndPosi(false, 512f - local_x, T_go.transform);
		} else {
			AdaptionCalAndPosi(true, 512f + local_x, T_go.transform);
		}
	}
	public void UIAutoAdaption(Transform obj, float width) {
		//对象不存在
		if (obj == null) {
			return;
		}
		float local_x = obj.localPosition.x;

		if (local_x > 0) {
			AdaptionCalAndPosi(false, 512f - local_x, obj);
		} else {
			AdaptionCalAndPosi(true, 512f + local_x, obj);
		}
	}
	/// <summary>
	/// 自适应计算与坐标调整
	/// </summary>
	/// <param name="isleftorwidth"></param>
	/// <param name="distance"></param>
	/// <param name="obj"></param>
	void AdaptionCalAndPosi(bool isleftorwidth, float distance, Transform obj) {
		// true places the object distance units inside the left edge (-offect + distance); false
		// places it distance units inside the right edge (offect - distance).
		if (isleftorwidth) {

			Vector3 lp = obj.transform.localPosition;
			lp.x = distance - offect;
			obj.transform.localPosition = lp;

		} else {
			Vector3 lp = obj.transform.localPosition;
			lp.x = offect - distance;
			obj.transform.localPosition = lp;
		}
	}
	#endregion

	#region 连接等待实现
	//连接等待释放
	void LoadConectWaiting() {
		// All four flags start cleared. The spinner is found by name, and one second later it is
		// hidden unless a wait has been opened by then.
		ConectFlag = false;
		ExcepShowFlag = false;
		ConnectProtectFlag = false;
		NeedConnectWaiting = false;

		UI_loadingroll = GameObject.Find("ConnectRolling");
		StartCoroutine(AutoDisableRollingAtFirst());

	}
	IEnumerator AutoDisableRollingAtFirst() {
		yield return new WaitForSeconds(1);
		if (!ConectFlag) {
			UI_loadingroll.SetActiveRecursively(false);
		}
	}
	/// <summary>
	/// 转圈等待窗口开关
	/// </summary>
	/// <param name="isshow"></param>
	public void OPCloseConectingWaiting(bool isshow) {
		// Opening is ignored while already waiting. While a UINoteWindow is showing, it only
		// records NeedConnectWaiting and returns. Visibility here works by moving this manager's
		// own transform: to the origin at z -200 when shown, and to y 1000 when hidden.
		if (isshow) {
			//防重复打开
			if (ConectFlag) {
				return;
			}
			//需要等待
			if (UINoteWindow.UINoteShowFlag) {
				NeedConnectWaiting = true;
				return;
			}
			//打开开关
			ConectFlag = isshow;
			//背景打开
			UI_loadingroll.gameObject.SetActiveRecursively(true);
			//位置调整
			sInstance.transform.localPosition = new Vector3(0, 0, -200);
			//打开防重新连接
			ConnectProtectFlag = true;

		} else {
			NeedConnectWaiting = false;
			//是否在等待
			if (!ConectFlag) {
				return;
			}
			//关闭连接等待
			ConectFlag = isshow;
			//调至远方
			sInstance.transform.localPosition = new Vector3(0, 1000, -200);
			//关闭转圈
			UI_loadingroll.gameObject.SetActiveRecursively(false);
			//关闭防重新连接
			if (ConnectProtectFlag) {
				// Moves the manager to the same off-screen position just set above.
				ConnectProtectWindowShow(false);
			}
		}

	}

	/// <summary>
	/// Showing hides the spinner but leaves ConectFlag set, so a later close call still runs its
	/// full hide path.
	/// </summary>
	public void ConnectProtectWindowShow(bool isshow) {
		if (isshow) {
			//防止连接等待窗口
			if (ConectFlag) {
				UI_loadingroll.gameObject.SetActiveRecursively(false);
			}
			sInstance.transform.localPosition = new Vector3(0, 0, -200);
		} else {
			sInstance.transform.localPosition = new Vector3(0, 1000, -200);
		}
	}

	#endregion
	//=================================
	/// <summary>
	/// 自动实现游戏常量与定义方式
	/// 供感兴趣的人使用
	/// 输出格式
	/// value_name 英文注意实现字母全部大写
	/// 自动输出两个需要填入的内容
	/// </summary>
	/// <param name="value_name"></param>
	/// <param name="chtx"></param>
	/// <param name="entx"></param>
	public void AddOneTextTODogsGameDefinesHelper(string value_name, string chtx, string entx) {
		// All three snippets are only concatenated into one Debug.Log line; nothing is written to
		// a file or a class. TextID is always 0.
		string val_define = " <Data Info=" + '"' + value_name + '"' + " EnText=" + '"' + entx + " CnText=" + chtx + " TextID=" + '"' + 0 + "/>";
		string logic_define = "GameObject.Find(" + '"' + '"' + ").GetComponent<SpriteText>().Text=DogsGameDefines." + '"' + value_name + '"';
		string constant_define = " public static string  " + value_name + " = " + chtx + ";";
		Debug.Log(val_define + logic_define + constant_define);

	}
}
