/*
 * Shows one modal note window at a time for notes queued through AddOneShowToNoteList. Each note
 * is a UINoteWindow used as a settings carrier: callers fill its texts, flags, delegates and item
 * pairs, and the scene's single instance copies them onto itself in UINoteShowING. Static state
 * (the queue, the cached widgets, the showing flag) is shared by every instance. The head of
 * UINoteShowList is the note on screen. Confirm, cancel or UINoteClose run the callbacks, restore
 * the window, reset its fields, drop the head and show the next queued note.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UINoteWindow : MonoBehaviour {
	public delegate void UINoteDelegate();
	
	public delegate void UINoteActionDelegate(UINoteWindow note);
	
	/// <summary>
	/// Note item kinds for AddAnItemToNoteList(int, int); the ids of GetItemIcon.
	/// </summary>
	public enum NOTEITEM_ID
	{
		/// <summary>
		/// Each value is the same number as a ROLE_PROPERTY_ID case in GetItemIcon's switch, so a
		/// cast value can be passed as goodid.
		/// </summary>
		AddDogCoin = (int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD,
		AddMaturity = (int)DogsGameDefines.ROLE_PROPERTY_ID.MATURITY,
		AddUserExp = (int)DogsGameDefines.ROLE_PROPERTY_ID.EXP,
		AddDogHealth = (int)DogsGameDefines.ROLE_PROPERTY_ID.HEALTH
	}
	
	/// <summary>
	/// Pending notes in arrival order; element [0] is the note currently shown and is removed by
	/// UINoteShowManeger when it closes.
	/// </summary>
	private static ArrayList UINoteShowList = new ArrayList();
	
	private static UINoteWindow sInstance;
	
	private static UnityEngine.Object UINote_Obj;
	
	private static SpriteText UINoteText1;
	private static SpriteText UINoteText2;
	/// <summary>
	/// True from UINoteShowING until CloseUINoteWindowFunction; AddOneShowToNoteList and
	/// ShowNoteLately only show a note directly while it is false.
	/// </summary>
	private static bool IsUINoteWindowShow = false;
	
	private static UIStateToggleBtn DiamondIcon;
	private static UIButton ComFirmButton;
	private static UIButton CancelButton;
	private static UIScrollList NoteItemList;
	
	private SpriteText CurNoteTitle;

	private string cur_note_title = null;
	private string cancel_btn_name = null;
	private string comfirm_btn_name = null;
	private string add_panel_name = null;
	
	public bool IsDiamondIconShow = false;
	public bool IsGoldenShow = false;
	public bool IsChangeTitle = false;
	public bool IsAddPanel = false;
	public bool IsChangeComfirmBtnName = false;
	public bool IsChangeCancelBtnName = false;
	
	public object Data = null;
	private static GameObject ExtraPanel;
	
	public UINoteDelegate UINoteWindowComFirmDele;
	public UINoteDelegate UINoteWindowCancelDele;
	
	public UINoteDelegate UINoteWindowShowingDele;
	
	public UINoteActionDelegate UINoteActionComFirmDele;
	public UINoteActionDelegate UINoteActionCancelDele;
	
	public enum UINoteStyle {
		One_ComFirm,
		Two_Button
	}
	
	public UINoteStyle uinote_style;
	
	public string note1;
	public string note2;
	
	/// <summary>
	/// 0 while a note shows or after UINoteClose, 1 on confirm, -1 on cancel; it is set before the
	/// callbacks run, so they can read it from the instance.
	/// </summary>
	public int action_sign = 0;
	
	public static bool UINoteShowFlag {
		get {
			return IsUINoteWindowShow;
		}
	}
	
	/// <summary>
	/// The setter also raises IsChangeTitle, which UINoteShowING needs before it applies the value;
	/// assigning the default text still counts as a change.
	/// </summary>
	public string Cur_Show_Name {
		get {
			return cur_note_title;
		}
		set {
			cur_note_title = value;
			IsChangeTitle = true;
		}
	}
	
	public string Cancle_Btn_Name {
		get {
			return cancel_btn_name;
		}
		set {
			cancel_btn_name = value;
			IsChangeCancelBtnName = true;
		}
	}
	
	public string Comfirm_Btn_Name {
		get {
			return comfirm_btn_name;
		}
		set {
			comfirm_btn_name = value;
			IsChangeComfirmBtnName = true;
		}
	}
	
	public string Add_Panel_Name {
		get {
			return add_panel_name;
		}
		set {
			add_panel_name = value;
			IsAddPanel = true;
		}
	}	
	
	/// <summary>
	/// Flat pairs of goodid then count, filled by AddAnItemToNoteList; ten slots hold five pairs,
	/// and a sixth pair throws IndexOutOfRangeException.
	/// </summary>
	public int[] Noteshowlist  = new int[10];
	public string[] NoteOthershowlist = new string[10];
	
	/// <summary>
	/// Index of the last filled slot, -1 when empty; one pair makes it 1, two pairs make it 3.
	/// </summary>
	public int NoteShowListFlag = - 1;
	public int NoteOthersShowListFlag = -1;
	
	/// <summary>
	/// Resets the fields so a new note starts from the default title, button texts and the
	/// one-button style.
	/// </summary>
	public UINoteWindow()
	{
		ClearUINoteWindowFunction();
	}
	
	/// <summary>
	/// Looks the scene object up once and caches it; it returns null if none exists.
	/// </summary>
	public static UINoteWindow instance
	{
		get 
		{
			if (sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(UINoteWindow)) as UINoteWindow;
			}
			return sInstance;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		IsUINoteWindowShow = false;
		UINoteText1 = GameObject.Find("UINoteText1").GetComponent<SpriteText>();
		UINoteText2 = GameObject.Find("UINoteText2").GetComponent<SpriteText>();
		
		CurNoteTitle = GameObject.Find("UINoteTitle").GetComponent<SpriteText>();
		
		NoteItemList = GameObject.Find("UINoteItemList").GetComponent<UIScrollList>();
		
		DiamondIcon = GameObject.Find("UINoteDiamondIcon").GetComponent<UIStateToggleBtn>();
		ComFirmButton = GameObject.Find("UINoteComFirmBtn").GetComponent<UIButton>();
		CancelButton = GameObject.Find("UINoteCancleBtn").GetComponent<UIButton>();
		
		// The buttons invoke by method name, so ComFirmClick and CancelClick must keep their names
		// and their UIButton parameter.
		ComFirmButton.scriptWithMethodToInvoke = this;
		ComFirmButton.methodToInvoke = "ComFirmClick";
		
		CancelButton.scriptWithMethodToInvoke = this;
		CancelButton.methodToInvoke  = "CancelClick";
		
		ClearUINoteWindowFunction();
		
		cur_note_title = DogsGameDefines.UINoteDefaultTitile;
		CurNoteTitle.Text = cur_note_title;
		
		NoteItemList.touchScroll = false;
		
		CurNoteTitle.Text = DogsGameDefines.UINoteDefaultTitile;
		ComFirmButton.Text = DogsGameDefines.UINoteDefaultComfirmTitile;
		CancelButton.Text = DogsGameDefines.UINoteDefaultConcelTitile;
		
		// Set last; until then AddOneShowToNoteList only queues notes and leaves showing them to
		// ShowNoteLately.
		isstart = true;
	}
	
	private bool isstart = false;
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// One_ComFirm hides the cancel button and centres confirm at x -5; Two_Button shows cancel and
	/// moves confirm to x 110.
	/// </summary>
	private void Stylish_UINote()
	{
		switch(uinote_style)
		{
			case UINoteStyle.One_ComFirm:
				BtnToDefaultStyle();
				break;
			case UINoteStyle.Two_Button:
				CancelButton.gameObject.SetActiveRecursively(true);
				if(CancelButton.collider != null)
				CancelButton.collider.enabled = true;
				ComFirmButton.transform.localPosition = new Vector3(110.0f,-80.0f,0.0f);
				break;
		}
	}
	
	/// <summary>
	/// Copies the queued note's settings onto this instance; the note object itself is only read,
	/// and its callbacks run later on this instance.
	/// </summary>
	private void UINoteShowING(UINoteWindow note)
	{
		action_sign = 0;
		
		IsUINoteWindowShow = true;
		
		UINoteWindowComFirmDele = note.UINoteWindowComFirmDele;
		UINoteWindowCancelDele = note.UINoteWindowCancelDele;
		UINoteWindowShowingDele = note.UINoteWindowShowingDele;
		
		UINoteActionComFirmDele = note.UINoteActionComFirmDele;
		UINoteActionCancelDele = note.UINoteActionCancelDele;
		
		uinote_style = note.uinote_style;
		
		Stylish_UINote();
		
		if(note.IsAddPanel)
		{
			IsAddPanel = note.IsAddPanel;
			// The extra panel is looked up by name and placed at the window's origin as a child,
			// so its object must exist in the scene.
			ExtraPanel = GameObject.Find(note.add_panel_name);
			ShowHideAddPanel(true);
		}
		
		if(note.NoteShowListFlag > 0)
		{
			// Steps by two over the pairs; with NoteShowListFlag 3 it runs i = 0 and 2, reading
			// slots [0],[1] and [2],[3].
			for(int i=0;i<=note.NoteShowListFlag;i=i+2)
			{
				AddItemToNoteList(note.Noteshowlist[i],note.Noteshowlist[i+1]);
			}
		}
		
		if(note.NoteOthersShowListFlag > 0)
		{
			for(int i=0;i<=note.NoteOthersShowListFlag;i=i+2)
			{
				AddItemToNoteList(note.NoteOthershowlist[i],note.NoteOthershowlist[i+1]);
			}
		}
		
		ShowHideUINoteWindowFunction(true);
		
		if(note.IsChangeTitle)
		{
			IsChangeTitle = true;
			CurNoteTitle.Text = note.cur_note_title;
		}
		
		if(note.IsChangeComfirmBtnName)
		{
			IsChangeComfirmBtnName = true;
			ComFirmButton.Text = note.comfirm_btn_name;
		}
		
		if(note.IsChangeCancelBtnName)
		{
			IsChangeCancelBtnName = true;
			CancelButton.Text = note.cancel_btn_name;
		}
		
		UINoteText1.Text = note.note1;
		UINoteText2.Text = note.note2;
		
		IsDiamondIconShow = note.IsDiamondIconShow;
		IsGoldenShow = note.IsGoldenShow;
		// The icon appears if either flag is set; ShowHideIconSign reads IsGoldenShow, so both
		// flags must be copied first.
		ShowHideIconSign(note.IsDiamondIconShow || note.IsGoldenShow);
		
		if(note.NoteShowListFlag > 0 || note.NoteOthersShowListFlag > 0)
		{
			NoteItemList.ScrollListTo(0.5F);
		}
		
		if (UINoteWindowShowingDele != null)
		{
			UINoteWindowShowingDele();
		}
	}
	
	/// <summary>
	/// Hiding moves the panel back under the window's parent and 1200 units up, out of view,
	/// instead of deactivating it.
	/// </summary>
	private void ShowHideAddPanel(bool isshow)
	{
		if(isshow)
		{
			ExtraPanel.transform.parent = sInstance.transform;
			ExtraPanel.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		}
		else
		{
			ExtraPanel.transform.parent = sInstance.transform.parent;
			ExtraPanel.transform.localPosition = new Vector3(0.0f,1200.0f,0.0f);
		}
	}
	
	private void Fun_NoteComFirm()
	{
		action_sign = 1;
		
		if (UINoteWindowComFirmDele != null)
		{
			UINoteWindowComFirmDele();
		}
		
		if (UINoteActionComFirmDele != null)
		{
			// The argument is the queue head, the note object the caller queued, not this
			// instance.
			UINoteActionComFirmDele((UINoteWindow)UINoteShowList[0]);
		}
		
		// Close must run before Clear, because Close reads IsAddPanel and the changed-text flags
		// that Clear resets.
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	
	private void Fun_NoteCancel()
	{
		action_sign = -1;
		
		if (UINoteWindowCancelDele != null)
		{
			UINoteWindowCancelDele();
		}
		
		if (UINoteActionCancelDele != null)
		{
			UINoteActionCancelDele((UINoteWindow)UINoteShowList[0]);
		}
		
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	
	public void ComFirmClick(UIButton btn)
	{
		Fun_NoteComFirm();
	}
	
	public void CancelClick(UIButton btn)
	{
		Fun_NoteCancel();
	}
	
	/// <summary>
	/// Hides by moving the window off screen, destroys the listed items and restores only the texts
	/// UINoteShowING changed.
	/// </summary>
	private void CloseUINoteWindowFunction()
	{
		if(IsAddPanel)
		{
			ShowHideAddPanel(false);
		}
		
		NoteItemList.ClearList(true);
		
		UINoteText1.Text = string.Empty;
		UINoteText2.Text = string.Empty;
		
		
		ShowHideUINoteWindowFunction(false);
		
		ShowHideIconSign(false);
		
		TextToDefaultStyle();
		
		IsUINoteWindowShow = false;
	}
	
	/// <summary>
	/// Resets this instance to the defaults a fresh note has, so settings from the closed note do
	/// not carry over to the next one.
	/// </summary>
	private void ClearUINoteWindowFunction()
	{
		NoteOthersShowListFlag = -1;
		NoteShowListFlag = -1;
		UINoteWindowComFirmDele = null;
		UINoteWindowCancelDele = null;
		UINoteWindowShowingDele = null;
		
		UINoteActionComFirmDele = null;
		UINoteActionCancelDele = null;		
		
		cur_note_title = DogsGameDefines.UINoteDefaultTitile;

		cancel_btn_name = DogsGameDefines.UINoteDefaultConcelTitile;
		
		comfirm_btn_name = DogsGameDefines.UINoteDefaultComfirmTitile;
		
		add_panel_name = string.Empty;
	
		note1 = string.Empty;
		note2 = string.Empty;
		
		IsDiamondIconShow = false;
		IsGoldenShow = false;
		
		IsChangeTitle = false;
		IsAddPanel = false;
		IsChangeCancelBtnName = false;
		IsChangeComfirmBtnName = false;
		
		uinote_style = UINoteStyle.One_ComFirm;
		
		Data = null;
	}
	
	private void BtnToDefaultStyle()
	{
		CancelButton.gameObject.SetActiveRecursively(false);
		if(CancelButton.collider != null)
		CancelButton.collider.enabled = false;
		ComFirmButton.transform.localPosition = new Vector3(-5.0f,-80.0f,0.0f);
	}
	
	private void TextToDefaultStyle()
	{
		if(IsChangeTitle)
		{
			CurNoteTitle.Text = DogsGameDefines.UINoteDefaultTitile;
		}
		if(IsChangeComfirmBtnName)
		{
			ComFirmButton.Text = DogsGameDefines.UINoteDefaultComfirmTitile;
		}
		if(IsChangeCancelBtnName)
		{
			CancelButton.Text = DogsGameDefines.UINoteDefaultConcelTitile;
		}
	}
	
	/// <summary>
	/// Expects a head entry; on an empty queue RemoveAt throws ArgumentOutOfRangeException.
	/// </summary>
	private void UINoteShowManeger()
	{
		UINoteShowList.RemoveAt(0);
		if(UINoteShowList.Count != 0)
		{
			UINoteShowING((UINoteWindow)UINoteShowList[0]);
		}
	}
	
	private void ShowHideIconSign(bool isshow)
	{
		if(isshow)
		{
			DiamondIcon.transform.localPosition = new Vector3(90.0f,20.0f,-5.0f);
			// Gold wins when both flags are set: state 1 for gold, state 0 otherwise.
			if(IsGoldenShow)
			{
				DiamondIcon.SetState(1);
			}
			else
			{
				DiamondIcon.SetState(0);
			}
		}
		else
		{
			DiamondIcon.transform.localPosition = new Vector3(0.0f,1000.0f,-5.0f);
		}
	}
	
	/// <summary>
	/// Wraps the icon in a list container; if the icon has no UIButton (unknown id or missing
	/// prefab), both new objects are destroyed and nothing is added.
	/// </summary>
	private void AddItemToNoteList(int goodid,int num)
	{
		GameObject newItem = new GameObject();
		newItem.AddComponent("UIListItemContainer");
		GameObject iconObj = GetItemIcon(goodid);
		UIButton NoteItemToAdd = iconObj.GetComponent<UIButton>();
		if(NoteItemToAdd == null)
		{
			Destroy(iconObj);
			Destroy(newItem);
			return;
		}
		
		// A count of 50 gives the label colour prefix followed by " +50".
		NoteItemToAdd.Text = DogsGameDefines.WorldMesg_COLOR + " +" + num;
		
		SpriteText temp = (HelperTool.FindChildTransform(NoteItemToAdd.gameObject, "control_text")).GetComponent<SpriteText>();
		temp.SetCharacterSize(30.0F);
		temp.transform.localPosition = new Vector3(60.0F,0.0F,0.0F);
		NoteItemToAdd.transform.parent = newItem.transform;
		NoteItemToAdd.transform.localPosition = new Vector3(5.0F,0.0F,0.0F);
		
		NoteItemList.AddItem(newItem);
	}
	
	private void AddItemToNoteList(string path,string txt)
	{
		GameObject newItem = new GameObject();
		newItem.AddComponent("UIListItemContainer");
		
		// A missing resource returns without adding an entry.
		Object tempObj = Resources.Load(path);
		if(tempObj == null)
			return;
		UIButton NoteItemToAdd = ((GameObject)Instantiate(tempObj)).GetComponent<UIButton>();
		
		NoteItemToAdd.Text = DogsGameDefines.WorldMesg_COLOR + txt;
		
		SpriteText temp = (HelperTool.FindChildTransform(NoteItemToAdd.gameObject, "control_text")).GetComponent<SpriteText>();
		temp.SetCharacterSize(30.0F);
		temp.transform.localPosition = new Vector3(60.0F,0.0F,0.0F);
		temp.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		
		NoteItemToAdd.transform.parent = newItem.transform;
		NoteItemToAdd.transform.localPosition = new Vector3(5.0F,0.0F,0.0F);
		
		NoteItemList.AddItem(newItem);
	}
	
	/// <summary>
	/// Ids under 20 map to fixed property prefabs; other ids are looked up in the goods, furniture,
	/// clothes and then collect tables, in that order.
	/// </summary>
	private GameObject GetItemIcon(int goodid)
	{
		Object tempObj;
		string path = string.Empty;
		if(goodid < 20)
		{
			switch(goodid)
			{
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.DIAMOND:
					path = "New Prefab/property Task/diamond";
					break;
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD:
					path = "New Prefab/property Task/gold";
					break;
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.MATURITY:
					path = "New Prefab/property Task/Maturity";
					break;
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.EXP:
					path = "New Prefab/property Task/heartexp";
					break;
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.SCORE:
					path = "New Prefab/property Task/scroce";
					break;
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.HEALTH:
					path = "New Prefab/property Task/health";
					break;
			}
			
		}
		else
		{
			if(GoodsManager.instance.Good_IsExistDictInfo(goodid))
			{
				path = "New Prefab/Goods/" + GoodsManager.instance.Good_GetDictInfo(goodid).Icon;
			}
			else if(GoodsManager.instance.Furni_IsExistDictInfo(goodid))
			{
				path = "New Prefab/furniture/" + GoodsManager.instance.Furni_GetDictInfo(goodid).Icon;
			}
			else if(GoodsManager.instance.Cloth_IsExistDictInfo(goodid))
			{
				path = "New Prefab/clothes/" + GoodsManager.instance.Cloth_GetDictInfo(goodid).Icon;
			}
			else
			{
				path = "New Prefab/Collect/" + GoodsManager.instance.Collect_GetDictInfo(goodid).Icon;
			}
		}
		// An unmatched id or a missing prefab yields an empty GameObject, which the caller rejects
		// because it has no UIButton.
		if(path == string.Empty)
			return new GameObject();
		tempObj = Resources.Load(path);
		if(tempObj != null)
		{
		 	return (GameObject)Instantiate(tempObj);
		}
		else
			return new GameObject();
	}
	
	private void ShowHideUINoteWindowFunction(bool isshow)
	{
		if(isshow)
		{
			// Showing and hiding only moves the window; y 1200 puts it out of view, and z -220.1
			// keeps its depth.
			transform.localPosition = new Vector3(0.0f,0.0f,-220.1f);
		}
		else
		{
			transform.localPosition = new Vector3(0.0f,1200.0f,-220.1f);
		}
	}
	
	/// <summary>
	/// Polls once a second until Start has run and the queue has an entry, then shows the head
	/// note unless a note is already showing.
	/// </summary>
	private IEnumerator ShowNoteLately()
	{
	
		yield return new WaitForSeconds(1.0f);
		
		if(UINoteShowList.Count != 0 && isstart)
		{
			// Each early add starts its own chain, so this check keeps a second chain from showing
			// a note over the first.
			if(!IsUINoteWindowShow)
			{
				UINoteShowING((UINoteWindow)UINoteShowList[0]);
			}
		}
		else
		{
			StartCoroutine(ShowNoteLately());
		}
	}
	
	public void AddOneShowToNoteList(UINoteWindow note)
	{
		if(!isstart)
		{
			UINoteShowList.Add(note);
			StartCoroutine(ShowNoteLately());
			return;
		}
		// When nothing is showing the queue is normally empty, so the added note becomes head [0],
		// which the confirm and cancel handlers pass on and remove.
		if(!IsUINoteWindowShow)
		{
			UINoteShowING(note);
		}
		
		UINoteShowList.Add(note);
	}
	
	public void AddAnItemToNoteList(int goodid,int num)
	{
		// Writes goodid then count into consecutive slots; a first call fills [0] and [1] and
		// leaves the flag at 1.
		NoteShowListFlag ++;
		Noteshowlist[NoteShowListFlag] = goodid;
		NoteShowListFlag ++;
		Noteshowlist[NoteShowListFlag] = num;
	}
	
	public void AddAnItemToNoteList(string path,string text)
	{
		NoteOthersShowListFlag ++;
		NoteOthershowlist[NoteOthersShowListFlag] = path;
		NoteOthersShowListFlag ++;
		NoteOthershowlist[NoteOthersShowListFlag] = text;
	}
	
	/// <summary>
	/// Closes without running any callback, then shows the next queued note.
	/// </summary>
	public void UINoteClose()
	{
		action_sign = 0;
		
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	
	public void StarEffectInCostDiamontWindowShow()
	{
		// The effect is parented beside the window at z -240, in front of the window's -220.1, put
		// on layer 8 and destroyed after 1.5 seconds.
		GameObject effectObj  = (GameObject)Instantiate(Resources.Load("01_Particles/UI/levelup"));
		effectObj.transform.parent = transform.parent;
		effectObj.transform.gameObject.layer = 8;
		effectObj.transform.localPosition = new Vector3(0.0f,0.0f,-240.0f);
		Destroy(effectObj, 1.5f);
	}
}
