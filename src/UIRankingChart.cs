/*
 * Shows server ranking charts as a paged, pull-to-load scroll list inside the shared L2 window. A
 * radio-button click resets the paging state, stores the button name in current_rank and calls
 * GetRankingList, which sends the page request for that chart and shows a waiting indicator. Each
 * reply arrives through one of the CreateRankList overloads, which appends rows built by
 * CreatRankingItem. Paging state is shared by all of these: rank_page, rank_page_count,
 * rankpage_hasapply, and CURENT_READ_PAGE and TOTAL_REFRESH_PAGE, which are set through
 * SetRequestPageDate. Pulling loads up to three pages in place; after that a next or previous bar
 * clears the list and starts a new block of pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIRankingChart : MonoBehaviour
{
	/// <summary>
	/// RankingChartRadioBtnClick casts each radio button's Data int straight to this enum, so the
	/// member order is part of that contract. For example, Data 2 selects housevalue_state.
	/// </summary>
	private enum Ranking_State
	{
		empty_state,
		contest_state,
		housevalue_state,
		popularity_state,
		level_state,
		rope_state,
		cookies_state,
	}
	
	/// <summary>
	/// Written by SetRequestPageDate and reset by RequestPageInFoClear. CURENT_READ_PAGE is the
	/// last page number received, and TOTAL_REFRESH_PAGE is the page count reported with it.
	/// </summary>
	public int TOTAL_REFRESH_PAGE;
	public int CURENT_READ_PAGE;
	public int CURENT_REQUEST_PAGE;
	
	/// <summary>
	/// Filled lazily by the instance getter. If FindObjectOfType finds nothing, the field stays
	/// null and the scene is searched again on the next access.
	/// </summary>
	private static UIRankingChart sInstance = null;
    public static UIRankingChart instance
    {
        get {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIRankingChart)) as UIRankingChart;
            }
            return UIRankingChart.sInstance; 
        }
    }
	
	private UIPanel RankingChartWindow;
	private UIPanel MyRankingInfoWindow;
	private UIRadioBtn money_rb;
	private UIRadioBtn popularity_rb;
	private UIRadioBtn level_rb;
	private UIStateToggleBtn MyInfoIcon;
	private SpriteText MyRankFlowerCount;
	private SpriteText MyRankOrder;	

	private UIScrollList rank_list;
	private UIButton MyRankingInfoBtn;
	private UIButton MyRankBG;
	/// <summary>
	/// Two row prefabs loaded in Start; rows alternate between them according to color_rank.
	/// </summary>
	private UnityEngine.Object chart_mover1; 
	private UnityEngine.Object chart_mover2;
	private UnityEngine.Object refresh_text;
	
	/// <summary>
	/// True while MyRankingInfoWindow is shown; only OPCloseMyRaningInfoFunction changes it.
	/// </summary>
	private bool IsMyRankInfoSHOW;
	
	/// <summary>
	/// Picks the prefab for the next row and is flipped after every row, so the list stripes. Page
	/// bars also read it or flip it so the striping stays continuous around them.
	/// </summary>
	private bool color_rank;
	/// <summary>
	/// Page number of the first page in the current block. It starts at 1 and moves in
	/// GetRankNextPrevPage.
	/// </summary>
	private int rank_page;

	/// <summary>
	/// Name of the selected radio button, or empty when no chart is open. The switches in this
	/// class key on this name.
	/// </summary>
	public string current_rank;
	private MyScrollList MyRankList;
	private Ranking_State ranking_state;

	public protocol.PtUserRankList ranklist;
	
	/// <summary>
	/// Groups every photo load queued by CreatRankingItem, so they can all be cancelled together
	/// through OverTheEnumerator when the chart changes or closes.
	/// </summary>
	private int rank_photo_apply_id;
	
	/// <summary>
	/// Number of pages appended since the list was last cleared. Three is the cap for loading by
	/// pull.
	/// </summary>
	private int rank_page_count;
	/// <summary>
	/// True while a page request is in flight. It stops RankingReleaseToUpdate from sending
	/// duplicates, and every CreateRankList overload clears it.
	/// </summary>
	private bool rankpage_hasapply;
	
	private void Start()
	{
		IsMyRankInfoSHOW = false;
		ranklist = new protocol.PtUserRankList();
		chart_mover1 = Resources.Load("New Prefab/Goods/HouseValue Mover1");
		chart_mover2 = Resources.Load("New Prefab/Goods/HouseValue Mover2");
		refresh_text = Resources.Load("New Prefab/Goods/RefreshingText");
		
		// All these lookups are by scene object name, so a renamed or missing object throws here.
		// RankingChartList must carry both UIScrollList and MyScrollList.
		rank_list = GameObject.Find("RankingChartList").GetComponent<UIScrollList>();
		MyRankList = GameObject.Find("RankingChartList").GetComponent<MyScrollList>();
		// Releasing a pull on the list calls RankingReleaseToUpdate, which is how further pages
		// are loaded.
		MyRankList.SetReleaseUpdateDelegate(RankingReleaseToUpdate);
		RankingChartWindow = GameObject.Find("RankingsChart Window").GetComponent<UIPanel>();	
		MyRankingInfoWindow = GameObject.Find("MyRankingChartBoard").GetComponent<UIPanel>();	
		MyInfoIcon = GameObject.Find("MyIconranking").GetComponent<UIStateToggleBtn>();	
		MyRankFlowerCount = GameObject.Find("MyRankFlowerCount").GetComponent<SpriteText>();	
		MyRankOrder = GameObject.Find("MyRankOrder").GetComponent<SpriteText>();	
		MyRankBG = GameObject.Find("MyRankBG").GetComponent<UIButton>();
		// Both buttons call OpCloseMyRaningClick, which tells them apart by GameObject name.
		MyRankBG.scriptWithMethodToInvoke = this;
        MyRankBG.methodToInvoke = "OpCloseMyRaningClick";
		MyRankingInfoBtn = GameObject.Find("MyRankingInfoBtn").GetComponent<UIButton>();
		MyRankingInfoBtn.scriptWithMethodToInvoke = this;
        MyRankingInfoBtn.methodToInvoke = "OpCloseMyRaningClick";
	}
	
	private void ChangeRankingState(Ranking_State state)
	{
		// The tutorial is told about the new state, together with the house show state, before the
		// new state is stored.
		UITutorial.instance.TutorialTrigger((int)UIHouse.instance.cur_showstate,(int)state);	
        ranking_state = state;
	}
	
	public void RankingSetUpL2(string rank_state,string label_name)
	{
        // Hands this chart window to the shared L2 window, then registers the close callback and
        // binds the radio buttons to RankingChartRadioBtnClick. The window is shown last.
        UIL2TypeWindow.instance.CurShowWindow = RankingChartWindow;
		UIL2TypeWindow.instance.AddL2CloseDele(RankingsChartCloseBtn );
        UIL2TypeWindow.instance.SetUpRadioButton(RankingChartRadioBtnClick, rank_state, label_name);  
		UIL2TypeWindow.instance.L2WindowShow();
	}	

	public void OpCloseMyRaningClick(UIButton btn)
	{
		// The background always hides the panel, while the info button toggles it based on
		// IsMyRankInfoSHOW.
		if(btn.name == "MyRankBG")
		{
			OPCloseMyRaningInfoFunction(false);
		}
		if(btn.name == "MyRankingInfoBtn")
		{
			if(IsMyRankInfoSHOW)
			{
				OPCloseMyRaningInfoFunction(false);
			}
			else
			{
				OPCloseMyRaningInfoFunction(true);
			}
		}
	}
	
	private void OPCloseMyRaningInfoFunction(bool isshow)
	{
		if(isshow)
		{
			// Keep these icon states in step with the switch in CreatRankingItem. For
			// "Street_Rule", the early return leaves the panel hidden and IsMyRankInfoSHOW
			// unchanged.
			switch(current_rank)
			{
			case "Label_Money":
				MyInfoIcon.SetState(3);
				break;
			case "Label_HouseValue":
				MyInfoIcon.SetState(0);
				break;
			case "Label_Popularity":
				MyInfoIcon.SetState(3);
				break;
			case "Label_Level":
				MyInfoIcon.SetState(1);
				break;
			case "Label_Rope":
				MyInfoIcon.SetState(4);
				break;
			case "Label_Cookies":
				MyInfoIcon.SetState(5);
				break;
			case "Label_Ball":
				MyInfoIcon.SetState(7);
				break;
			case "Street_Rule":
				return;
			default:
				MyInfoIcon.SetState(6);
				break;
			}
			MyRankingInfoWindow.StartTransition(UIPanelManager.SHOW_MODE.SHOW_STAY);
			IsMyRankInfoSHOW = true;
			MyInfoIcon.gameObject.SetActiveRecursively(true);
		}
		else
		{
			MyRankingInfoWindow.StartTransition(UIPanelManager.SHOW_MODE.HIDE_STAY);
			IsMyRankInfoSHOW = false;
		}
	}
	
	public void SetMyRankingInfoText(string count,string order)
	{
		MyRankFlowerCount.Text = count;
		// Replaces every "X" in the template with order. For example, order "12" fills the
		// template's X with 12.
		MyRankOrder.Text = DogsGameDefines.Ranking_Order_SHOW_Text.Replace("X",order);
	}
	
	/// <summary>
	/// Clearing current_rank makes the next radio click count as a new chart. The pending photo
	/// loads are cancelled and the info panel is hidden if it is open.
	/// </summary>
	public void RankingsChartCloseBtn()
	{
		rank_list.ClearList(true);
		current_rank = string.Empty;
		MyRankList.IsRefreshMood = false;
		ChangeRankingState(Ranking_State.empty_state);
        UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
		LoadPhotoManager.instance.OverTheEnumerator(rank_photo_apply_id);
		if(IsMyRankInfoSHOW)
		{
			OPCloseMyRaningInfoFunction(false);
		}
	}
	
	/// <summary>
	/// After half a second, radio button 1 of the L2 window is set off and then on. The second
	/// assignment is then a change to true for that button.
	/// </summary>
	private System.Collections.IEnumerator RankingStartSlowly()
	{
		yield return new WaitForSeconds(0.5f);
		UIL2TypeWindow.instance.L2Type_rb[1].Value = false;
		UIL2TypeWindow.instance.L2Type_rb[1].Value = true;
	}
	
	public void RankingChartRadioBtnClick( IUIObject obj )
	{
		UIRadioBtn item = (UIRadioBtn)obj;
		// Only the button whose Value is now true acts, so a button turning off does nothing here.
		if ( !item.Value )
		{
			return;
		}
		MyRankingInfoBtn.Hide(false);
		
		// Photo loads for the open chart are cancelled even when the same button is clicked again.
		// In that case nothing is reloaded below.
		if(current_rank != string.Empty)
		{
			LoadPhotoManager.instance.OverTheEnumerator(rank_photo_apply_id);
		}
		
		if(item.name != current_rank)
		{
			// The rule page has no further pages, so pull loading is turned off for it.
			if(item.name == "Street_Rule")
			{
				MyRankList.IsRefreshMood = false;	
			}
			else
			{
				MyRankList.IsRefreshMood = true;	
			}
			
			// Full reset for a new chart. The first row uses chart_mover1, a fresh photo group is
			// opened, the page info is cleared, and rank_page is set to 1. rankpage_hasapply stays
			// true until the first reply arrives.
			color_rank = true;
			rank_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
			rank_list.ClearList(true);
			current_rank = item.name;
			RequestPageInFoClear();
			rank_page_count = 0;
			rank_page = 1;
			rankpage_hasapply = true;
			ChangeRankingState((Ranking_State)(int)item.Data);
			GetRankingList(1);
		}
	}

	private Ranking_State GetRankingStateByName( string str )
	{
		switch ( str )
		{
		case "Label_Money":
			return Ranking_State.contest_state;
		case "Label_HouseValue":
			return Ranking_State.housevalue_state;
		case "Label_Popularity":
			return Ranking_State.popularity_state;
		case "Label_Level":
			return Ranking_State.level_state;
		default:
			return Ranking_State.empty_state;
		}
	}
	
	/// <summary>
	/// A pull loads the next page only when no request is pending, fewer than three pages are
	/// shown, and the server reports more pages. For example, with read page 2, total 5 and two
	/// pages shown, page 3 is requested.
	/// </summary>
	public void RankingReleaseToUpdate()
	{
		if(!rankpage_hasapply && rank_page_count < 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
		{
			rankpage_hasapply = true;
			GetRankingList(CURENT_READ_PAGE+1);
		}
	}
	
	/// <summary>
	/// Handles the game-rank reply. After a jump to a later block (no pages yet, rank_page above
	/// 1), a previous bar with Data -1 goes first. Its colour flip keeps the rows striped after it,
	/// and pull loading is turned back on.
	/// </summary>
	public void CreateRankList( protocol.PtGameRankList ranklist)
	{
		rankpage_hasapply = false;
		UIListItemContainer prevpage;
		if(rank_page_count == 0 && rank_page > 1)
		{
			prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
			HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
			UIButton prev_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			prev_bar.scriptWithMethodToInvoke = this;
	        prev_bar.methodToInvoke = "GetRankNextPrevPage";
			prev_bar.Data = -1;
			rank_list.AddItem(prevpage);
			color_rank = !color_rank;
			MyRankList.IsRefreshMood = true;
		}
		// The counter goes up before the check below, so the third page in a block is the one that
		// gets the bar.
		rank_page_count++;
		foreach (protocol.PtGameRankInfo rankinfo in ranklist)
		{
			rank_list.AddItem(CreatRankingItem(rankinfo.RoleName,rankinfo.HouseNo,rankinfo.Score,rankinfo.RankIdx,rankinfo.Icon,rankinfo.Gender,rankinfo.Level,rankinfo.UserID));
		}
		
		// Once three pages are shown and more remain, a next bar with Data -2 ends the list and
		// pull loading stops. Its prefab is chosen by color_rank, the same way row prefabs are.
		if(rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
		{
			if(color_rank)
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			else
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			UIButton next_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			next_bar.scriptWithMethodToInvoke = this;
	        next_bar.methodToInvoke = "GetRankNextPrevPage";
			next_bar.Data = -2;
			rank_list.AddItem(prevpage);
			MyRankList.IsRefreshMood = false;
		}
	}
	
	/// <summary>
	/// Same flow as the game-rank overload, for user ranks. Here RankInt fills the score column and
	/// RankNo fills the position.
	/// </summary>
	public void CreateRankList( protocol.PtUserRankList ranklist)
	{
		rankpage_hasapply = false;
		UIListItemContainer prevpage;
		if(rank_page_count == 0 && rank_page > 1)
		{
			prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
			HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
			UIButton prev_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			prev_bar.scriptWithMethodToInvoke = this;
	        prev_bar.methodToInvoke = "GetRankNextPrevPage";
			prev_bar.Data = -1;
			rank_list.AddItem(prevpage);
			color_rank = !color_rank;
			MyRankList.IsRefreshMood = true;
		}
		rank_page_count++;
		foreach (protocol.PtUserRankInfo rankinfo in ranklist)
		{
			rank_list.AddItem(CreatRankingItem(rankinfo.RoleName,rankinfo.HouseNo,rankinfo.RankInt,rankinfo.RankNo,rankinfo.Icon,rankinfo.Gender,rankinfo.Level,rankinfo.UserID));
		}
		if(rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
		{
			if(color_rank)
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			else
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			UIButton next_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			next_bar.scriptWithMethodToInvoke = this;
	        next_bar.methodToInvoke = "GetRankNextPrevPage";
			next_bar.Data = -2;
			rank_list.AddItem(prevpage);
			MyRankList.IsRefreshMood = false;
		}
	}
	
	/// <summary>
	/// Same flow for street-fight ranks, but neither bar changes MyRankList.IsRefreshMood. After
	/// three pages, the rank_page_count check in RankingReleaseToUpdate still stops further pulls.
	/// </summary>
	public void CreateRankList(protocol.PtStreetFightRankList ranklist)
	{
		rankpage_hasapply = false;
		UIListItemContainer prevpage;
		if(rank_page_count == 0 && rank_page > 1)
		{
			prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
			HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
			UIButton prev_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			prev_bar.scriptWithMethodToInvoke = this;
	        prev_bar.methodToInvoke = "GetRankNextPrevPage";
			prev_bar.Data = -1;
			rank_list.AddItem(prevpage);
			color_rank = !color_rank;
		}
		rank_page_count++;
		foreach (protocol.PtStreetFightRankInfo rankinfo in ranklist)
		{
			rank_list.AddItem(CreatRankingItem(rankinfo.RoleName,rankinfo.HouseNo,rankinfo.Score,rankinfo.RankIdx,rankinfo.Icon,rankinfo.Gender,rankinfo.Level,rankinfo.UserID));
		}
		if(rank_page_count >= 3 && CURENT_READ_PAGE < TOTAL_REFRESH_PAGE)
		{
			if(color_rank)
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			else
			{
				prevpage = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
				HelperTool.FindChildTransform(prevpage.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			UIButton next_bar = HelperTool.FindChildTransform(prevpage.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			next_bar.scriptWithMethodToInvoke = this;
	        next_bar.methodToInvoke = "GetRankNextPrevPage";
			next_bar.Data = -2;
			rank_list.AddItem(prevpage);
		}
	}
	
	public void GetRankingList(int newpage)
	{
		// For page 1, each chart also asks for the player's own rank info, then requests the page
		// itself. The game and street charts pass the numeric arguments fixed in each case.
		switch(current_rank)
		{
		case "Label_Money":
			if(newpage == 1)
			NetControl.instance.netbase.GetMyRankInfo(protocol.EnumUserRankType.EURT_PraisedNum);
			NetControl.instance.netbase.GetMyUserRank(protocol.EnumUserRankType.EURT_PraisedNum,newpage);
			break;
		case "Label_HouseValue":
			if(newpage == 1)
			NetControl.instance.netbase.GetMyRankInfo(protocol.EnumUserRankType.EURT_HouseValue);
			NetControl.instance.netbase.GetMyUserRank(protocol.EnumUserRankType.EURT_HouseValue,newpage);
			break;
		case "Label_Popularity":
			if(newpage == 1)
			NetControl.instance.netbase.GetMyRankInfo(protocol.EnumUserRankType.EURT_VisitedNum);
			NetControl.instance.netbase.GetMyUserRank(protocol.EnumUserRankType.EURT_VisitedNum,newpage);
			break;
		case "Label_Level":
			if(newpage == 1)
			NetControl.instance.netbase.GetMyRankInfo(protocol.EnumUserRankType.EURT_UserLevel);
			NetControl.instance.netbase.GetMyUserRank(protocol.EnumUserRankType.EURT_UserLevel,newpage);
			break;
		case "Label_Rope":
			if(newpage == 1)
			NetControl.instance.netbase.GetMyGameRankInfo(1,0);
			NetControl.instance.netbase.GetMyGameRank(1,0,newpage);
			break;
		case "Label_Cookies":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyGameRankInfo(2,0);
			NetControl.instance.netbase.GetMyGameRank(2,0,newpage);
			break;
		case "Label_Ball":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyGameRankInfo(3,0);
			NetControl.instance.netbase.GetMyGameRank(3,0,newpage);
			break;
		case "Street_Day":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyStreetFightRankInfo(1);
			NetControl.instance.netbase.GetMyStreetFightRank(1,newpage);
			break;
		case "Street_Week":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyStreetFightRankInfo(2);
			NetControl.instance.netbase.GetMyStreetFightRank(2,newpage);
			break;
		case "Street_Month":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyStreetFightRankInfo(3);
			NetControl.instance.netbase.GetMyStreetFightRank(3,newpage);
			break;
		case "Street_Total":
			if(newpage == 1 && newpage == 1)
			NetControl.instance.netbase.GetMyStreetFightRankInfo(4);
			NetControl.instance.netbase.GetMyStreetFightRank(4,newpage);
			break;
		// The rule page makes no request. It hides the info button, adds a text row and returns
		// before the waiting indicator is shown.
		case "Street_Rule":
			MyRankingInfoBtn.Hide(true);
			CreatRuleUI();
			return; 
		}
		
		UIHouse.instance.OPCloseConectingWaiting(true, true);
	}
	
	/// <summary>
	/// Starts a new block: the count goes to 0, the stripe resets, the list is cleared, and the
	/// request is marked pending.
	/// </summary>
	public void GetRankNextPrevPage(UIButton btn)
	{
		rank_page_count = 0;
		color_rank = true;
		rank_list.ClearList(true);
		rankpage_hasapply = true;
		
		// Data -1 steps back three pages. For example, rank_page 7 requests page 4 and rank_page
		// becomes 4. Data -2 continues after the last read page: read page 6 gives rank_page 7.
		// Either way, when rank_page is above 1 the reply prepends a previous bar.
		if((int)btn.Data == -1)
		{
			GetRankingList(rank_page - 3);
			rank_page -= 3;
		}
		else
		{
			rank_page = CURENT_READ_PAGE +1;
			GetRankingList(rank_page);
		}
	}
	
	public void SetRequestPageDate(int cur_page, int total_page)
	{
		TOTAL_REFRESH_PAGE = total_page;
    	CURENT_READ_PAGE = cur_page;
	}
	
	/// <summary>
	/// Sets read page -1 and total 0 until the first reply's page data is stored.
	/// </summary>
	public void RequestPageInFoClear()
	{
		TOTAL_REFRESH_PAGE = 0;
    	CURENT_READ_PAGE = -1;
	}
	
	public UIListItemContainer CreatRankingItem(string rolename,int rank_player_no,int rank_score, int RankIdx,string Icon, byte gender, byte Level, int player_id)
	{
		UIListItemContainer item;
		// The prefab comes from the current stripe, and the stripe is flipped right away for the
		// next row.
		if(color_rank)
			item = 	(Instantiate(chart_mover1) as GameObject).GetComponent<UIListItemContainer>();
		else
			item = 	(Instantiate(chart_mover2) as GameObject).GetComponent<UIListItemContainer>();
		
		color_rank = !color_rank;
		
		UIStateToggleBtn type_icon 	= item.gameObject.FindChildGameObject("Iconranking").GetComponent<UIStateToggleBtn>();
		SpriteText line_text1 		= item.gameObject.FindChildGameObject("ChartText_1").GetComponent<SpriteText>();
		SpriteText line_text2 		= item.gameObject.FindChildGameObject("ChartText_2").GetComponent<SpriteText>();
		SpriteText line_text3 		= item.gameObject.FindChildGameObject("ChartText_3").GetComponent<SpriteText>();
		SpriteText line_text4 		= item.gameObject.FindChildGameObject("ChartText_4").GetComponent<SpriteText>();
		
		type_icon.controlIsEnabled = false;
		line_text1.Text = rolename;
		line_text2.Color = DogsGameDefines.RANKING_TEST_COLOR;
		// The player id is shown in parentheses in the ranking colour. The position is wrapped
		// between two text pieces.
		line_text2.Text = "("+player_id+")";
		line_text3.Text = rank_score.ToString();
		line_text4.Text = DogsGameDefines.the_show_text+RankIdx+DogsGameDefines.the_orders_show_text;

		SimpleSprite player_sprite = item.gameObject.FindChildGameObject("Ranking_PlayerImage").GetComponent<SimpleSprite>();
		List<SimpleSprite> iconlist = new List<SimpleSprite>();
		iconlist.Add(player_sprite);
		// The photo is queued under rank_photo_apply_id at 86 by 86 with the player's gender, so
		// the chart's next cancel drops it too.
		LoadPhotoManager.instance.ApplyPhoto(rank_photo_apply_id,Icon,iconlist,86,86,gender);
		
		UIButton player_id_btn = item.gameObject.FindChildGameObject("RankerLevel").GetComponent<UIButton>();
		player_id_btn.Text = Level.ToString();
		// A click on the level button goes to UIHouse.ViewRoleInfoClick with the player id as
		// Data. Because the button is renamed, the handler sees "RankingsChart Window" as its
		// name.
		player_id_btn.scriptWithMethodToInvoke = UIHouse.instance;
    	player_id_btn.methodToInvoke = "ViewRoleInfoClick";
		player_id_btn.Data = player_id;
		player_id_btn.name = "RankingsChart Window";
		
		switch(current_rank)
		{
		case "Label_Money":
			type_icon.SetState(3);
			break;
		case "Label_HouseValue":
			type_icon.SetState(0);
			break;
		case "Label_Popularity":
			type_icon.SetState(3);
			break;
		case "Label_Level":
			type_icon.SetState(1);
			break;
		case "Label_Rope":
			type_icon.SetState(4);
			break;
		case "Label_Cookies":
			type_icon.SetState(5);
			break;
		case "Label_Ball":
			type_icon.SetState(7);
			break;
		default:
			type_icon.SetState(6);
			break;
		}
		
		return item;
	}
	
	private void CreatRuleUI()
	{
		// The rule text prefab is parented under a new GameObject on layer 8, at offset (0, -20,
		// -10). The wrapper carries the UIListItemContainer that is handed to AddItem.
		GameObject none_item = 	Instantiate(refresh_text) as GameObject;
		
		GameObject none_go = new GameObject();
		none_go.layer = 8;
		
		SpriteText refresh_sprit = none_item.GetComponent<SpriteText>();
    	refresh_sprit.Text = DogsGameDefines.rankingruleshowtext;
		none_item.transform.parent = none_go.transform;
		
		none_item.transform.localPosition = new Vector3(0f,-20f,-10f);
		UIListItemContainer com = none_go.AddComponent<UIListItemContainer>();
		
		rank_list.AddItem( com );
	}
}
