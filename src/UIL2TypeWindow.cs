/*
 * Runs a shared second-level popup with up to six radio tabs, a title, a close button and two
 * left-corner buttons. A caller assigns CurShowWindow, labels the tabs and subscribes with
 * SetUpRadioButton, then calls L2WindowShow. A close, by button or by L2WindowClose, hides the
 * window, runs the close callbacks and calls ClearL2Window, which drops the per-showing
 * subscriptions and restores any moved tab. An "extra mood" lays an extra window over the panel.
 * SaveAndResetCurPanelInfo records which corner button was visible, and ShowHideExtraWindow(true,
 * ...) enters the mood. While in it, the next close only leaves the mood and restores the buttons,
 * and corner clicks go to one-shot handlers.
 */
using UnityEngine;

public class UIL2TypeWindow : MonoBehaviour
{

    /// <summary>
    /// Set to true at the end of Start, after every scene reference has been found.
    /// </summary>
    public bool IsStart;
    /// <summary>
    /// True from L2WindowShow until the next real close. A close taken up by the extra mood leaves
    /// it true.
    /// </summary>
    public bool L2TypeWindowShowFlag;

    private static UIL2TypeWindow sInstance;

	/// <summary>
	/// Matches the six-element L2Type_rb array and the scene names L2RadioLable1 to L2RadioLable6.
	/// </summary>
	private static int MaxRadioCount = 6;
    /// <summary>
    /// The label count from the last styled SetUpRadioButton call. Its last index is the tab that
    /// Plus_One moves.
    /// </summary>
    private int actucial_rb_num;
    private bool plusOneRbMoved;


	public UIL2TypeWindow()
	{
	}

	public string Cur_Show_Name
	{
		get { return  cur_show_title; }
		set
		{ 
			cur_show_title = value;
			CurShowTitle.Text = cur_show_title;
		}
	}
	
	private string cur_rb_statename;
	public string CurRB_StateName
	{
		get { return  cur_rb_statename; }
	}
	
	
	/// <summary>
	/// Reset to null in Start, so a listener added before Start is lost. AddL2RelateUIOpCloseDele
	/// keeps at most one listener.
	/// </summary>
	private UIL2TypeWindow.OpCloseL2WindowConnectUI RelateOpCloseInOthers;
	
	
	public delegate void L2BtnMethodDelegate(IUIObject item);
	
	public UIL2TypeWindow.L2BtnMethodDelegate LeftButtonActionDele;
	public UIL2TypeWindow.L2BtnMethodDelegate ColseButtonActionDele;
	public UIL2TypeWindow.L2BtnMethodDelegate ChangeRBStateDele;
	
	
	public delegate void L2UIActionDelegate();
	public L2UIActionDelegate L2ClearFunctionDele;
	public L2UIActionDelegate L2CloseFunctionDele;
	public L2UIActionDelegate ChangeRBStateFunctionDele;
	
	public delegate void OpCloseL2WindowConnectUI(bool isshow);
	public enum L2LableStyle
	{
		normorl,
		Plus_One,
		No_Lable,
	}
	
	public UIPanel L2TypePannel;
    public UIPanel UIL2TypeShowPanel;
	public UIPanel CurShowWindow;

	public UIButton L2WindowCloseBtn;
	public UIButton LeftChangeBtn;
	public UIButton LeftBackBtn;
	
	private SpriteText CurShowTitle;
	
	private string cur_show_title;
	
	#region Extra_Window_Methods...
	private enum L2Show_Mood
	{
		Normarl,
		Extra_Mood,
		Change_Mood,
		NeedBack_Mood,
	}
	
	private GameObject Extra_Window;
	
	private L2BtnMethodDelegate LeftChangeActionDele;
	private L2BtnMethodDelegate LeftBackActionDele;
	
	private L2UIActionDelegate LeftChangeFuctionDele;
	private L2UIActionDelegate LeftBackFuctionDele;
	
	private L2UIActionDelegate ExtraWindowBackDele;
	private L2UIActionDelegate ExtraWindowBackBtnDele;
	private L2UIActionDelegate ExtraWindowChangeBtnDele;
	
	private ShowInfoData ExtraBackResumeData;
	
	/// <summary>
	/// Orignal_PlusOneRbPos holds the moved tab's own position so ClearL2Window can put it back.
	/// Default_PlusOneRbPos is where Plus_One places it.
	/// </summary>
	private Vector3 Orignal_PlusOneRbPos = new Vector3(0f, 0f, 0f);
	private Vector3 Default_PlusOneRbPos = new Vector3(280f, 165f, 8f);

    public UIRadioBtn[] L2Type_rb = new UIRadioBtn[6];
	
	private L2Show_Mood curL2_showmood;
	#endregion
	public static UIL2TypeWindow instance {
		get{
			if(sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(UIL2TypeWindow)) as UIL2TypeWindow;
			}
			return sInstance;
		}
	}
	
	/// <summary>
	/// Each tab gets Data 1 to 6 and the shared change handler. LoadLeftConnerButton must run
	/// before ClearL2Window, because clearing uses the title label and calls the left-button reset
	/// that it adds.
	/// </summary>
	void Start ()
	{
		//find the gameobject which script'll be declared
		string rb_name;
		for (int i = 0; i < MaxRadioCount; i++)
		{
			rb_name = "L2RadioLable" + (i + 1);
            L2Type_rb[i] = GameObject.Find(rb_name).GetComponent<UIRadioBtn>();
			L2Type_rb[i].SetValueChangedDelegate(RadioBtnChangeStateFunction);
			L2Type_rb[i].Data = (i + 1);
		}
        
		L2TypePannel = GameObject.Find("Public L2 Panel").GetComponent<UIPanel>();
        UIL2TypeShowPanel = GameObject.Find("L2ShowWindow").GetComponent<UIPanel>();
		CurShowTitle = GameObject.Find("L2ShowWindowTitle").GetComponent<SpriteText>();
		L2WindowCloseBtn = GameObject.Find("PublicL2CloseBtn").GetComponent<UIButton>();
		L2WindowCloseBtn.scriptWithMethodToInvoke = this;
		L2WindowCloseBtn.methodToInvoke = "CloseL2WindowClick";
		RelateOpCloseInOthers = null;
		
		LoadLeftConnerButton();
		
		
		ClearL2Window();
		IsStart = true;
	}

	
	/// <summary>
	/// In extra mood the click only leaves that mood, and the window stays open with its callbacks
	/// kept.
	/// </summary>
	public void CloseL2WindowClick(UIButton btn)
	{
		if (ProcessExtraMood())
		{
			return;
		}
		
		CloseL2WindowFunction();
		if (ColseButtonActionDele != null)
		{
			ColseButtonActionDele(btn);
		}
		
		ClearL2Window();
	}
	
	
	/// <summary>
	/// Calls with Value false are ignored, for example the tab being unselected. Tab names come
	/// from SetUpRadioButton, so cur_rb_statename holds the chosen label name.
	/// </summary>
	private void RadioBtnChangeStateFunction(IUIObject obj)
	{
		UIRadioBtn rbtn = (UIRadioBtn)obj;
		
		if (!rbtn.Value)
			return;
		
		if (rbtn.name != cur_rb_statename)
		{
			cur_rb_statename = rbtn.name;
		}
		
		if (ChangeRBStateDele != null)
		{
			ChangeRBStateDele(obj);
		}
	}
	/// <summary>
	/// Dropping ChangeRBStateDele stops the next SetUpRadioButton from stacking a second subscriber
	/// on top of this one.
	/// </summary>
	private void ClearL2Window()
	{
		ChangeRBStateDele = null;
		ColseButtonActionDele = null;
		L2CloseFunctionDele = null;
		ChangeRBStateFunctionDele = null;


        // Only a tab that a Plus_One setup actually moved is restored.
        if (plusOneRbMoved)
        {
            // Example: after a Plus_One setup with "a|b|c", actucial_rb_num is 3, so L2Type_rb[2]
            // goes back to its saved position.
            L2Type_rb[actucial_rb_num - 1].transform.localPosition = Orignal_PlusOneRbPos;
            plusOneRbMoved = false;
        }



		cur_rb_statename = cur_show_title = string.Empty;
		CurShowTitle.Text = string.Empty;
		
		if (L2ClearFunctionDele != null)
		{
			L2ClearFunctionDele();
		}
	}
	
	private void CloseL2WindowFunction()
	{
		OpenCloseL2TypeWindow(false);
		OpenClosePanel(this.CurShowWindow, false);
		
		
		L2TypeWindowShowFlag = false;
		
		if (RelateOpCloseInOthers != null)
		{
			RelateOpCloseInOthers(false);
		}
		if (L2CloseFunctionDele != null)
		{
			L2CloseFunctionDele();
		}
	}
	
	/// <summary>
	/// Closing plays TransAnimation on the show panel while the outer panel resumes its default.
	/// </summary>
	private void OpenCloseL2TypeWindow(bool isshow)
	{
		if (isshow)
		{
            L2TypePannel.StartTransition(UIPanelManager.SHOW_MODE.TransAnimation);
		}
		else
		{
            UIL2TypeShowPanel.StartTransition(UIPanelManager.SHOW_MODE.TransAnimation);
            L2TypePannel.StartTransition(UIPanelManager.SHOW_MODE.Resume_Default);
		}
	}

    private void OpenCloseL2TypeShowWindow(bool isshow)
    {
        if (isshow)
        {
            UIL2TypeShowPanel.StartTransition(UIPanelManager.SHOW_MODE.TransAnimation);
        }
        else
        {
            UIL2TypeShowPanel.StartTransition(UIPanelManager.SHOW_MODE.Resume_Default);
        }
    }
	
	/// <summary>
	/// The pal argument is ignored. CurShowWindow is always the panel moved, either under
	/// UIL2TypeShowPanel or 1200 units up under the singleton's parent.
	/// </summary>
	private void OpenClosePanel(UIPanel pal,bool isshow)
	{
		if(isshow)
		{
            CurShowWindow.transform.parent = this.UIL2TypeShowPanel.transform;
            CurShowWindow.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		else
		{
            CurShowWindow.transform.parent = sInstance.transform.parent;
			CurShowWindow.transform.localPosition = new Vector3(0f,1200f,0f);
		}
	}
	
	
	/// <summary>
	/// Labels split on '|' set the names of the first tabs and blank their text. Tabs beyond the
	/// label count are hidden, and labels beyond six are ignored. The delegate stays subscribed
	/// until ClearL2Window.
	/// </summary>
	public void SetUpRadioButton(L2BtnMethodDelegate del,string LableNames)
	{
		this.ChangeRBStateDele += del;
		string[] lablenames = LableNames.Split('|');
		for (int i = 0; i < MaxRadioCount; i++)
		{
			if (i < lablenames.Length)
			{
				this.L2Type_rb[i].Hide(false);
				this.L2Type_rb[i].name = lablenames[i];
				this.L2Type_rb[i].Text = string.Empty;
			}
			else
			{
				this.L2Type_rb[i].Hide(true);
			}
		}
		
	}
	/// <summary>
	/// Lable_Text needs at least as many '|' parts as LableNames. For example, names "a|b" with
	/// text "X" throw at lablestext[1].
	/// </summary>
	public void SetUpRadioButton(L2BtnMethodDelegate del,string LableNames,string Lable_Text)
	{
		string[] lablenames = LableNames.Split('|');
		string[] lablestext = Lable_Text.Split('|');
		
		
		this.ChangeRBStateDele += del;
		
		for (int i = 0; i < MaxRadioCount; i++)
		{
			if (i < lablenames.Length)
			{
				this.L2Type_rb[i].Hide(false);
				this.L2Type_rb[i].name = lablenames[i];
				this.L2Type_rb[i].Text = lablestext[i];
			}
			else
			{
				this.L2Type_rb[i].Hide(true);
			}
		}
		
	}
	/// <summary>
	/// Sets up the radio button Style...
	/// </summary>
	/// <param name="del">Del.</param>
	/// <param name="LableNames">Lable names.</param>
	public void SetUpRadioButton(L2BtnMethodDelegate del,string LableNames, L2LableStyle style)
	{
		string[] lablenames = LableNames.Split('|');
        actucial_rb_num = lablenames.Length;

		this.ChangeRBStateDele += del;
		
		for (int i = 0; i < MaxRadioCount; i++)
		{
			if (i < lablenames.Length)
			{
				this.L2Type_rb[i].Hide(false);
				this.L2Type_rb[i].name = lablenames[i];
				this.L2Type_rb[i].Text = string.Empty;
					
				if((i== actucial_rb_num -1)&&(style == L2LableStyle.Plus_One))
				{
					this.Orignal_PlusOneRbPos = this.L2Type_rb[i].transform.localPosition;
					this.L2Type_rb[i].transform.localPosition = this.Default_PlusOneRbPos;
					this.plusOneRbMoved = true;
				}
			}
			else
			{
				this.L2Type_rb[i].Hide(true);
			}
		}
		
	}
	/// <summary>
	/// Works like the styled overload above, but also sets each tab's text, with the same rule that
	/// there must be enough text parts.
	/// </summary>
	public void SetUpRadioButton(L2BtnMethodDelegate del,string LableNames,string Lable_Text, L2LableStyle style)
	{
		string[] lablenames = LableNames.Split('|');
		string[] lablestext = Lable_Text.Split('|');
		actucial_rb_num = lablenames.Length;
		
		this.ChangeRBStateDele += del;
		
		for (int i = 0; i < MaxRadioCount; i++)
		{
			if (i < lablenames.Length)
			{
				this.L2Type_rb[i].Hide(false);
				this.L2Type_rb[i].name = lablenames[i];
				this.L2Type_rb[i].Text = lablestext[i];
				
				if((i== actucial_rb_num - 1)&&(style == L2LableStyle.Plus_One))
				{
					this.Orignal_PlusOneRbPos = this.L2Type_rb[i].transform.localPosition;
					this.L2Type_rb[i].transform.localPosition = this.Default_PlusOneRbPos;
					this.plusOneRbMoved = true;
				}
			}
			else
			{
				this.L2Type_rb[i].Hide(true);
			}
		}
	}
	/// <summary>
	/// Only hides all six tabs. Subscriptions and tab names stay as they were.
	/// </summary>
	public void SetUpRadioButton()
	{
		for (int i = 0; i < MaxRadioCount; i++)
		{
			this.L2Type_rb[i].Hide(true);
		}
	}
	
	
	
	/// <summary>
	/// Also sets the show flag. The title and tabs must already be set up by the caller.
	/// </summary>
	public void L2WindowShow()
	{
		L2TypeWindowShowFlag = true;
		
		OpenClosePanel(this.CurShowWindow, true);
		OpenCloseL2TypeWindow(true);
		
		if (RelateOpCloseInOthers != null)
		{
			RelateOpCloseInOthers(true);
		}
		
	}
	
	public void L2WindowClose()
	{

		if(ProcessExtraMood())
		{
			return;
		}
		CloseL2WindowFunction();
		if (ColseButtonActionDele != null)
		{
			ColseButtonActionDele(L2WindowCloseBtn);
		}
		
		ClearL2Window();
	}
	
	public void AddL2CloseDele(L2UIActionDelegate del)
	{
		L2CloseFunctionDele += del;
	}
	public void AddL2CloseDele(L2BtnMethodDelegate del)
	{
		ColseButtonActionDele += del;
	}
	
	/// <summary>
	/// Replaces any earlier listener rather than adding to it.
	/// </summary>
	public void AddL2RelateUIOpCloseDele(OpCloseL2WindowConnectUI del)
	{
		RelateOpCloseInOthers = null;
		RelateOpCloseInOthers += del;
	}
	

	
	#region Extra_Window_Methods...
	/// <summary>
	/// Writes only the label. cur_show_title stays unchanged, so leaving the extra window restores
	/// the old title.
	/// </summary>
	public string ExtraShowName
	{
		set{ CurShowTitle.Text = value; }
	}
	
	
	/// <summary>
	/// Left Conner Button Declare...
	/// </summary>
	
	
	
	private void LoadLeftConnerButton()
	{
		this.curL2_showmood = L2Show_Mood.Normarl;
		this.LeftChangeBtn = GameObject.Find("L2LeftChangeBtn").GetComponent<UIButton>();
		this.LeftChangeBtn.scriptWithMethodToInvoke = this;
		this.LeftChangeBtn.methodToInvoke = "LeftChangeBtnClick";
		
		this.LeftBackBtn = GameObject.Find("L2LeftBackBtn").GetComponent<UIButton>();
		this.LeftBackBtn.scriptWithMethodToInvoke = this;
		this.LeftBackBtn.methodToInvoke = "LeftBackBtnClick";
		
		L2ClearFunctionDele += this.LeftButtonFunctionClear;
		
	}
	
	/// <summary>
	/// In extra mood, this runs the one-shot back handler, clears it and returns true, so the
	/// normal back handlers are skipped. The mood itself does not change.
	/// </summary>
	private bool ProcessExtraBackBtnMood()
	{
		if(this.curL2_showmood != L2Show_Mood.Extra_Mood)
		{
			return false;
		}
		else
		{
			if(this.ExtraWindowBackBtnDele != null)
			{
				this.ExtraWindowBackBtnDele();
			}
			ExtraWindowBackBtnDele = null;
			return true;
		}
	}
	
	private bool ProcessExtraChangeBtnMood()
	{
		if(this.curL2_showmood != L2Show_Mood.Extra_Mood)
		{
			return false;
		}
		else
		{
			if(this.ExtraWindowChangeBtnDele != null)
			{
				this.ExtraWindowChangeBtnDele();
			}
			ExtraWindowChangeBtnDele = null;
			return true;
		}
	}
	
	/// <summary>
	/// Leaves the extra mood and restores the corner buttons from the saved snapshot. If both saved
	/// flags are true, ShowHideChangeBtn runs second and hides the back button, so only the change
	/// button is visible. ExtraWindowBackDele then runs once and is cleared.
	/// </summary>
	private bool ProcessExtraMood()
	{
		if(this.curL2_showmood == L2Show_Mood.Extra_Mood)
		{
			this.curL2_showmood = L2Show_Mood.Normarl;
			ShowHideExtraWindow(false,this.Extra_Window);

            Debug.Log(ExtraBackResumeData.isbackshow + "!!" + ExtraBackResumeData.ischangeshow);

			if(this.ExtraBackResumeData.isbackshow)
			{
				ShowHideBackBtn(true);
			}
			if(this.ExtraBackResumeData.ischangeshow)
			{
				ShowHideChangeBtn(true);
			}
			
			if(this.ExtraWindowBackDele != null)
			{
				this.ExtraWindowBackDele();
			}
			this.ExtraWindowBackDele = null;
			return true;
		}
		return false;
	}
	
	#endregion


	#region Left_Btn_Methods...
	public void LeftChangeBtnClick(IUIObject obj)
	{
		if(this.ProcessExtraChangeBtnMood())
		{
			return;
		}


		if (LeftChangeActionDele != null)
		{
			LeftChangeActionDele(obj);
		}
		
		if (LeftChangeFuctionDele != null)
		{
			LeftChangeFuctionDele();
		}
		
	}
	public void LeftBackBtnClick(IUIObject obj)
	{
		if(this.ProcessExtraBackBtnMood())
		{
			return;
		}
		
		
		if (LeftBackActionDele != null)
		{
			LeftBackActionDele(obj);
		}
		
		if (LeftBackFuctionDele != null)
		{
			LeftBackFuctionDele();
		}
	}
	
	/// <summary>
	/// ShowHideBackBtn(false) hides both corner buttons, since it also hides the change button.
	/// </summary>
	private void LeftButtonFunctionClear()
	{
		LeftChangeActionDele = null;
		LeftBackActionDele = null;
		
		LeftChangeFuctionDele = null;
		LeftBackFuctionDele = null;
		
		ShowHideBackBtn(false);
		
	}
	
	/// <summary>
	/// Call this before ShowHideExtraWindow(true), so the snapshot holds the visibility from before
	/// the extra window. Afterwards both buttons are hidden.
	/// </summary>
	public void SaveAndResetCurPanelInfo()
	{
		this.ExtraBackResumeData.ischangeshow = !this.LeftChangeBtn.IsHidden();
		this.ExtraBackResumeData.isbackshow = !this.LeftBackBtn.IsHidden();
		
		ShowHideBackBtn(false);
		ShowHideChangeBtn(false);
	}
	
	/// <summary>
	/// Each call hides the other button, so the two corner buttons are never shown together.
	/// </summary>
	public void ShowHideBackBtn(bool isshow)
	{
		LeftBackBtn.Hide(!isshow);
		LeftChangeBtn.Hide(true);
	}
	
	public void ShowHideChangeBtn(bool isshow)
	{
		LeftChangeBtn.Hide(!isshow);
		LeftBackBtn.Hide(true);
	}
	
	public void AddL2ChangeDele(L2UIActionDelegate del)
	{
		LeftChangeFuctionDele += del;
	}
	public void AddL2ChangeDele(L2BtnMethodDelegate del)
	{
		LeftChangeActionDele += del;
	}
	
	public void AddL2BackDele(L2UIActionDelegate del)
	{
		LeftBackFuctionDele += del;
	}
	public void AddL2BackDele(L2BtnMethodDelegate del)
	{
		LeftBackActionDele += del;
	}
	
	public void AddL2ExtraBackDele(L2UIActionDelegate del)
	{
		ExtraWindowBackDele += del;
	}
	public void AddL2ExtraBackBtnDele(L2UIActionDelegate del)
	{
		ExtraWindowBackBtnDele += del;
	}
	public void AddL2ExtraChangeBtnDele(L2UIActionDelegate del)
	{
		ExtraWindowChangeBtnDele += del;
	}
	
	private struct ShowInfoData
	{
		public bool ischangeshow;
		public bool isbackshow;
	}
	
	#endregion
	#region Extra_Window_Related...
	/// <summary>
	/// Showing enters extra mood and places extra_win on L2TypePannel while the show panel resumes
	/// its default. Hiding uses the stored Extra_Window, not the argument, and does not reset the
	/// mood; ProcessExtraMood does that.
	/// </summary>
	public void ShowHideExtraWindow(bool isshow, GameObject extra_win)
	{
		if(isshow)
		{
			this.curL2_showmood = L2Show_Mood.Extra_Mood;
			this.Extra_Window = extra_win;
			extra_win.transform.parent = this.L2TypePannel.transform;
			extra_win.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		else
		{
			this.CurShowTitle.Text = this.cur_show_title;
			this.Extra_Window.transform.parent = sInstance.transform.parent;
			this.Extra_Window.transform.localPosition = new Vector3(0f,1200f,0f);
		}
		OpenCloseL2TypeShowWindow(!isshow);
	}
	
	/// <summary>
	/// Plays only the outer panel transition. Flags, parenting and callbacks are left untouched.
	/// </summary>
	public void ShowHideL2TypeWindowForAWhile(bool isshow)
	{
		OpenCloseL2TypeWindow(isshow);
	}
	
	#endregion
}
