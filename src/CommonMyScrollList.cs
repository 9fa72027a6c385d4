/*
 * Watches a UIScrollList every frame for an overscroll past either end. When the mouse button is
 * released there, it calls a registered delegate so the owner can reload data. Update picks one of
 * two checks based on IsNeedText: one only tests thresholds on release, while the other also
 * creates and updates a label prefab on the first or last item, tracked through isrefeshobjsign. A
 * shared lock, refreshdeletaFlag, blocks repeat notices until ReleaseUpdateOk, the IsRefreshMood
 * setter or a 0.5 second coroutine clears it. The same component can also move all list items into
 * a backup object and later put them back with the saved settings and scroll position.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Implements IDataBackUp so the list's items and settings can be saved into, and restored from,
/// BackUpDataMySrollListInfo objects.
/// </summary>
public class MyScrollList:MonoBehaviour,IDataBackUp<BackUpDataMySrollListInfo>
{
    public delegate void MyReleaseUpdateDele();
    /// <summary>
    /// Single backup slot used by BackOnce and RevertToLast; each BackOnce replaces it.
    /// </summary>
    private BackUpDataMySrollListInfo last_backup = new BackUpDataMySrollListInfo();
    /// <summary>
    /// Resources path of the label prefab that Start loads into Refresh_Obj; the label is only
    /// created on the IsNeedText path.
    /// </summary>
    public static string RefreshObj_Path = "New Prefab/Goods/RefreshingText";
    public bool IsNeedText;//是否需要回弹刷新文字提示
    /// <summary>
    /// In the code, 1 turns off the release past the end of the list (positions above 1) and -1
    /// turns off the release before its start (negative positions); any other value allows both.
    /// </summary>
    public int OnlyUpdateUporDown=0;// 0:不区分上下；1：只有下拉刷新否者不刷新；-1:只有下拉刷新否则不刷新
    public UIScrollList Mover_List;
   
    private UnityEngine.Object Refresh_Obj;

    /// <summary>
    /// Release lock set by ReleaseToUpdateMode; while it is true both checks return at once, so one
    /// release sends one notice until ReleaseUpdateOk, the IsRefreshMood setter or the 0.5 second
    /// coroutine clears it.
    /// </summary>
    private bool refreshdeletaFlag=false;
    /// <summary>
    /// True while a label created by ShowHideIsRefresh with 2 or -2 exists; CheckReleasRefresh uses
    /// it to know there is a label to remove.
    /// </summary>
    private bool RefreshTextShowFlag = false;
    private bool isupdatatop = false;
    private bool isreleaseupdata_mood=false;
    private bool IsListenScrollerPos = false;
    /// <summary>
    /// Values actually set by the code: 2 and 1 for the label before the start, -2 and -1 past the
    /// end, 0 after ClearRefreshText, and -1 from MoverListInfoClear.
    /// </summary>
    private int isrefeshobjsign=0;//0:nomal 1："update pull down" show 2:release to shownew 3: release to "update pull down"show -1:"Update pull up"show -2:"Release to showNew" show -3:"Release to pull up " show show -4:  "relsease to update pull up"

     /// <summary>
     /// Called with no arguments once per accepted release, from ReleaseToUpdateMode.
     /// </summary>
     MyReleaseUpdateDele ScrollerReleaseUpdateDel;//注册滚动列表顶端释放更新委托
     MyReleaseUpdateDele ScrollerUpdateOkDel;//注册滚动列表顶端释放更新完成委托
    /// <summary>
    /// Set on each accepted release: true when the list was released before its start (negative
    /// scroll position), false when released past its end.
    /// </summary>
    public bool IsUpdatetopSign         //是否是回弹刷新顶部
    {
        get
        {
            return isupdatatop;
        }
    }

    public bool IsRefreshMood
    {
        get { return isreleaseupdata_mood; }
        // Setting the mode also drops the release lock, so switching it back on lets the next
        // release notify at once.
        set
        {
            isreleaseupdata_mood = value;
            refreshdeletaFlag = false;
        }
    }

    public bool Isistenscrollerpos
    {
        get { return IsListenScrollerPos; }
        set { IsListenScrollerPos = value; }
    }
    #region public function

    /// <summary>
    /// Replaces any earlier release handler rather than adding to it.
    /// </summary>
    public void SetReleaseUpdateDelegate( MyReleaseUpdateDele del)
    {
        ScrollerReleaseUpdateDel = null;
        ScrollerReleaseUpdateDel = del;
    }

    public void SetUpdateOKDelegate(MyReleaseUpdateDele del)
    {
        ScrollerUpdateOkDel = null;
        ScrollerUpdateOkDel = del;
    }
    /// <summary>
    /// Lets the owner clear the release lock before the 0.5 second timer does, so another release
    /// can be sent sooner.
    /// </summary>
    public void ReleaseUpdateOk()
    {
        refreshdeletaFlag = false;
    }
    #endregion  
    /// <summary>
    /// Start resets every flag, including release mode, so an IsRefreshMood value set before Start
    /// is lost and must be set again afterwards.
    /// </summary>
    void Start()
    {
        MoverListInfoClear();
        Refresh_Obj = Resources.Load(RefreshObj_Path);
        if (Refresh_Obj == null)
        {
            return;
        }
    }
    void Update()
    {
       
        // Runs a check only in release mode; IsNeedText picks the variant that also shows a label.
        if (isreleaseupdata_mood==true)//是否需要用回弹刷新
        {
            if (IsNeedText)
            {
                CheckReleasRefresh();
            }
            else
            {
                ChecReleaseRefreshWithoutTextShow();
            }
        }
    }

    #region private function

    /// <summary>
    /// 清除mover list 初始化标志位
    /// </summary>
    void MoverListInfoClear()
    {
        isrefeshobjsign = -1;
        refreshdeletaFlag = false;
        RefreshTextShowFlag = false;
        isupdatatop = false;
        isreleaseupdata_mood = false;
    }

    /// <summary>
    /// Thresholds scale with item count: with 10 items the end threshold is 1 + 0.2/10 = 1.02 and
    /// the start threshold is -0.02, so fewer items need a larger overscroll. Only the frame on
    /// which the button goes up counts, so dragging past a threshold alone does nothing.
    /// </summary>
    void ChecReleaseRefreshWithoutTextShow()
    {
        // Also keeps the divisions by Count below from dividing by zero.
        if (Mover_List.Count <= 0)
        {
            return;
        }
        if (refreshdeletaFlag)
        {
            return;
        }
        if (OnlyUpdateUporDown != 1 && Mover_List.ScrollPosition >= 1 + 0.2f/Mover_List.Count )
        {
            if (GameInput.GetMouseButtonUp(0))
            {
                isupdatatop = false;
                ReleaseToUpdateMode();
            }

        }
        else if(OnlyUpdateUporDown != -1 && Mover_List.ScrollPosition < -0.2f/Mover_List.Count )
        {
            if (GameInput.GetMouseButtonUp(0))
            {
                isupdatatop = true;
                ReleaseToUpdateMode();
            }
        }
    }


    /// <summary>
    /// Uses two bands per side: with 10 items, positions between 1.01 and 1.06 call
    /// ShowHideIsRefresh(-2) to create the end label, and positions from 1.06 up call -1 to change
    /// its text and watch for the release. The start side mirrors this at -0.01 and -0.06 with 2
    /// and 1.
    /// </summary>
    private void CheckReleasRefresh()
    {
        if (Mover_List.Count <= 0)
        {
            return;
        }
        if (refreshdeletaFlag)
        {
            return;
        }
        if (Mover_List.ScrollPosition > (1+0.1f/Mover_List.Count))//顶部刷新
        {
            if (OnlyUpdateUporDown == 1)
            {
                return;
            }
            if (Mover_List.ScrollPosition >= (1 + 0.6f/Mover_List.Count))
                ShowHideIsRefresh(-1);
            else
                ShowHideIsRefresh(-2);
        }
        else if (Mover_List.ScrollPosition < -(0.1f / Mover_List.Count))
        {
            if (OnlyUpdateUporDown == -1)
            {
                return;
            }
            if (Mover_List.ScrollPosition <= -(0.6f/Mover_List.Count))
                ShowHideIsRefresh(1);
            else
                ShowHideIsRefresh(2);
        }
        else
        {
            // Inside the band between the thresholds the label is only removed once the position
            // is back within 0 to 1, so a position such as -0.005 keeps it.
            if (RefreshTextShowFlag)
            {
                if (Mover_List.ScrollPosition >= 0 && Mover_List.ScrollPosition <= 1)
                    ClearRefreshText();
            }
        }
    }

    /// <summary>
    /// 显示隐藏刷新list顶部“update”工作
    /// </summary>
    void ShowHideIsRefresh(int sign)
    {
        if (sign == 1)
        {
            if (isrefeshobjsign == (sign))
            {
                return;
            }

            isrefeshobjsign = sign;
            GameObject obj = GameObject.Find("ReleaseUpdateShowText");
            // When no label is found the state stays 1, so later calls with 1 return at once.
            if (obj == null)
            {
                return;
            }
            SpriteText text = obj.GetComponent<SpriteText>();
            text.Text = DogsGameDefines.ReleseUpdate_Upper_Text;
            // Moving the state on to 2 means the next call with 1 does not return early, so the
            // release test below runs every frame the list stays this far out, while a call with 2
            // now finds an equal state and creates no second label.
            isrefeshobjsign = 2;
            if (GameInput.GetMouseButtonUp(0))
            {
                ClearRefreshText();
                isupdatatop = true;
                ReleaseToUpdateMode();
            }
        }
        if (sign == 2)
        {
            if (isrefeshobjsign == (sign))
            {
                return;
            }
            RefreshTextShowFlag = true;
            isrefeshobjsign = sign;
            IUIListObject listobj = Mover_List.GetItem(0);
            // Needs Refresh_Obj from Start; the clone is named so that the 1 and -1 branches and
            // ClearRefreshText can find it with GameObject.Find.
            SpriteText objtext = ((GameObject)Instantiate(Refresh_Obj)).GetComponent<SpriteText>();
            objtext.transform.parent = listobj.transform;
            objtext.transform.localPosition = new Vector3(0, 50, -20);
            objtext.name = "ReleaseUpdateShowText";
            objtext.Text = DogsGameDefines.ReleseUpdate_Upper_Text2;
        }
        if (sign == -1)
        {
            if (isrefeshobjsign == (sign))
            {
                return;
            }
            isrefeshobjsign = sign;
            IUIListObject listobj = Mover_List.GetItem(Mover_List.Count - 1);
            GameObject textobj = GameObject.Find("ReleaseUpdateShowText"); 
            if (textobj == null)
            {
                return;
            }
            SpriteText objtext = textobj.GetComponent<SpriteText>();
            objtext.Text = DogsGameDefines.ReleseUpdate_Bottom_Text;
            // Same pattern as state 2 above: the next call with -1 reruns the release test, and a
            // call with -2 creates no second label.
            isrefeshobjsign = -2;
            if (GameInput.GetMouseButtonUp(0))
            {
                ClearRefreshText();
                isupdatatop = false;
                ReleaseToUpdateMode();
            }
        }
        if (sign == -2)
        {
            if (isrefeshobjsign == (sign))
            {
                return;
            }
            RefreshTextShowFlag = true;
            isrefeshobjsign = sign;
            IUIListObject listobj = Mover_List.GetItem(Mover_List.Count - 1);
            SpriteText objtext = ((GameObject)Instantiate(Refresh_Obj)).GetComponent<SpriteText>();
            objtext.transform.parent = listobj.transform;
            objtext.transform.localPosition = new Vector3(0, -50, -20);
            objtext.name = "ReleaseUpdateShowText";
            objtext.Text = DogsGameDefines.ReleseUpdate_Bottom_Text2;
        }
    }

    /// <summary>
    /// 清除刷新文字
    /// </summary>
    void ClearRefreshText()
    {
        // Finds one object by name and destroys it; resetting the state to 0 lets the next
        // overscroll create a label again.
        Destroy(GameObject.Find("ReleaseUpdateShowText"));
        RefreshTextShowFlag = false;
        isrefeshobjsign = 0;
    }

    /// <summary>
    /// 通知外部已经开始有key释放刷新了
    /// </summary>
    void ReleaseToUpdateMode()
    {
        if (refreshdeletaFlag)
        {
            return;
        }

        refreshdeletaFlag = true;
        if (ScrollerReleaseUpdateDel != null)
        {
            ScrollerReleaseUpdateDel();
        }
        // The lock ends by itself after 0.5 seconds, even if ReleaseUpdateOk is never called.
        StartCoroutine(AutoCancelRefreshLock());
    }

    IEnumerator AutoCancelRefreshLock()
    {
        yield return new WaitForSeconds(0.5f);
        refreshdeletaFlag = false;
    }
    #endregion

    #region 备份列表数据
    /// <summary>
    /// 清除备份数据对象
    /// </summary>
    public void ClearBackUpObject()
    {
        // Destroys the game objects of stored items that are UIListItemContainer; other entries
        // are only dropped from the list.
        for (int i = 0;i< last_backup.MoverList.Count;i++)
        {
            UIListItemContainer obj = last_backup.MoverList[i] as UIListItemContainer;
            if (obj != null)
            {
                Destroy(obj.gameObject);
            }
        }
            
        last_backup.MoverList.Clear();
    }
    /// <summary>
    /// 备份现有列表数据
    /// </summary>
    /// <returns></returns>
    public BackUpDataMySrollListInfo BackUpData()
    {
        // Returns a new backup holding the current settings, scroll position and every item
        // reference, then empties the live list with ClearList(false), so RevertToBack can add
        // those same items back.
        BackUpDataMySrollListInfo info = new BackUpDataMySrollListInfo();
        info.IsNeedText = IsNeedText;
        info.IsRefreshMood = IsRefreshMood;
        info.OnlyUpdateUporDown = OnlyUpdateUporDown;
        info.Scroller_Pos = Mover_List.ScrollPosition;
        Debug.Log("!!!!!!!info.Scroller_Pos!!" + info.Scroller_Pos);
        for (int i = 0; i < Mover_List.Count; i++)
        {
            IUIListObject obj = Mover_List.GetItem(i);
            info.MoverList.Add(obj);
        }
        Mover_List.ClearList(false);
        return info;
    }

     /// <summary>
    /// 恢复指定备份
    /// </summary>
    /// <param name="info">指定备份</param>
    public void RevertToBack(BackUpDataMySrollListInfo info)
    {
        // Current items are cleared with ClearList(true) before the backup's items go in; stored
        // entries that are not UIListItemContainer become null in the cast.
        Mover_List.ClearList(true);
        for (int i = 0; i < info.MoverList.Count; i++)
        {
            UIListItemContainer obj = info.MoverList[i] as UIListItemContainer;
            Mover_List.AddItem(obj);
        }
        OnlyUpdateUporDown = info.OnlyUpdateUporDown;
        IsNeedText = info.IsNeedText;
        // Assigned through the property, so the release lock is reset too.
        IsRefreshMood = info.IsRefreshMood;
        // The backup's item list is emptied after use, so restoring the same backup a second time
        // adds no items.
        info.MoverList.Clear(); 
        StartCoroutine(this.ScrollerToOldPos(info.Scroller_Pos));
    }

    /// <summary>
    /// Restores the saved position 0.02 seconds after RevertToBack returns, not within the same
    /// call.
    /// </summary>
    IEnumerator ScrollerToOldPos(float pos)
    {
        yield return new WaitForSeconds(0.02f);
        Mover_List.ScrollListTo(pos);
        Debug.Log("!!!!!!!info.Scroller_Pos!!" + Mover_List.ScrollPosition );
    }
    /// <summary>
    /// 备份一个
    /// </summary>
    public void BackOnce()
    {
        // Replaces the earlier backup without destroying its items; ClearBackUpObject is the
        // method that destroys them.
        last_backup = BackUpData();
    }
    /// <summary>
    /// 恢复到上一个
    /// </summary>
    public void RevertToLast()
    {
        // Empties last_backup's item list as a side effect, so a second call restores no items.
        RevertToBack(last_backup);
    }

    #endregion
}

/// <summary>
/// Adds no members to UIScrollList.
/// </summary>
public class MyScrollView:UIScrollList
{
  
}
