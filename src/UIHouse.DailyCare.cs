/*
 * Runs the clothes and daily-care goods panels of the house window: it builds list rows from the
 * selected dog's worn equipment and the bag, and routes each row tap to a use, sell or repair
 * action. Clothes rows come from Cloth_List, which CreateClothesItem fills and sorts and
 * AddSomeClothItem renders in pages tracked by Cloth_Index. Feeding and watering start a timed
 * session: DogsFood sets shared fields, UseCareGoodsProcessHelper starts a 0.1 s repeating tick,
 * and CommitCareGoodsProcess reports the elapsed time to the server before DogFoodReturnFunction
 * restores the scene. Toys and role buffers also store their target in fields that a later
 * callback or repeating invoke reads.
 */
using System;
using System.Collections;
using UnityEngine;
using protocol;

public partial class UIHouse : UIBase
{
    // Clothe Window
    private void CreateClothesItem()
    {
        // Worn items of the selected dog are added first with used = 1, then clothes from the bag
        // with used = 0; both are filtered by the current category unless the panel shows all,
        // sorted, and only the first ten are rendered.
        GoodsManager.ClothItem lnk;
        // traverse the Dog, finding the exsiting cloth goods.
        for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo userdoginfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
            // Only the currently selected dog's equipment is collected; the break stops the scan
            // once that dog has been handled.
            if (newGameMain.instance.selectDogManager.dog_id == userdoginfo.UserDogID)
            {
                foreach (PtCntUserDogEquipInfo temp in userdoginfo.EquipList)
                {
                    lnk = GoodsManager.instance.Cloth_GetDictInfo(temp.EquipID);
                    if (clothes_state == CLOTHES_STATE.All_State || lnk.BagClass.ToLower() == cur_showname.ToLower())
                    {
                        ClothCompareItem tempcloth = new ClothCompareItem();
                        tempcloth.iteminfo = lnk;
                        tempcloth.expiretime = DateTime.Parse(temp.ExpireTime);
                        tempcloth.good_id = lnk.GoodsID;
                        tempcloth.unique = temp.UniqueID;
                        tempcloth.used = 1;
                        Cloth_List.Add(tempcloth);
                    }
                }
                break;
            }
        }
        // traverse the goods in the tool bag.
        foreach (PtCntUserGoodsInfo temp in GameData.instance.RoleInfo.GoodsBag)
        {
            // The out overload both tests and fetches the cloth definition, so bag goods that are
            // not clothes are skipped here.
            if (!GoodsManager.instance.Cloth_GetDictInfo(temp.GoodsID, out lnk))
                continue;
            else
            {
                if (clothes_state != CLOTHES_STATE.All_State && lnk.BagClass.ToLower() != cur_showname.ToLower())
                    continue; 
                ClothCompareItem tempcloth = new ClothCompareItem();
                tempcloth.iteminfo = lnk;
                tempcloth.expiretime = DateTime.Parse(temp.ExpireTime);
                tempcloth.good_id = lnk.GoodsID;
                tempcloth.unique = temp.UniqueID;
                tempcloth.used = 0;
                Cloth_List.Add(tempcloth);
            }
        }
        // Sort mode 1 is the ordering used for clothes; the daily list uses mode 0.
        DataAnalysis.ListSort(Cloth_List, 1);
        // Renders the first page; later pages continue from Cloth_Index through further
        // AddSomeClothItem calls.
        AddSomeClothItem(10);
    }

	/// <summary>
	/// Renders up to num entries from Cloth_List starting at Cloth_Index and advances the index,
	/// returning how many entries were consumed. With 23 entries, Cloth_Index at 20 and num 10,
	/// three rows are added and 3 is returned.
	/// </summary>
	private int AddSomeClothItem(int num)
	{
		int i = 0;
        for (; i < num && Cloth_Index < Cloth_List.Count; ++i)
        {
            ClothCompareItem clothitem = (ClothCompareItem)Cloth_List[Cloth_Index];
            UIListItemContainer temp = null;
            temp = CreateAvaterOfGoodsBag(clothitem);
            if (temp != null)
            {
                good_list.AddItem(temp);
            }
            // The index advances even when no row was produced, so an entry is never retried.
            Cloth_Index++;
        }
		return i;
	}

    /// <summary>
    /// Builds one clothes row from a prefab copy, places the icon on it, wires both buttons to
    /// ClothesClick with the GoodsID, and sets the time-limit bar and used marker.
    /// </summary>
    private UIListItemContainer CreateAvaterOfGoodsBag(ClothCompareItem goods)
    {
        GoodsManager.ClothItem goodsItem = goods.iteminfo;
        string icon = "New Prefab/clothes/" + goodsItem.Icon.ToLower();
        UIButton goodsBtn = HelperTool.NewGameObject(icon).GetComponent<UIButton>();
        GameObject go = (GameObject)Instantiate(Good_BG2);
        // The row is named after the item's unique ID, which ClothesClick and SetUsedOrNotUse
        // later read back to find the exact owned copy.
        go.name = goods.unique;
        UIListItemContainer list_item = go.GetComponent<UIListItemContainer>();
        // The container's Data carries whether the item is currently worn.
        list_item.Data = goods.used == 0 ? false : true;
        UIButton goodBgBtn = HelperTool.FindChildTransform(go, "Good_Bg").GetComponent<UIButton>();
        goodBgBtn.scriptWithMethodToInvoke = this;
        goodBgBtn.methodToInvoke = "ClothesClick";
        goodBgBtn.Data = goodsItem.GoodsID;
        goodBgBtn.whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
        UIButton goodClearBgBtn = HelperTool.FindChildTransform(go, "GoodClear_Btn").GetComponent<UIButton>();
        goodClearBgBtn.scriptWithMethodToInvoke = this;
        goodClearBgBtn.methodToInvoke = "ClothesClick";
        goodClearBgBtn.Data = goodsItem.GoodsID;

        goodsBtn.transform.parent = go.transform;
        goodsBtn.transform.localPosition = new Vector3(0, 20, -15);
        // Remaining time is clamped at zero so an expired item shows an empty bar, which
        // ClothesClick reads as out of date.
        int diffsec = GetDiffSecOfTwoDate(GameTimeManager.instance.Local_Time, goods.expiretime);
        if (diffsec < 0)
        {
            diffsec = 0;
        }
        HelperTool.FindChildTransform(go, "Good_TimeLimit").localPosition = new Vector3(0, 0, -1000);
        // Bar fill is remaining seconds over the total duration in Data02; 43200 seconds left of
        // 86400 gives 0.5.
        HelperTool.FindChildTransform(go, "Good_TimeLimit").GetComponent<UIProgressBar>().Value = diffsec * 1.0f / Convert.ToInt32(goodsItem.Data02);

        // add a good-icon attach buffer.
        BufferSetting(goodsItem.Data03, "CareBufferIcon", "GoodBuffer_1", go);
        // Worn items bring the Good_Used marker forward to z -5; SetUsedOrNotUse moves it between
        // -5 and 2000 later.
        if (goods.used == 1)
        {
            GameObject goodsUsedBg = HelperTool.FindChildGameObject(go, "Good_Used");
            Vector3 temppos = goodsUsedBg.transform.localPosition;
            temppos.z = -5;
            goodsUsedBg.transform.localPosition = temppos;
        }
        return list_item;
    }

    /// <summary>
    /// Handles a tap on a clothes row: in recycle mode it sells one piece, otherwise it wears the
    /// item while its bar is above zero or offers repair and sale once it has run out.
    /// </summary>
    public void ClothesClick(UIButton btn)
    {
        // The time-limit bar on the tapped row is the only source of expiry state here; the
        // button's parent is the row built by CreateAvaterOfGoodsBag.
        float value = HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_TimeLimit").GetComponent<UIProgressBar>().Value;
        GoodsManager.ClothItem goodsItem = GoodsManager.instance.Cloth_GetDictInfo((int)btn.Data);
        // The out-of-date ID and unique are kept in fields for whichever handler answers the
        // prompt or the sale.
        OutOfDateGoodID = goodsItem.GoodsID;
        OutOfDateUnique = btn.transform.parent.name;

        bool flag = goodsItem.GoldPrice == 0 ? false : true;
        // Repair cost is a percentage of the combined price; cash 0, gold 150 and rate 15 give
        // 22.5 + 0.5 = 23.
        int RepairFee = (int)((goodsItem.CashPrice + goodsItem.GoldPrice) * goodsItem.RepairPriceRate / 100.0 + 0.5); // +0.5 for rounding of interger.
        if (RecycleFlag == true)
        {
            SellMyGoods(true, goodsItem.SellPrice, 1);
            return;
        }

        string cloth_unique = btn.transform.parent.name;
        if (value > 0)
        {
            newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar((int)btn.Data, cloth_unique);
        }

        if (value <= 0)
        {
            PromptGoodsOutOfDate(DogsGameDefines.CLOTH_OUTOFDATE_INFO, RepairFee, flag, goodsItem.SellPrice);
        }
    }

   /// <summary>
   /// Updates the worn marker on the matching visible row and the stored used flag in Cloth_List;
   /// it does nothing unless the clothes panel is showing.
   /// </summary>
   public void SetUsedOrNotUse(bool used, int good_id, string unique)
   {
        if (cur_showstate != SHOW_STATE.Clothes_State)
            return;

        GoodsManager.ClothItem goodsItem = GoodsManager.instance.Cloth_GetDictInfo(good_id);
        // The visible rows are only searched when the item's category is on screen; the Cloth_List
        // update below runs either way unless the loop returns first.
        if (clothes_state == CLOTHES_STATE.All_State || cur_showname.ToLower() == goodsItem.BagClass) 
        {
            for (int i = 0; i < good_list.Count; i++)
            {
                IUIListObject obj = good_list.GetItem(i);
                if (obj.name == unique)
                {
                    Transform temp = HelperTool.FindChildTransform(obj.gameObject, "Good_Used");
                    Vector3 pos = temp.localPosition;
                    // z -5 puts the marker in front of the row, 2000 pushes it back out of view.
                    pos.z = used ? -5 : 2000;
                    temp.localPosition = pos;
                    // Only remove one.
                    if (used == false)
                    { return; }
                }
            }
        }
        
        // change the state from Cloth list. 
         for (int i = 0; i < Cloth_List.Count; i++)
        {
            // Rows and list entries are matched by unique ID, so duplicates of the same GoodsID
            // are told apart; the first match is updated.
            if (((ClothCompareItem)Cloth_List[i]).unique == unique)
            {
                ((ClothCompareItem)Cloth_List[i]).used = (used ? 1 : 0);
                return ;
            }
        }
    }

    // Daily Window.
    private void ChangeDailyState(DAILY_STATE state)
    {
        // The tutorial is told of the current show state and the new daily state before the state
        // field changes.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        daily_state = state;
    }

    /// <summary>
    /// Resets the feeding-session fields to their idle values (-1, 0, null, empty) and wires the
    /// six category radio buttons of the daily window to one shared handler.
    /// </summary>
    private void ShowDailyWindowInit()
    {
        daily_state = DAILY_STATE.Empty_State;
        StartToDogsFood = false;
        use_caregoods_id = -1;
        usecaregoodtime = 0;
        Max_usecaregoodtime = -1;
        usecare_good_changevalue = -1;
        usecaregoodbar = null;
        dailydog_state_str = string.Empty;
        // The return button on the state-change window is wired to DogFoodReturn, which ends a
        // feeding session early.
        SetButtonMedthod(ChangeStateWindow.gameObject, "DogFoodReturnBtn", "DogFoodReturn");
        
        go = DailyWindow.gameObject;
        daily_all = HelperTool.FindChildTransform(go, "Label_Daily").GetComponent<UIRadioBtn>();
        food_rb = HelperTool.FindChildTransform(go, "Label_Food").GetComponent<UIRadioBtn>();
        wash_rb = HelperTool.FindChildTransform(go, "Label_Clean").GetComponent<UIRadioBtn>();
        treat_rb = HelperTool.FindChildTransform(go, "Label_Medical").GetComponent<UIRadioBtn>();
        toy_rb = HelperTool.FindChildTransform(go, "Label_Toy").GetComponent<UIRadioBtn>();
        other_rb = HelperTool.FindChildTransform(go, "Label_Other").GetComponent<UIRadioBtn>();
        
        daily_all.SetValueChangedDelegate(DailyRadioButtonSelected);
        food_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        wash_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        treat_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        toy_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
        other_rb.SetValueChangedDelegate(DailyRadioButtonSelected);
    }

    /// <summary>
    /// Radio buttons raise this for changes in both directions, so only the button that became
    /// selected rebuilds the list.
    /// </summary>
    private void DailyRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rd = (UIRadioBtn)obj;
        if (!rd.Value)
            return;

        RecycleFlag = false;
        cur_showname = rd.name;
        // Drops the six-character prefix of the button name, so "Label_Food" becomes "Food", which
        // GetDailyByName maps and CreateGoodOfGoodsBag compares against BagClass.
        cur_showname = cur_showname.Substring(6);
        ChangeDailyState(GetDailyByName(cur_showname));
        // The list is cleared before rebuilding so rows from the previous category do not remain.
        good_list.ClearList(true);
        CreateDailyItem();
    }

    /// <summary>
    /// Unknown names fall back to Food_State.
    /// </summary>
    private DAILY_STATE GetDailyByName(string name)
    {
        switch (name)
        {
            case "Daily":
                return DAILY_STATE.All_State;
            case "Food":
                return DAILY_STATE.Food_State;
            case "Clean":
                return DAILY_STATE.Clean_State;
            case "Medical":
                return DAILY_STATE.Medical_State;
            case "Toy":
                return DAILY_STATE.Toy_State;
            case "Other":
                return DAILY_STATE.Other_State;
            default:
                return DAILY_STATE.Food_State;
        }
    }

    /// <summary>
    /// Collects bag goods that have a goods definition, sorts them with mode 0 and adds a row for
    /// each one CreateGoodOfGoodsBag does not filter out.
    /// </summary>
    private void CreateDailyItem()
    {
        ArrayList templist = new ArrayList();
        foreach (PtCntUserGoodsInfo temp in GameData.instance.RoleInfo.GoodsBag)
        {
            if (GoodsManager.instance.Good_IsExistDictInfo(temp.GoodsID) == false)
            continue;
            else
                templist.Add(temp);
        }
        DataAnalysis.ListSort(templist, 0);
        
        foreach (PtCntUserGoodsInfo userinfo in templist)
        {
            UIListItemContainer go= CreateGoodOfGoodsBag(userinfo);
            if (go != null)
            {
                good_list.AddItem(go);
            }
        }
    }

    /// <summary>
    /// Returns null when the goods belong to another category than the one shown, which
    /// CreateDailyItem treats as a skip.
    /// </summary>
    private UIListItemContainer CreateGoodOfGoodsBag(PtCntUserGoodsInfo goods)
    {
        GoodsManager.GoodItem goodsItem = GoodsManager.instance.Good_GetDictInfo(goods.GoodsID);
        // traverse all goods, when show some type of goods,filter.
        if (daily_state != DAILY_STATE.All_State && goodsItem.BagClass.ToLower() != cur_showname.ToLower())
            return null;

        string icon = "New Prefab/Goods/" + goodsItem.Icon.ToLower();
        UIButton goodsBtn = HelperTool.NewGameObject(icon).GetComponent<UIButton>();
        GameObject go = (GameObject)Instantiate(Good_BG1);
        // As with clothes, the row name holds the unique ID that use and sell handlers read from
        // the button's parent.
        go.name = goods.UniqueID;
        UIListItemContainer list_item = go.GetComponent<UIListItemContainer>();
        UIButton goodBgBtn = HelperTool.FindChildGameObject(go, "Good_Bg").GetComponent<UIButton>();
        goodBgBtn.scriptWithMethodToInvoke = this;
        goodBgBtn.methodToInvoke = "DailyItemClick";
        goodBgBtn.Data = goodsItem.GoodsID;
        UIButton goodClearBgBtn = HelperTool.FindChildGameObject(go, "GoodClear_Btn").GetComponent<UIButton>();
        goodClearBgBtn.scriptWithMethodToInvoke = this;
        goodClearBgBtn.methodToInvoke = "DailyItemClick";
        goodClearBgBtn.Data = goodsItem.GoodsID;

        goodsBtn.transform.parent = go.transform;
        goodsBtn.transform.localPosition = new Vector3(0, 20, -15);
        // The icon is put on layer 8 to match the rest of the row.
        goodsBtn.transform.gameObject.layer = 8;

        HelperTool.FindChildGameObject(go, "GoodCount").GetComponent<SpriteText>().Text = goods.Num.ToString();
        HelperTool.FindChildGameObject(go, "GoodName").GetComponent<SpriteText>().Text = goodsItem.Describe;

        // add a good-icon attach buffer.
        if (((goodsItem.BagClass) != "other" && (goodsItem.BagClass != "toy")) || (goodsItem.ItemType == "item"))
        {
            // The buffer badge is added except for other and toy bag classes, but item-type goods
            // always get it; a "toy" of type "ball" gets none, an "other" of type "item" gets one.
            BufferSetting(goodsItem.Data03, "CareBufferIcon", "GoodBuffer_1", go);
        }
        return list_item;
    }

    /// <summary>
    /// Routes a tap on a daily-goods row: in recycle mode the whole stack is sold, otherwise the
    /// goods are used according to their ID and ItemType.
    /// </summary>
    public void DailyItemClick(UIButton btn)
    {
        if (RecycleFlag == true)
        {
            GoodsManager.GoodItem goods = GoodsManager.instance.Good_GetDictInfo((int)btn.Data);
            OutOfDateGoodID = goods.GoodsID;
            OutOfDateUnique = btn.transform.parent.name;
            
            int RepairFee = (int)((goods.CashPrice + goods.GoldPrice) * goods.RepairPriceRate / 100.0 + 0.5); // +0.5 for rounding of interger.
            
            bool flag = true;
            // The stack size is read back from the row's count label, which CreateGoodOfGoodsBag
            // filled from the bag entry.
            int num = System.Convert.ToInt32(HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "GoodCount").GetComponent<SpriteText>().Text);
            SellMyGoods(true, goods.SellPrice, num);
            return;
        }

        // Toggles the state toggle button belonging to the current show state before the goods are
        // used.
        GetStateToggleBtnByState(cur_showstate).ToggleState();
        GoodsManager.GoodItem goodsItem = GoodsManager.instance.Good_GetDictInfo((int)btn.Data);
        // Goods 99002 are handled by UseOpenDogShowNum before the type switch.
        if (goodsItem.GoodsID == 99002)
        {
            UseOpenDogShowNum(goodsItem, btn.transform.parent.name);
            return;
        }

        // These goods IDs cannot be used from the bag and only show the note.
        if (goodsItem.GoodsID == 99001 || goodsItem.GoodsID == 5001 || goodsItem.GoodsID == 59001 || goodsItem.GoodsID == 7001 || goodsItem.GoodsID == 99006)
        {
            ExcptionWindowShow(DogsGameDefines.Cannot_Use_imedially_NOTE, true);
            return;
        }

        switch (goodsItem.ItemType)
        {
            case "food":
                DogsFood(goodsItem);
                break;
            case "water":
                DogsFood(goodsItem);
                break;
            case "clean":
                DogsClean(goodsItem);
                break;
            case "medical":
                UseMedical(goodsItem, btn.transform.parent.name);
                break;
            case "item":
                UseItem(goodsItem);
                break;
            case "rope":
            case "toycookie":
            case "ball":
            case "pushball":
            case "bowl":
                PlayToy(goodsItem, btn.transform.parent.name);
                break;
            // Pencil goods are accepted but do nothing when tapped.
            case "pencil":
                break;
            case "chest":
                UseChest(goodsItem, btn.transform.parent.name);
                break;
            case "buffer":
                AskUseRoleBuffer(goodsItem, btn.transform.parent.name);
                break;
            case "vrcamera":
                UseVRCard(goodsItem, btn.transform.parent.name);
                break;
            case "arcard":
                UseARCard(goodsItem, btn.transform.parent.name);
                break;
            case "picture":
                 UseARImage();
                 break;
            // Any unlisted item type shows the same note as the blocked IDs above.
            default:
                ExcptionWindowShow(DogsGameDefines.Cannot_Use_imedially_NOTE, true);
                break; 
        }
    }

    /// <summary>
    /// Starts a feeding or drinking session: it blocks scene and furniture interaction, refuses
    /// when the stat is already 100, picks the bar and the animation state to count, hides the
    /// windows and starts the timed tick.
    /// </summary>
    private void DogsFood(GoodsManager.GoodItem part_good)
    {
        PtCntUserDogInfo userinfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        
        // stop mouse to click furniture and house put off interact.
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
        // Furniture interaction is only switched off in the own house and a friend's house;
        // DogFoodReturnFunction switches it back on in the same scenes.
        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE) || (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE))
        {
            FurniControlManager.instance.PutOnOffFurniInteract(false);
        }
        //stop mouse to click furniture and house put off interact end.
        
        SetChangeStateCareBarStart();
        // DailyItemClick routes only food and water here, so one of the two cases sets
        // usecaregoodbar before it is read below.
        switch (part_good.ItemType)
        {
            case "food":
                if (userinfo.Food >= 100)
                {
                    CanNotUseGoods(DogsGameDefines.HUNGER_FULL_INFO);
                    return;
                }
                caredogitemtypeformaturity = "drop_maturity_dogfood";
                EatFood();
                usecaregoodbar = CarePetFoodBar;
                dailydog_state_str = "eat";
                break;
            case "water":
                if (userinfo.Water >= 100)
                {
                    CanNotUseGoods(DogsGameDefines.THIRST_FULL_INFO);
                    return;
                }
                caredogitemtypeformaturity = "drop_maturity_dogwater";
                DrinkWater();
                dailydog_state_str = "drink";
                usecaregoodbar = CarePetThistyBar;
                break;
        }
        // acquire the bar begin value.
        totalcaredogvalue = usecaregoodbar.Value;
        
        use_caregoods_id = part_good.GoodsID;
        StartToDogsFood = true;

        // The return button stays hidden while tutorial task 1003 or 1004 is current and
        // unfinished.
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(1003) && !UITutorial.instance.CheckCurTaskAndUnFinished(1004))
        {
            ShowHideChanegeStateBtn(true, DogFoodReturnBtn);
        }

        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        ChangeOpenTheDoorFlag(false);
        ShowHideAllWindow(false);
        ChangeShowState(SHOW_STATE.EatDrink_State);

        // for time Caculate;
        UseCareGoodsProcessHelper(part_good);
    }
    
    /// <summary>
    /// Sets up the per-tick increment and starts CalculateGoodsUseTime every 0.1 s. Data06 is the
    /// session length in seconds; a value of 30 from Data03 over 5 seconds (50 ticks) gives 30 / 50
    /// / 100 = 0.006 per tick, 0.3 on the bar in total.
    /// </summary>
    void UseCareGoodsProcessHelper(GoodsManager.GoodItem goodsitem)
    {
        usecaregoodtime= 0;
        Max_usecaregoodtime = Convert.ToInt32(goodsitem.Data06);
        usecare_good_changevalue = CalRepeatingTime(goodsitem.Data03) / (Max_usecaregoodtime / 0.1f) / 100;
        caredogaddexp = caredogaddmaturity = 0 ;
        caredogvalueoffset = 0f;
        // Drop sending is switched off for the session; the collected maturity and experience
        // travel in the single BagUseDogGoods call at commit.
        GetDropManager.instance.PutOnOffSendToServer(false);
        InvokeRepeating("CalculateGoodsUseTime", 0, 0.1f);
    }

    /// <summary>
    /// Cancelling the repeat first keeps the tick from committing again; the whole elapsed time is
    /// then reported in one request, truncated to whole seconds.
    /// </summary>
    void CommitCareGoodsProcess()
    {
        CancelInvoke("CalculateGoodsUseTime");
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, use_caregoods_id, (int)usecaregoodtime, caredogaddmaturity,0, caredogaddexp);
        // The return UI is only restored if the session is still marked as running.
        if (StartToDogsFood)
            DogFoodReturnFunction();
    }
    
    /// <summary>
    /// Time advances only while the dog's state machine is in the eat or drink state set by
    /// DogsFood, so walking to the bowl does not count.
    /// </summary>
    void CalculateGoodsUseTime()
    {
        if (newGameMain.instance.selectDogManager.CurrentSMState == dailydog_state_str)
        {
            usecaregoodtime += 0.1f;
            if (usecaregoodtime > 0 && Max_usecaregoodtime >= usecaregoodtime)
            {
                usecaregoodbar.Value += usecare_good_changevalue;
                totalcaredogvalue += usecare_good_changevalue;
                caredogvalueoffset += usecare_good_changevalue;
                // One maturity and experience drop is granted for each 0.1 of bar gained while the
                // running total is at most 1; at 0.006 per tick that is about one drop every 17
                // ticks.
                if (totalcaredogvalue <= 1 && caredogvalueoffset >= 0.1f)
                {
                    caredogvalueoffset -= 0.1f;
                    caredogaddmaturity += DogsGameDefines.DOG_EAT_FOR_MATURITY_DROP;
                    caredogaddexp += DogsGameDefines.DOG_EAT_FOR_EXP_DROP;
                    GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_EAT_FOR_EXP_DROP, "drop_exp_normal");
                    GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_EAT_FOR_MATURITY_DROP, caredogitemtypeformaturity);
                }
            }
        }

        // Once the elapsed time reaches the session length the session is committed, which also
        // cancels this tick.
        if (usecaregoodtime >= Max_usecaregoodtime)
        {
            CommitCareGoodsProcess();
        }
    }

    /*
     * caculate the Change rate of the one max is 100. 
     */
    int CalRepeatingTime(string data)
    {
        // The value of the parsed property is the total change the goods give, on the scale where
        // the bar maximum is 100.
        AddDogsProp dogprop = DataAnalysis.DataAnalysis_1(data);

        return dogprop.value;
    }

    void EatFood()
    {
        ShowHideChanegeStateBtn(true, CarePetFoodBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_FOOD);
    }

    void DrinkWater()
    {
        ShowHideChanegeStateBtn(true, CarePetThistyBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_WATER);
    }

    /// <summary>
    /// Refuses when cleanliness is already 100; otherwise records the shampoo goods and loads the
    /// bathroom scene.
    /// </summary>
    void DogsClean(GoodsManager.GoodItem good)
    {
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Clean >= 100)
        {
            CanNotUseGoods(DogsGameDefines.CLEAN_FULL_INFO);
            return;
        }
        GameData.instance.UseGoodsForShampoo(good.GoodsID);
        UseShampoo();
    }

    void UseShampoo()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBATHROOM);
    }


    /// <summary>
    /// Ends a running session early; the server receives the time elapsed so far.
    /// </summary>
    public void DogFoodReturn(UIButton btn)
    {
        CommitCareGoodsProcess();
    }

    void UseOpenDogShowNum(GoodsManager.GoodItem good, string good_unique)
    {
        // The request is only sent while fewer than three shows would be open afterwards: a count
        // of 1 sends (2 < 3), a count of 2 shows the limit note.
        if (GameData.instance.RoleInfo.OpenedDogShowNum + 1 < 3)
        {
            NetControl.instance.netbase.OpenDogShowNum(good.GoodsID, good_unique);
        }
        else
        {
            ExcptionWindowShow(DogsGameDefines.OpenDogNumMaxNote, true);
            return;
        }
    }

    // Use medical function.
    void UseMedical(GoodsManager.GoodItem good, string good_unique)
    {
        // Treatment is refused when the dog has no illness; otherwise the server is asked to treat
        // it with this exact copy.
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Illness == 0)
        {
            CanNotUseGoods(DogsGameDefines.ILLNESS_NOT_INFO);
            return;
        }
        NetControl.instance.netbase.TreatDogIllness(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, good.GoodsID, good_unique);
    }

    //use item goods using this function to , because some item is for the host used.and some item is used for selected dog.
    void UseItem(GoodsManager.GoodItem good)
    {
        // Role-upgrade goods skip the dog checks; other goods are refused when the property they
        // raise is already at the dog's maximum, and properties other than maturity and bones are
        // not checked.
        if (good.GoodsClass != EnumGoodsClass.EGC_RoleUpgrade)
        {
            PtCntUserDogInfo userinfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
            AddDogsProp dogprop = DataAnalysis.DataAnalysis_1(good.Data03);
            switch (dogprop.dog_prop)
            {
                case EnumDogProp.EDP_Maturity:
                {
                    if (userinfo.Maturity >= userinfo.C_MaxMaturity)
                    {
                        CanNotUseGoods(DogsGameDefines.MATURITY_FULL_INFO);
                        return;
                    }
                }
                    break;
                case EnumDogProp.EDP_Bones:
                {
                    if (userinfo.Bones >= userinfo.C_MaxBones)
                    {
                        CanNotUseGoods(DogsGameDefines.BONES_FULL_INFO);
                        return;
                    }
                }
                    break;
            }
        }
        // One unit is used with no care time, maturity or experience attached.
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, 
        newGameMain.instance.selectDogManager.dog_id, good.GoodsID, 1, 0, 0, 0);
    }
    
    void UseChest(GoodsManager.GoodItem good, string unique)
    {
        UseChestComfirmNote((int)good.GoodsClass, good.GoodsID, unique, good.Describe);
    }

    /// <summary>
    /// The confirmation callback takes no arguments, so the goods ID, class and unique are stored
    /// in fields for UseRoleBuffer to read.
    /// </summary>
    void AskUseRoleBuffer(GoodsManager.GoodItem good, string unique)
    {
        UseChestNote_goodid = good.GoodsID;
        UseChestNote_goodclass = (int)good.GoodsClass;
        UseChestNote_unique = unique;
        UINoteWindow note1 = new UINoteWindow();
        // "XX" in the prompt text is replaced by the goods description.
        note1.note1 = DogsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note1.UINoteWindowComFirmDele = UseRoleBuffer;
        note1.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(note1);
    }

    /// <summary>
    /// Only role-buffer and member-card classes send a request; other classes do nothing on
    /// confirm.
    /// </summary>
    void UseRoleBuffer()
    {
        switch ((EnumGoodsClass)UseChestNote_goodclass)
        {
            case EnumGoodsClass.EGC_RoleBuffer:
            NetControl.instance.netbase.UseRoleBuffGoods(UseChestNote_goodid, UseChestNote_unique);
            break;
            case EnumGoodsClass.EGC_MemberCard:
            NetControl.instance.netbase.ActiveMember(UseChestNote_goodid, UseChestNote_unique);
            break;
        }
    }

    void UseVRCard(GoodsManager.GoodItem good, string unique)
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEVIRTUALREALITY);
    }
    
    /// <summary>
    /// The use request is sent before the loading screen starts.
    /// </summary>
    void UseARCard(GoodsManager.GoodItem good, string unique)
    {
        //use card send to the server
        NetControl.instance.netbase.UseARCard(good.GoodsID, unique);
        LoadingLevelControl.instance.StartToLoading();
    }

    /// <summary>
    /// Opens a full-screen picture panel whose sprite and collider share one size, so any tap on
    /// the picture calls PutOffARImage.
    /// </summary>
    void UseARImage()
    {
        GameObject temp = HelperTool.NewGameObject("New Prefab/public/ARImage Window");
        arimage_window = temp.GetComponent<UIPanel>();
        
        SimpleSprite arimage_spr = HelperTool.FindChildTransform(temp, "AR_Image").GetComponent<SimpleSprite>();
        UIButton arimage_btn = HelperTool.FindChildTransform(temp, "AR_Collider").GetComponent<UIButton>();
        arimage_btn.methodToInvoke = "PutOffARImage";
        arimage_btn.scriptWithMethodToInvoke = this;

        // Width is the screen width scaled to a 768-unit height; 1920x1080 gives 1920 * 768 / 1080
        // + 0.5, truncated to 1365.
        int width = (int)((Screen.width * 768f) / Screen.height + 0.5f);
        int height = 768;
        // The picture keeps a 512:358 ratio (1.4301676) and covers the screen: narrower screens
        // widen it, 1024x768 giving 1098x768; wider ones raise the height, 1365 giving 954.
        if ((width * 1f) / height < 1.4301676f)
        {
           width = (int)(512 * height / 358f + 0.5f);
        }
        else
        {
           height = (int)(358 * width / 512f + 0.5f);
        }
        arimage_spr.width = arimage_btn.width =width;
        arimage_spr.height = arimage_btn.height = height;
        
        // The panel is attached to the UI camera just in front of it at z 5.
        temp.transform.parent = EZGUI_Camera.transform;
        temp.transform.localPosition = new Vector3(0, 0, 5);
        arimage_window.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }
    
    public void PutOffARImage(UIButton btn)
    {
        if (arimage_window != null)
        {
            arimage_window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            // Destruction waits 0.5 s so the closing transition can play.
            Destroy(arimage_window.gameObject, 0.5f);
        }
    }

    /// <summary>
    /// What the opened chest held: a dog (NetBase has put it in the dog list) or goods (the server's
    /// ReceiveUserGoods push has put them in the bag); either is shown in a note.
    /// </summary>
    public void ServerCommitUseChest(byte isdog, PtCntUserDogInfo userdog, PtCntUserGoodsList recvedusergoodslist)
    {
        UINoteWindow note = new UINoteWindow();
        if (isdog == 1)
        {
            note.note1 = DogsGameDefines.GAME_WORD_YOUGET + userdog.C_DogName;
        }
        // Goods are listed even when a dog was received, so one note can show both.
        foreach (PtCntUserGoodsInfo goods in recvedusergoodslist)
            note.AddAnItemToNoteList(goods.GoodsID, goods.Num);
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }
    
    /// <summary>
    /// Undoes a feeding session: hides the return button and both bars, returns the dog to AI,
    /// shows the windows again, removes any basin object and restores scene and furniture
    /// interaction.
    /// </summary>
    private void DogFoodReturnFunction()
    {
        ShowHideChanegeStateBtn(false, DogFoodReturnBtn);
        ShowHideChanegeStateBtn(false, CarePetThistyBar.gameObject);
        ShowHideChanegeStateBtn(false, CarePetFoodBar.gameObject);
        
        StartToDogsFood = false;
        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        
        ShowHideAllWindow(true);
        GameObject basin = GameObject.Find("basin");
        if (basin != null)
        {
            Destroy(basin);
        }

        // Calling the dog is restored in the house and the backyard, while furniture interaction
        // below is restored in the house and a friend's house.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        }

        ChangeShowState(SHOW_STATE.Empty_State);
        ChangeOpenTheDoorFlag(true);
        
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
        //added furniture interact process.
        if ((newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE) || (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE))
        {
            FurniControlManager.instance.PutOnOffFurniInteract(true);
        }
    }

    /// <summary>
    /// Starts the frisbee or ball game for the goods type, then hides the windows, stops dog
    /// calling and releases the camera; other types only do the latter.
    /// </summary>
    void DogsToy(int ID)
    {
        switch (GoodsManager.instance.Good_GetDictInfo(ID).ItemType)
        {
            case "frisbee":
                PlayFrisbee();
                break;
            case "ball":
                PlayerBall();
                break;
            default:
                break;
        }
        ShowHideAllWindow(false);
        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        DogsCameraContorl.instance.CameraPutOff();
    }

	private void PlayToy(GoodsManager.GoodItem toy, string unique)
	{

        // Toy.Scene lists the scenes where the toy may be used. The current scene number must
        // appear in it; otherwise the message names the first allowed scene.
        if (!HelperTool.SplitterContainString(toy.Scene, ((int)newGameMain.instance.curScene).ToString()))
        {
            // With Scene "3,5" and current scene 4, the message names SCENE_NAME[3].
            ExcptionWindowShow(DogsGameDefines.CANNOT_USE_THE_PROP_IN_SCENE.Replace("XX", DogsGameDefines.SCENE_NAME[int.Parse(toy.Scene.Split(',')[0])]), true);
            return;
        }
		
		PtCntUserDogInfo userinfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
		
		// Data03 holds the bones needed to play; the dog must have at least that many.
		if (userinfo.Bones < int.Parse(toy.Data03))
		{
			ExcptionWindowShow(DogsGameDefines.INTERACT__NOT_Encough, true);
			return ;
		}
		
		// The dog is made to stand and all input that could interrupt is switched off before the
		// toy game starts.
		newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_STAND);
		ShowHideAllWindow(false);
		PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
		MouseBehaviourManager.instance.PutOnOffMouseBehaviour(false);
		instance.ChangeOpenTheDoorFlag(false);
		
		// The toy and its unique are stored in fields because the repeating WaiteEnterRopeSkipping
		// call takes no arguments.
		PlayToyItem = toy;
		Toy_Unique = unique;
		Toy_flag = false;
		UITutorial.instance.ClearCurTutorial();
		// Polls every 0.03 s until the stand animation has started, then launches the game.
		InvokeRepeating("WaiteEnterRopeSkipping", 0, 0.03f);
	}
	
	/// <summary>
	/// Runs in two phases: the first tick that sees the stand idle animation under way only sets
	/// Toy_flag, and a later tick starts the game and stops the polling.
	/// </summary>
	void WaiteEnterRopeSkipping()
	{
		if ((Toy_flag == false) && (newGameMain.instance.selectDogManager.animation["golden_stand_idle"].normalizedTime != 0))
		{
			Toy_flag = true;
			return ;
		}
		if (Toy_flag == false)
			return ;
		// The show state is switched before the game method runs, so the game starts in
		// DogGame_State.
		ChangeShowState(SHOW_STATE.DogGame_State);
		switch (PlayToyItem.ItemType)
		{
			case "rope" :
			    Play_RopeSkipping(PlayToyItem, Toy_Unique);
			    break;
			case "toycookie" :
			    Play_ThrowCookies(PlayToyItem, Toy_Unique);
			    break;
			case "ball" :
			    Play_HeadBall(PlayToyItem, Toy_Unique);
			    break;
			case "pushball" :
			    Play_PushBall(PlayToyItem, Toy_Unique);
			    break;
			case "bowl" :
			    Play_GuessCup(PlayToyItem, Toy_Unique);
			    break;
			default :
				break;
		}
		// The repeat is cancelled after any type, including unknown ones, so polling never
		// continues past one launch.
		CancelInvoke("WaiteEnterRopeSkipping");
	}
}
