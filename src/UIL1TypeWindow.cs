/*
 * Runs a single shared first-level popup. Start looks up its panel, title label and buttons by
 * scene object name and wires the buttons to methods of this class by method name. L1WindowShow
 * moves the caller-assigned CurShowWindow under the panel, plays the show transition and tells the
 * static listeners. Closing, by button or by L1WindowClose, reverses this, runs the close
 * callbacks and then clears them, so each registration lasts for one showing. Start must have run
 * first, because the title label and buttons are null until then.
 */
using UnityEngine;

public class UIL1TypeWindow : MonoBehaviour {

	public UIPanel L1TypePannel;
	
	private SpriteText CurShowTitle;
	private string cur_rb_statename;
    private string cur_show_title;
    public UIPanel CurShowWindow;
	
	public UIButton L1WindowCloseBtn;
	
	private static UIL1TypeWindow sInstance = null;
	
	private static OpCloseL1WindowConnectUI RelateOpCloseInOthers;
	
	public delegate void L1BtnMethodDelegate(IUIObject item);
	public L1BtnMethodDelegate L1LeftButtonActionDele;
	public L1BtnMethodDelegate L1ColseButtonActionDele;
	public delegate void L1UIActionDelegate();
	public L1UIActionDelegate L1ClearFunctionDele;
	public L1UIActionDelegate L1CloseFunctionDele;
	
	public delegate void OpCloseL1WindowConnectUI(bool isshow);
	
	/// <summary>
	/// Searches the scene with FindObjectOfType on first use and caches the result. If the cached
	/// object is destroyed, Unity's null check makes it search again. Returns null when no such
	/// component exists.
	/// </summary>
	public static UIL1TypeWindow instance {
		get{
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIL1TypeWindow)) as UIL1TypeWindow;
            }
			return sInstance;
		}
	}

    public string Cur_Show_Name
    {
        get { return cur_show_title; }
        // Writes the label found in Start, so setting this before Start throws a
        // NullReferenceException.
        set
        {
            cur_show_title = value;
            CurShowTitle.Text = cur_show_title;
        }
    }
    /// <summary>
    /// Left Conner Button Declare...
    /// </summary>

    private UIButton LeftChangeBtn;
    private UIButton LeftBackBtn;

    private enum L1Show_Mood
    {
        Normarl,
        Extra_Mood,
        Change_Mood,
        NeedBack_Mood,
    }

    private GameObject Extra_Window;

    private L1BtnMethodDelegate L1LeftChangeActionDele;
    private L1BtnMethodDelegate L1LeftBackActionDele;

    private L1UIActionDelegate L1LeftChangeFuctionDele;
    private L1UIActionDelegate L1LeftBackFuctionDele;

    private L1UIActionDelegate L1ExtraWindowBackDele;

    private L1Show_Mood curL1_showmood;

    // Declare End....
	#region Methods
	void Start ()
    {
        // Each lookup uses an exact object name. If an object is missing, GameObject.Find returns
        // null and the GetComponent call throws.
        L1TypePannel = GameObject.Find("Public L1 Panel").GetComponent<UIPanel>();
        
        CurShowTitle = GameObject.Find("L1ShowWindowTitle").GetComponent<SpriteText>();
        L1WindowCloseBtn = GameObject.Find("PublicL1CloseBtn").GetComponent<UIButton>();
        // The button calls its handler by method name, so renaming CloseL1WindowClick breaks the
        // wiring even though the code still compiles.
        L1WindowCloseBtn.scriptWithMethodToInvoke = this;
        L1WindowCloseBtn.methodToInvoke = "CloseL1WindowClick";

        LoadLeftConnerButton();
	}
	
	
	void Update ()
    {
       
	}
	/// <summary>
	/// Order matters here. The window is hidden and listeners are told first. Then the button-close
	/// callbacks get the clicked button. Last, ClearL2Window drops those callbacks, so each one
	/// runs once per close.
	/// </summary>
	public void CloseL1WindowClick(UIButton btn)
    {
        CloseL1WindowFunction();
        if(L1ColseButtonActionDele != null)
        {
            L1ColseButtonActionDele(btn);
        }
        ClearL2Window();
    }
    /// <summary>
    /// L1ClearFunctionDele is called but never reset here. Start sets it to
    /// LeftButtonFunctionClear, so clearing also resets the corner buttons.
    /// </summary>
    private void ClearL2Window()
    {
        L1ColseButtonActionDele = null;
        L1CloseFunctionDele = null;

        cur_rb_statename = cur_show_title = string.Empty;
        CurShowTitle.Text = string.Empty;

        if(L1ClearFunctionDele != null)
        {
            L1ClearFunctionDele();
        }
    }

	/// <summary>
	/// The parameterless close callbacks run after the static listeners, while the window is
	/// already hidden.
	/// </summary>
	private void CloseL1WindowFunction()
    {
        OpenCloseL1TypeWindow(false);
        OpenClosePanel(CurShowWindow, false);
        
        if (RelateOpCloseInOthers != null)
        {
            RelateOpCloseInOthers(false);
        }
        if (L1CloseFunctionDele != null)
        {
            L1CloseFunctionDele();
        }
    }
	
	private void OpenCloseL1TypeWindow(bool isshow)
    {
        if (isshow)
        {
            L1TypePannel.StartTransition(UIPanelManager.SHOW_MODE.TransAnimation);
        }
        else
        {
            L1TypePannel.StartTransition(UIPanelManager.SHOW_MODE.Resume_Default);
        }
    }
	
	/// <summary>
	/// Hiding puts the panel under the singleton's parent and 1200 units up on the local y axis.
	/// Showing puts it at the origin of L1TypePannel.
	/// </summary>
	private void OpenClosePanel(UIPanel pal,bool isshow)
	{
		if(isshow)
		{
			pal.transform.parent = this.L1TypePannel.transform;
            pal.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		else
		{
			pal.transform.parent = sInstance.transform.parent;
			pal.transform.localPosition = new Vector3(0f,1200f,0f);
		}
	}
	
	/// <summary>
	/// CurShowWindow must be assigned before this call. The title is not touched, so set
	/// Cur_Show_Name separately.
	/// </summary>
	public void L1WindowShow()
	{
		OpenClosePanel(this.CurShowWindow, true);
		OpenCloseL1TypeWindow(true);
		
		if(RelateOpCloseInOthers != null)
		{
			RelateOpCloseInOthers(true);
		}
		
	}
	
	public void L1WindowClose()
	{
        CloseL1WindowFunction();

        if (L1ColseButtonActionDele != null)
        {
            L1ColseButtonActionDele(this.L1WindowCloseBtn);
        }

        ClearL2Window();
	}
	
	/// <summary>
	/// Both overloads add to multicast delegates. Both are emptied by ClearL2Window after the next
	/// close.
	/// </summary>
	public void AddL1CloseDele(L1UIActionDelegate del)
	{
		L1CloseFunctionDele += del;
	}
    public void AddL1CloseDele(L1BtnMethodDelegate del)
    {
        L1ColseButtonActionDele += del;
    }
	/// <summary>
	/// Static, and nothing here removes it. Listeners added here get every later open and close.
	/// </summary>
	public static void AddL1RelateUIOpCloseDele(OpCloseL1WindowConnectUI del)
	{	
		RelateOpCloseInOthers += del;
	}
	#endregion
    #region Left_Btn_Methods...

    private void LoadLeftConnerButton()
    {
        curL1_showmood = L1Show_Mood.Normarl;
        LeftChangeBtn = GameObject.Find("L1LeftChangeBtn").GetComponent<UIButton>();
        LeftChangeBtn.scriptWithMethodToInvoke = this;
        LeftChangeBtn.methodToInvoke = "LeftBackBtnClick";

        LeftBackBtn = GameObject.Find("L1LeftBackBtn").GetComponent<UIButton>();
        LeftBackBtn.scriptWithMethodToInvoke = this;
        LeftBackBtn.methodToInvoke = "LeftChangeBtnClick";

        // Assignment, not +=, so any clear handler added before Start is replaced.
        L1ClearFunctionDele = LeftButtonFunctionClear;



        LeftButtonFunctionClear();
    }

    
    /// <summary>
    /// The handler that takes the clicked object runs before the parameterless one.
    /// </summary>
    public void LeftChangeBtnClick(IUIObject obj)
    {
        if (L1LeftChangeActionDele != null)
        {
            L1LeftChangeActionDele(obj);
        }

        if (L1LeftChangeFuctionDele != null)
        {
            L1LeftChangeFuctionDele();
        }

    }
    public void LeftBackBtnClick(IUIObject obj)
    {
        if (L1LeftBackActionDele != null)
        {
            L1LeftBackActionDele(obj);
        }

        if (L1LeftBackFuctionDele != null)
        {
            L1LeftBackFuctionDele();
        }
    }


    /// <summary>
    /// Both ShowHide calls with false end up hiding both corner buttons, because each call also
    /// hides the other button.
    /// </summary>
    private void LeftButtonFunctionClear()
    {
        L1LeftChangeActionDele = null;
        L1LeftBackActionDele = null;

        L1LeftChangeFuctionDele = null;
        L1LeftBackFuctionDele = null;

        ShowHideBackBtn(false);
        ShowHideChangeBtn(false);
    }


    /// <summary>
    /// This toggles LeftChangeBtn and always hides LeftBackBtn, so at most one corner button shows
    /// after a call.
    /// </summary>
    public void ShowHideBackBtn(bool isshow)
    {
        this.LeftChangeBtn.Hide(!isshow);
        this.LeftBackBtn.Hide(true);
    }


    public void ShowHideChangeBtn(bool isshow)
    {
        this.LeftBackBtn.Hide(!isshow);
        this.LeftChangeBtn.Hide(true);
    }

    public void AddL1ChangeDele(L1UIActionDelegate del)
    {
        L1LeftChangeFuctionDele += del;
    }
    public void AddL1ChangeDele(L1BtnMethodDelegate del)
    {
        L1LeftChangeActionDele += del;
    }

    public void AddL1BackDele(L1UIActionDelegate del)
    {
        L1LeftBackFuctionDele += del;
    }
    public void AddL1BackDele(L1BtnMethodDelegate del)
    {
        L1LeftBackActionDele += del;
    }

    public void AddL1ExtraBackDele(L1UIActionDelegate del)
    {
        L1ExtraWindowBackDele += del;
    }


    #endregion
}
