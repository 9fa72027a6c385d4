/*
 * Builds and manages the house screen's shop lists. It loads prefabs and scene widgets once, then
 * fills one shared UIScrollList with item tiles for the care, furniture, clothing and diamond/gold
 * tabs. Goods come from GoodsManager's sorted id lists and are kept only if they have an entry in
 * GameData's mall price table and their bag class matches shopshowname, the category taken from
 * the selected tab's name. Each category page keeps a cache of built containers plus a resume
 * index into the sorted list, so revisiting a tab re-adds cached tiles and scrolling can append
 * more. LoadingShopWindowInit must run first, since it allocates those per-page caches and finds
 * every widget the builders use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase
{
    #region function


    #region Store
    /// <summary>
    /// Shows the current furniture category. On the first visit it scans Furni_StortList from the
    /// start, building tiles until ShopTryPageItemNum are shown, and records in shopfurni_isload
    /// the index where scanning stopped. Later visits re-add the cached containers from
    /// shopfurni_list instead of rebuilding them. If the sorted list is empty the stored index
    /// stays 0, so the next call is treated as a first load again.
    /// </summary>
    private void CreateFurniShopItem()
    {
        #region 预先定义变量
        int page = (int)shopfurni_state;
        bool isUser = GameData.instance.CheckUserMember();
        Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
        #endregion
        int show_num = 0;
        //如果是首次加载的情况
        if (shopfurni_isload[page]<=0)
        {
            shopfurni_isload[page] = 0;
            int j;
            for (j = 0; j < GoodsManager.instance.Furni_StortList.Length && show_num < DogsGameDefines.ShopTryPageItemNum;j++)
            {
                // Goods with no mall price entry are skipped, because the prices passed below are
                // read from MallInfoList by id.
                if (!MallInfoList.ContainsKey(GoodsManager.instance.Furni_StortList[j]))
                    continue;

                GoodsManager.FurniItem cur_item=GoodsManager.instance.Furni_GetDictInfo(GoodsManager.instance.Furni_StortList[j]);
                // Category filter: only items whose lower-cased bag class equals the selected
                // tab's name are shown. Skipped items still advance j.
                if (cur_item.BagClass.ToLower() != shopshowname)
                    continue;
                show_num++;
                #region 生成shopitem
                UIListItemContainer uilistitem = CreatShopItem(cur_item.GoodsID,
                                                    MallInfoList[cur_item.GoodsID].CurrCashPrice,
                                                    MallInfoList[cur_item.GoodsID].CurrGoldPrice,
                                                    isUser,
                                                    cur_item.NeedRoleLevel,
                                                    cur_item.Describe,
                                                    cur_item.Icon,
                                                    1,
                                                    cur_item.Data07).AddComponent<UIListItemContainer>();

                // Each tile is cached for its page as well as added to the visible list, so a
                // later visit can re-add it without rebuilding.
                shopfurni_list[page].Add(uilistitem);
                good_list.AddItem(uilistitem);
                #endregion 
            }
            // j is the first index not yet examined, not the number of tiles shown;
            // AddOneFurniItem resumes scanning from here.
            shopfurni_isload[page] = j;
            
        }
        else  // 非首次加载
        {
            foreach (var item in shopfurni_list[page])
                good_list.AddItem(item);
        }


    }

    /// <summary>
    /// Appends up to ShopTryPageItemNum more furniture tiles for the current page. It continues the
    /// scan of Furni_StortList at the index saved in shopfurni_isload and saves the new stopping
    /// index afterwards, applying the same price and category filters as CreateFurniShopItem. Once
    /// the saved index reaches the list length, the loop adds nothing.
    /// </summary>
    private void AddOneFurniItem()
    {
        #region 预先定义变量
        int page = (int)shopfurni_state;

        int j = shopfurni_isload[page];
        int show_num = 0;
        bool isUser = GameData.instance.CheckUserMember();
        Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
        #endregion
        //////////////////寻找对应的下一个加入物品

        for (; j < GoodsManager.instance.Furni_StortList.Length && show_num < DogsGameDefines.ShopTryPageItemNum;j++)
        {
            if (!MallInfoList.ContainsKey(GoodsManager.instance.Furni_StortList[j]))
                continue;
            GoodsManager.FurniItem curr=GoodsManager.instance.Furni_GetDictInfo(GoodsManager.instance.Furni_StortList[j]);

            if (curr.BagClass.ToLower() != shopshowname)
                continue;
            show_num++;

            GameObject item = CreatShopItem(curr.GoodsID,
                                            MallInfoList[curr.GoodsID].CurrCashPrice,
                                            MallInfoList[curr.GoodsID].CurrGoldPrice,
                                            isUser,
                                            curr.NeedRoleLevel,
                                            curr.Describe,
                                            curr.Icon,
                                            1,
                                            curr.Data07);

            UIListItemContainer uilistitem_1 = item.AddComponent<UIListItemContainer>();
            shopfurni_list[page].Add(uilistitem_1);
            good_list.AddItem(uilistitem_1);
        }
        shopfurni_isload[page] = j;
    }


    /// <summary>
    /// Click handler for a furniture lock button; CreatShopItem wires it and puts the goods id in
    /// Data. When CheckIfSelect returns false, the item becomes the selection: it is previewed in
    /// the room, the bottom frame shows the unlock texts and item details, and Isneedunlock is set.
    /// When it returns true, the panel is moved back and an unlock confirmation is raised, with
    /// UnlockFurniShop and CancelBuyFurni as its confirm and cancel callbacks.
    /// </summary>
    public void ShopFurniUnLockClick(UIButton obj)
    {
        if (CheckIfSelect(obj))
        {
            PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            MyExceptionManager.instance.NoteAccountCommandUnLock(SelectTestFurniId, UnlockFurniShop , CancelBuyFurni);
        }
        else
        {
            // The id is stored before TestFurni and the detail note, which both use
            // SelectTestFurniId; the confirm path later unlocks this same id.
            SelectTestFurniId = (int)obj.Data;
            ShowHideBottomFrameObj(true);
            TestFurni(SelectTestFurniId);
            SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.UnLockBtnShowText);
            MyExceptionManager.instance.NoteBuyItemDetail(SelectTestFurniId);
            Isneedunlock = true;
        }
    }

    /// <summary>
    /// Confirm callback of the unlock prompt. It brings the panel forward again, then sends the
    /// unlock request for SelectTestFurniId only when CheckUnLockAcoount returns true.
    /// </summary>
    void UnlockFurniShop()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        if(MyExceptionManager.instance.CheckUnLockAcoount(SelectTestFurniId))
            NetControl.instance.netbase.UnlockBuyGoods(SelectTestFurniId);
    }

    /// <summary>
    /// Instantiates one tile from PlayControlShopItemBox for a cloth item (ShowState 2) or a
    /// furniture item (ShowState 1) and fills in the price, buy button, lock button, icon and buff
    /// display. The tile is named after GoodsID. For any other ShowState, the tile is returned
    /// after the price and lock setup but without an icon or buff. Data03 goes to the cloth buff
    /// helper or the furniture buff helper, depending on ShowState.
    /// </summary>
    private GameObject CreatShopItem(int GoodsID, int CashPrice, int GoldPrice, bool isMember, byte NeedRoleLevel, string Describe, string Icon, int ShowState, string Data03)
    {
        GameObject shopItem = (GameObject)Instantiate(PlayControlShopItemBox);
        shopItem.name = GoodsID.ToString();

        UIStateToggleBtn icurrencytype = HelperTool.FindChildTransform(shopItem, "GoldOrDiamond").GetComponent<UIStateToggleBtn>();
        // A positive gold price keeps the toggle's default face and may be discounted for members.
        // A zero or negative gold price flips the toggle to its other currency face.
        if (GoldPrice > 0)
        {
            if (isMember == true)
            {
                GoldPrice = (int)(GoldPrice * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                // Truncating to int can reach zero for small prices. For example, a price of 1
                // scaled by any factor below 1 becomes 0 and is raised back to 1, so a discounted
                // gold price is never below 1.
                if (GoldPrice < 1)
                    GoldPrice = 1;
            }
        }
        else
            icurrencytype.ToggleState();

        // The toggle only displays the currency, so it is kept from responding to input.
        icurrencytype.controlIsEnabled = false;

        // Cash and gold are summed into the single cost label; for example, cash 0 and gold 30
        // shows 30.
        HelperTool.FindChildTransform(shopItem, "Item_Cost").GetComponent<SpriteText>().Text = (CashPrice + GoldPrice).ToString();

        UIButton Buy = HelperTool.FindChildTransform(shopItem, "ShopItemBuyBtn").GetComponent<UIButton>();
        // The buy button carries the goods id in Data and dispatches by method name on this
        // component. The handler chosen depends on ShowState, and any other value leaves
        // methodToInvoke unset here.
        Buy.Data = GoodsID;
        Buy.scriptWithMethodToInvoke = this;
        if (ShowState == 2)
            Buy.methodToInvoke = "ShopTryClothClick";
        else
            if (ShowState == 1)
                Buy.methodToInvoke = "ShopViemFurniClick";

        // If this goods id matches cur_tryclothstate_id, the new tile's buy button is passed to
        // CheckIfSelect.
        if (cur_tryclothstate_id == GoodsID)
            CheckIfSelect(Buy);


        UIButton IsLockBtn = HelperTool.FindChildTransform(shopItem, "Lock_Btn").GetComponent<UIButton>();
        // An item is locked only when its required level is above the role's level and its id
        // string is not in RoleInfo.UnlockGoods. Otherwise the Lock_Btn child is left as it comes
        // from the prefab.
        if (NeedRoleLevel > GameData.instance.RoleInfo.Level &&
            !GameData.instance.RoleInfo.UnlockGoods.Contains(GoodsID.ToString()))
        {
            IsLockBtn.Data = GoodsID;
            IsLockBtn.scriptWithMethodToInvoke = this;
            ///用于CLOTH
            if (ShowState == 2)
                IsLockBtn.methodToInvoke = "ShopClothUnLockClick";
            if (ShowState == 1)
                IsLockBtn.methodToInvoke = "ShopFurniUnLockClick";

            // The label is the level text followed by the required level number. The button is
            // renamed with the id, so each tile's lock button gets a distinct name, and it is
            // moved to a fixed local position on the tile.
            IsLockBtn.Text = DogsGameDefines.Buy_Level_SHOW_Text + NeedRoleLevel;
            IsLockBtn.name = "LockBtn" + GoodsID;
            IsLockBtn.transform.localPosition = new Vector3(0, 30f, -20f);
        }

        GameObject topic;
        // Icons live in a separate resource folder for each kind and are loaded by the lower-cased
        // Icon name.
        if (ShowState == 2)
            topic = HelperTool.NewGameObject("New Prefab/clothes/" + Icon.ToLower());
        else
            if (ShowState == 1)
                topic = HelperTool.NewGameObject("New Prefab/furniture/" + Icon.ToLower());
            else
            {
                Debug.Log("!!Cannot Find Icon ");
                return shopItem;
            }

        // Parenting the icon to the tile makes it move with the tile and be destroyed with it.
        topic.transform.parent = shopItem.transform;
        topic.transform.localPosition = new Vector3(0, 20f, -15f);

        if (ShowState == 2)
            BufferSetting(Data03, "CareBufferIcon", "Item_Buffer_1", shopItem);
        if (ShowState == 1)
            Buffer2Setting_Data7(Data03, "Item_Buffer_1", shopItem);

        return shopItem;
    }

    #endregion
    #region ShopItemFunction
    /// <summary>
    /// The tutorial trigger receives the current screen state and the new care state, and only then
    /// is the state stored. ChangeShopDiamondState below does the same for shopdiamond_state.
    /// </summary>
    private void ChangeShopCareState(SHOP_CARE_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate,(int)state);
        shopcare_state = state;
    }

    private void ChangeShopDiamondState(SHOP_DIAMOND_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        shopdiamond_state = state;
    }
    #endregion

    #region LoadingShopWindowInit
    /// <summary>
    /// One-time setup for the shop window. It loads cloth and furniture store data, finds the
    /// scene's shop panels, confirm-window labels and list widgets by name, and loads tile prefabs
    /// from Resources. It then resets every shop state to Empty_State and the pending purchase to
    /// defaults, allocates ten page slots per category, and wires the confirm window buttons. Each
    /// GameObject.Find and child lookup needs its object to exist in the scene or under
    /// BuyItemComfirmWindow.
    /// </summary>
    private void LoadingShopWindowInit()
    {
        #region LoadDate From DataBase 20100817
        LoadClothShopStore();
        LoadFurniStore();
        #endregion


        ShopBuyCrownSign = GameObject.Find("ShopBuyCrownSign").GetComponent<UIButton>();
        // The crown sign starts hidden, and the confirm window is recorded as not shown;
        // CareShopRadioBtnFunction checks that flag before clearing the confirmation.
        ShopBuyCrownSign.Hide(true);
        IsBuyComFirmShowFlag = false;
        
        #region 弹出式相关物品
        CareShopWindow = FindPanel("CareShopWindow");
        DiamondShopWindow = FindPanel("DiamondShopWindow");
        ShopWindow = FindPanel("Shop Window");
        #endregion

        #region 弹出式确认窗口的Buy Comfirm Window相关
        BuyItemComfirmWindow = FindPanel("BuyItemWindow");
        BuyItemNeedLevel = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemNeedLevel").GetComponent<SpriteText>();
        BuyItemName = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemNane").GetComponent<SpriteText>();
        BuyItemDetail = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyItemDetail").GetComponent<SpriteText>();
        BuyItemBoxBg = GameObject.Find("BuyItemBoxBg");
        #endregion

        Gold_Item = Resources.Load("New Prefab/LittleSquareItem/Gold_Item");
        Diamond_Item = Resources.Load("New Prefab/LittleSquareItem/Diamond_Item_En");
        shopitembox = Resources.Load("New Prefab/LittleSquareItem/ShopItemBox");
        empty_item = Resources.Load("New Prefab/LittleSquareItem/EmptyItem");
        ShopItemEmpty=GameObject.Find("ShopItemEmptyBtn");
        lockBtn = Resources.Load("New Prefab/LittleSquareItem/LockBtn");
        
        
        #region 在确认界面下放的 数量 价格等文本，用于显示
        buy_num = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "BuyNumText").GetComponent<UITextField>();
        buy_item_cost = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "CostText_txt").GetComponent<SpriteText>();
        buy_item_pay_way = HelperTool.FindChildTransform(BuyItemComfirmWindow.gameObject, "PayByGoldOrDiamond").GetComponent<UIStateToggleBtn>();
        buy_num.controlIsEnabled = false;
        #endregion

        #region 用于主显示界面的List and Empty Class
        shopitem_list = GameObject.Find("ShopItem_List").GetComponent<UIScrollList>();
        // Registers ChangePagePointer to run whenever the list snaps to an item. The five pointer
        // buttons created next are the ones later passed to SetPointPageSlider.
        shopitem_list.AddItemSnappedDelegate(ChangePagePointer);

        ShopPointerBtnS=CreatPoints(GameObject.Find("ShopsPointers"),5);
        
        // shop_mover is the template for page containers; the builders clone it once for every
        // eight tiles.
        shop_mover = GameObject.Find("ShopList_Mover").GetComponent<UIListItemContainer>();

        #endregion

        shopshowname = string.Empty;
        #region Store Stroage
        buy_num.SetFocusDelegate(FocusOnBuyNum);
        buy_num.SetLoseFocusDelegate(LostFocusOnBuyNum);
        #endregion
        shop_state = SHOP_STATE.Empty_State;
        shopfurni_state = SHOP_FURNI_STATE.Empty_State;
        shopcare_state = SHOP_CARE_STATE.Empty_State;
        shopcloth_state = SHOP_CLOTH_STATE.Empty_State;
        shopdiamond_state = SHOP_DIAMOND_STATE.Empty_State;

        // Pending purchase defaults: no item (id -1), quantity 1, zero cost, paid in gold.
        buyinfo.id = -1;
        buyinfo.itemcost = 0;
        buyinfo.mallid = 0;
        buyinfo.num = 1;
        buyinfo.moneytype = EnumMoneyType.EMT_Gold;
        // The pay-way toggle is flipped when it is in state 1, to match the gold default set just
        // above.
        if (buy_item_pay_way.StateNum == 1)
            buy_item_pay_way.ToggleState();

        #region page 设置初始化
        // Ten slots per category. Each shop state is cast to int and used as the page index into
        // these lists and arrays, so every state value used as a page must be below 10. Care pages
        // also get a tile counter in shopcare_pageindex; diamond pages track a bool instead of a
        // scan index.
        for (int i = 0; i < 10;i++)
		{
            shopcare_list.Add(new List<UIListItemContainer>());
            shopcare_isload[i] = 0;
            shopcare_pageindex[i] = 0;

            shopfurni_list.Add(new List<UIListItemContainer>());
            shopfurni_isload[i] = 0;

            shopcloth_list.Add(new List<UIListItemContainer>());
            shopcloth_isload[i] = 0;

            shopdiamond_list.Add(new List<UIListItemContainer>());
            shopdiamond_isload[i] = false;
        }
		#endregion
        #region 用于设定按键的逻辑
        // Buttons are bound by method name. The BuyDiamond button under PlayerExtend routes to
        // PlayerBuyDiamond, and the add, plus and confirm buttons of the confirm window all route
        // to ShopBuyGoods.
        SetButtonMedthod("PlayerExtend", "BuyDiamond", "PlayerBuyDiamond");
        SetButtonMedthod(BuyItemComfirmWindow.gameObject, "AddBuyNum", "ShopBuyGoods");
        SetButtonMedthod(BuyItemComfirmWindow.gameObject, "PlusBuyNum", "ShopBuyGoods");
        SetButtonMedthod(BuyItemComfirmWindow.gameObject, "ComfitBuyBtn", "ShopBuyGoods");
        #endregion
    }
    #endregion
    #region 显示/隐藏购物物品窗口按钮
    /// <summary>
    /// The list is hidden by moving it far above the view rather than deactivating it, so its items
    /// stay in place for the next show.
    /// </summary>
    public void ShowHideShopItemList(bool ishow)
    {
        if (ishow == true)
            shopitem_list.transform.localPosition = new Vector3(-5f, -40f, 0f);
        else
            shopitem_list.transform.localPosition = new Vector3(-5f, 1000f, 0f);
    }
    #endregion
    #region 打开购物的按钮处理
    public void PlayerBuyDiamond(UIButton btn)
    {
        EmptyAccountBuyDiamondFun();

    }
    #endregion
    #region CreateShopItem
    /// <summary>
    /// Care tab radio handler. It reacts only when a button turns on, then clears an open purchase
    /// confirmation and takes the category from the button's name. It updates the care state,
    /// rebuilds the visible list from the page cache or a fresh scan, and scrolls to the first
    /// entry.
    /// </summary>
    private void CareShopRadioBtnFunction(IUIObject obj)
    {
        UIRadioBtn _tempRadioObj = (UIRadioBtn)obj;

        if (_tempRadioObj.Value == false)//只监听开启为TRUE状态
            return;
        if (IsBuyComFirmShowFlag == true)
            BuyComfirmInfoClear();

        // Drops the first ten characters of the button name; for example, a tab named
        // ShopLabel_Diamond yields diamond. The result must equal the lower-cased BagClass of the
        // goods to be shown.
        shopshowname = _tempRadioObj.name.Substring(10).ToLower(); //用于创建物品时候使用
        ChangeShopCareState(GetShopCareStateByName(shopshowname));

        // If the name maps to state 0, the handler stops here and the current list is left
        // untouched.
        if (shopcare_state == 0)
            return;
        // This tab passes false here, and its containers stay cached in shopcare_list for
        // re-adding. The diamond tab passes true and rebuilds its tiles on every visit.
        shopitem_list.ClearList(false);
        CreateCareShopItem();
        
        // Scrolling happens only when the list has entries, so item 0 of an empty list is never
        // addressed.
        if (shopitem_list.Count > 0)
            shopitem_list.ScrollToItem(0, 0);
    }

    /// <summary>
    /// Diamond tab radio handler. After the same on-only check and name parsing, it clears the list
    /// and rebuilds it from scratch with diamond packs or gold items, chosen by the raw object
    /// name. Unlike the care tab, it does not clear an open purchase confirmation.
    /// </summary>
    private void DiamondShopRadioBtnFunction(IUIObject obj)
    {
        UIRadioBtn _tempRadioObj = (UIRadioBtn)obj;
        if (_tempRadioObj.Value == false)//只监听开启为TRUE状态
            return;

        shopshowname = _tempRadioObj.name.Substring(10).ToLower(); //用于创建物品时候使用
        ChangeShopDiamondState(GetShopDiamondStateByName(shopshowname));
        if (shopdiamond_state == 0)
            return;
        shopitem_list.ClearList(true);

        if (obj.name == "ShopLabel_Diamond")
        {
            CreateDiamondItem();
        }
        if (obj.name == "ShopLabel_Gold")
        {
            // The exchange-award message is shown on every visit while NeverExChangeGoldFlag is
            // set, and the gold items are built either way.
            if (GameData.instance.NeverExChangeGoldFlag)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShowExhcangeAwardText);
            }
            CreateGoldItem();
        }
    }

    /// <summary>
    /// Polled scroll check that appends care pages lazily. It does nothing outside the care,
    /// furniture and diamond screens, and it acts only in the care shop. Once the list is scrolled
    /// past position 1 and the saved scan index has not reached the end of Good_StortList, one more
    /// page is added.
    /// </summary>
    private void ShopListCheckUpdate()
    {
        if ((this.cur_showstate != SHOW_STATE.CareShop_State) &&
               (this.cur_showstate != SHOW_STATE.FurniShop_State) &&
               (this.cur_showstate != SHOW_STATE.DiamondShop_State))
            return;

        //当ScrollBar在指定位置刷新当前页面
        if ((shopitem_list.ScrollPosition > 1) && (shop_state == SHOP_STATE.Care_State))
        {
            if (shopcare_isload[(int)shopcare_state] < GoodsManager.instance.Good_StortList.Length)
                AddOneCareItem();
        }


    }
    #endregion
    #region /////CreatControl Person/////

    /// <summary>
    /// Shows the current care category as pages of up to eight tiles. On the first visit it scans
    /// Good_StortList and builds tiles into page containers cloned from shop_mover. It stops once
    /// SHOP_REFLASH_PAGE full pages are listed and stores the next index to scan in shopcare_isload
    /// for AddOneCareItem. Later visits re-add the cached pages instead. The page indicator is
    /// refreshed in both cases.
    /// </summary>
    private void CreateCareShopItem()
    {
        int page = (int)shopcare_state;

        if (shopcare_isload[page] <= 0)
        {
            // The size comes from the whole goods dictionary, not the filtered category, so it is
            // an upper bound on pages; for example, 20 goods gives 20 / 8 + 1 = 3 slots.
            int whole_page = GoodsManager.instance.Good_dictList.Count / 8 + 1;
            shopcare_pageindex[page] = 0;
            Vector3 pos = new Vector3(0, 0, 0);
            UIListItemContainer[] uilistitem = new UIListItemContainer[whole_page];
            bool isUser = GameData.instance.CheckUserMember();
            Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
            int i, gold, j;
            int show_num = 0;

            for (j = 0; j < GoodsManager.instance.Good_StortList.Length && show_num < DogsGameDefines.SHOP_REFLASH_PAGE; j++)
            {
                if (!MallInfoList.ContainsKey(GoodsManager.instance.Good_StortList[j]))
                    continue;
                GoodsManager.GoodItem curr = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[j]);
                if (curr.BagClass.ToLower() != shopshowname)
                    continue;                    

                GameObject shopItem = (GameObject)Instantiate(shopitembox);
                shopItem.name = curr.GoodsID.ToString();
                HelperTool.FindChildTransform(shopItem, "ShopItemName").GetComponent<SpriteText>().Text = curr.Describe;
                if (MallInfoList.ContainsKey(curr.GoodsID))
                {
                    i = MallInfoList[curr.GoodsID].CurrCashPrice;
                    gold = MallInfoList[curr.GoodsID].CurrGoldPrice;
                }
                else
                {
                    i = curr.CashPrice;
                    gold = curr.GoldPrice;
                }
                UIStateToggleBtn icurrencytype = HelperTool.FindChildTransform(shopItem, "GoldOrDiamond").GetComponent<UIStateToggleBtn>();
                // Here a positive gold price flips the currency toggle and may be discounted for
                // members, with the same minimum of 1 as CreatShopItem.
                if (gold > 0)
                {
                    icurrencytype.ToggleState();
                    if (isUser == true)
                    {
                        gold = (int)(gold * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                        if (gold<1)
                            gold = 1;
                    }
                }

                icurrencytype.controlIsEnabled = false;
                Transform child;
                HelperTool.FindChildTransform(shopItem, "Item_Cost").GetComponent<SpriteText>().Text = (i + gold).ToString();
                //公用一个Prefab刷一个Icon出来  缩小文件体积
                GameObject topic = HelperTool.NewGameObject("New Prefab/Goods/" + curr.Icon.ToLower());
                // The icon goes under the buy button child rather than the tile root.
                child = HelperTool.FindChildTransform(shopItem, "ShopItemBuyBtn");
                topic.transform.parent = child;
                topic.transform.localPosition = new Vector3(0, 20f, -15f);
                topic.layer = 8;
                UIButton Buy = child.GetComponent<UIButton>();
                Buy.Data = curr.GoodsID;
                Buy.scriptWithMethodToInvoke = this;
                Buy.methodToInvoke = "ShopBuyGoods";

                // Buff icons are shown for every bag class except other and toy, and for those two
                // as well when ItemType is item.
                if ((curr.BagClass != "other" && curr.BagClass != "toy") || (curr.ItemType == "item"))
                    BufferSetting(curr.Data03, "CareBufferIcon", "Item_Buffer_1", shopItem);

                UIButton IsLockBtn = HelperTool.FindChildTransform(shopItem, "Lock_Btn").GetComponent<UIButton>();
                if (curr.NeedRoleLevel > GameData.instance.RoleInfo.Level &&
                    !GameData.instance.RoleInfo.UnlockGoods.Contains(curr.GoodsID.ToString()))
                {
                    IsLockBtn.Data = curr.GoodsID;
                    IsLockBtn.scriptWithMethodToInvoke = this;
                    IsLockBtn.methodToInvoke = "UnlockShopClick";

                    IsLockBtn.Text = DogsGameDefines.Buy_Level_SHOW_Text + curr.NeedRoleLevel;
                    IsLockBtn.name = "LockBtn" + curr.GoodsID;
                    IsLockBtn.transform.localPosition = new Vector3(0, 30f, -20f);
                }

                // Page layout: index % 8 == 0 starts a new container with the first row at y 101,
                // and index % 4 == 0 inside a page moves to the second row at y -101. Each tile
                // sits 175 to the right of the previous one. For example, the sixth tile of a page
                // (index 5) lands at x -264 + 175 = -89, y -101.
                if (shopcare_pageindex[page] % 8 == 0)
                {
                    uilistitem[shopcare_pageindex[page] / 8] = (UIListItemContainer)Instantiate(shop_mover);
                    pos = new Vector3(-264, 101, -5);
                    uilistitem[shopcare_pageindex[page] / 8].name = shopcare_pageindex[page].ToString();
                }
                else
                {
                    if (shopcare_pageindex[page] % 4 == 0)
                        pos = new Vector3(-264, -101, -5);
                }



                shopItem.transform.parent = uilistitem[shopcare_pageindex[page] / 8].transform;
                shopItem.transform.localPosition = pos;
                pos.x += 175;
                // shopcare_pageindex counts the tiles placed in this category across calls, so the
                // page math continues where the previous call stopped.
                shopcare_pageindex[page]++;


                // A container is listed and cached only when its eighth tile is placed, and
                // show_num counts these full pages toward SHOP_REFLASH_PAGE.
                if (shopcare_pageindex[page] % 8 == 0)
                {
                    show_num++;
                    shopitem_list.AddItem(uilistitem[(shopcare_pageindex[page] - 1) / 8]);
                    shopcare_list[page].Add(uilistitem[(shopcare_pageindex[page] - 1) / 8]);
                }


            }
           
            // This runs when the scan ran out of goods before filling SHOP_REFLASH_PAGE pages, so
            // a partly filled last page still gets listed. If that page has fewer than four tiles,
            // an empty filler goes at x 264 on the first row, next to where the fourth slot (x
            // 261) would be.
            if (show_num < DogsGameDefines.SHOP_REFLASH_PAGE)
            {
                if (shopcare_pageindex[page] % 8 != 0)
                {
                    if (shopcare_pageindex[page] % 8 < 4)
                    {
                        GameObject topic = (GameObject)Instantiate(empty_item);
                        topic.transform.parent = uilistitem[(shopcare_pageindex[page] - 1) / 8].transform;
                        pos.x = 264f;
                        topic.transform.localPosition = pos;
                    }
                }
                if (shopcare_pageindex[page] % 8 != 0)
                {
                    shopitem_list.AddItem(uilistitem[(shopcare_pageindex[page] - 1) / 8]);
                    shopcare_list[page].Add(uilistitem[(shopcare_pageindex[page] - 1) / 8]);
                }
            }
            // j is one past the last examined index, or the point where scanning stopped after the
            // last full page.
            shopcare_isload[page] = j;
        }
        else
        {
            foreach (var index in shopcare_list[page])
                shopitem_list.AddItem(index);
        }

        SetPointPageSlider(ShopPointerBtnS);
    }

    /// <summary>
    /// Appends one page for the current care category, continuing from the scan index and tile
    /// counter that CreateCareShopItem saved. It places tiles with the same layout until a page of
    /// eight is complete, then lists and caches that page and stops. If the goods run out first,
    /// the partial page is listed as in CreateCareShopItem.
    /// </summary>
    private void AddOneCareItem()
    {
        #region 预先定义变量
        int page = (int)shopcare_state;

        int j = shopcare_isload[page];
        UIListItemContainer uilistitem = new UIListItemContainer();
        Vector3 pos = Vector3.zero;
        bool isfind = false;

        bool isUser = GameData.instance.CheckUserMember();
        Dictionary<int, PtCntGoodsMallInfo> MallInfoList = GameData.instance.MallInfoList;
        int i;
        int gold;
        #endregion
        //////////////////寻找对应的下一个加入物品

        for (; j < GoodsManager.instance.Good_StortList.Length && !isfind; j++)
        {
            if (!MallInfoList.ContainsKey(GoodsManager.instance.Good_StortList[j]))
                continue;
            
            GoodsManager.GoodItem curr = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[j]);
            if (curr.BagClass.ToLower() != shopshowname)
                continue;

            GameObject shopItem = (GameObject)Instantiate(shopitembox);
            shopItem.name = curr.GoodsID.ToString();
            HelperTool.FindChildTransform(shopItem, "ShopItemName").GetComponent<SpriteText>().Text = curr.Describe;

            if (MallInfoList.ContainsKey(curr.GoodsID))
            {
                i = MallInfoList[curr.GoodsID].CurrCashPrice;
                gold = MallInfoList[curr.GoodsID].CurrGoldPrice;
            }
            else
            {
                i = curr.CashPrice;
                gold = curr.GoldPrice;
             }


            UIStateToggleBtn icurrencytype = HelperTool.FindChildTransform(shopItem, "GoldOrDiamond").GetComponent<UIStateToggleBtn>();
            if (gold > 0)
            {
                icurrencytype.ToggleState();
                if (isUser == true)
                {
                    gold = (int)(gold * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                    if (gold<1)
                        gold = 1;
                }
            }

            icurrencytype.controlIsEnabled = false;
            Transform child;
            HelperTool.FindChildTransform(shopItem, "Item_Cost").GetComponent<SpriteText>().Text = (i + gold).ToString();
            GameObject topic = HelperTool.NewGameObject("New Prefab/Goods/" + curr.Icon.ToLower());
            child = HelperTool.FindChildTransform(shopItem, "ShopItemBuyBtn");
            topic.transform.parent = child;
            topic.transform.localPosition = new Vector3(0, 20f, -15f);
            topic.layer = 8;
            UIButton Buy = child.GetComponent<UIButton>();
            Buy.Data = curr.GoodsID;
            Buy.scriptWithMethodToInvoke = this;
            Buy.methodToInvoke = "ShopBuyGoods";

            // Buff icons are shown unless the bag class is other, and also when ItemType is item.
            if ((curr.BagClass != "other") || (curr.ItemType == "item"))
                BufferSetting(curr.Data03, "CareBufferIcon", "Item_Buffer_1", shopItem);

            UIButton IsLockBtn = HelperTool.FindChildTransform(shopItem, "Lock_Btn").GetComponent<UIButton>();
            if (curr.NeedRoleLevel > GameData.instance.RoleInfo.Level &&
                !GameData.instance.RoleInfo.UnlockGoods.Contains(curr.GoodsID.ToString()))
            {
                IsLockBtn.Data = curr.GoodsID;
                IsLockBtn.scriptWithMethodToInvoke = this;
                IsLockBtn.methodToInvoke = "UnlockShopClick";
                IsLockBtn.Text = DogsGameDefines.Buy_Level_SHOW_Text + curr.NeedRoleLevel;
                IsLockBtn.name = "LockBtn" + curr.GoodsID;
                IsLockBtn.transform.localPosition = new Vector3(0, 0f, -20f);
            }



            // Same page layout as CreateCareShopItem; a new container is cloned only when the
            // saved tile count is a multiple of eight.
            if (shopcare_pageindex[page] % 8 == 0)
            {
                uilistitem = (UIListItemContainer)Instantiate(shop_mover);
                pos = new Vector3(-264, 101, -5);
                uilistitem.name = shopcare_pageindex[page].ToString();
            }
            else
            {
                if (shopcare_pageindex[page] % 4 == 0)
                    pos = new Vector3(-264, -101, -5);
            }



            shopItem.transform.parent = uilistitem.transform;
            shopItem.transform.localPosition = pos;
            pos.x += 175;
            shopcare_pageindex[page]++;


            if (shopcare_pageindex[page] % 8 == 0)
            {

                shopitem_list.AddItem(uilistitem);
                shopcare_list[page].Add(uilistitem);

                isfind = true;
            }
        }
        if (!isfind)
        {
            if (shopcare_pageindex[page] % 8 != 0)
            {
                if (shopcare_pageindex[page] % 8 < 4)
                {
                    GameObject topic = (GameObject)Instantiate(empty_item);
                    topic.transform.parent = uilistitem.transform;
                    pos.x = 264f;
                    topic.transform.localPosition = pos;
                }
            }
            if (shopcare_pageindex[page] % 8 != 0)
            {
                shopitem_list.AddItem(uilistitem);
                shopcare_list[page].Add(uilistitem);
            }
        }
        // Saving j lets the next scroll-triggered call resume after the last examined goods id.
        shopcare_isload[page] = j;
    }

    /// <summary>
    /// Builds the diamond pack tiles from DiamondInfoConfig.DimondInfoList in list order, eight per
    /// page, using the two-row layout with a 176 step. Each buy button carries the pack's ProductID
    /// for BuyDimondCall. Listed pages are also added to the cache of the current diamond page.
    /// </summary>
    private void CreateDiamondItem()
    {
        // Only 2 page containers are allocated, so more than 16 diamond packs would index past the
        // array. A trailing partial page is added after the loop.
        int show_num = 2;
        int pageindex = 0;
        Vector3 pos = new Vector3(0, 0, 0);
        UIListItemContainer[] uilistitem = new UIListItemContainer[show_num];
        foreach (DiamondInfoConfig.DimondInfo item in DiamondInfoConfig.DimondInfoList)
        {
            GameObject topic = HelperTool.NewGameObject("New Prefab/diamond/" + item.ItemName);
            // A missing icon prefab ends the whole build. Pages already listed stay, but tiles on
            // the unfinished page are never listed and the page indicator is not refreshed.
            if (topic == null)
            {
                Debug.Log("AsK Marvin for " + item.ItemName);
                return;
            }
            GameObject shopItem = (GameObject)Instantiate(Diamond_Item);
            shopItem.name = item.ItemName;
            // The pack size is converted to text by concatenation, and the price is shown with two
            // decimals, so 4.5 shows as 4.50.
            HelperTool.FindChildTransform(shopItem, "Diamod_Num").GetComponent<SpriteText>().Text = item.Num + "";

            HelperTool.FindChildTransform(shopItem, "Diamond_Cost").GetComponent<SpriteText>().Text = item.Price.ToString("F2");

            GameObject child = HelperTool.FindChildGameObject(shopItem, "ShopItemBuyBtn");
            topic.transform.parent = shopItem.transform;
            topic.transform.localPosition = new Vector3(0, 20f, -5f);
            topic.layer = 8;
            UIButton Buy = (UIButton)child.GetComponent("UIButton");
            Buy.Data = item.ProductID;
            Buy.scriptWithMethodToInvoke = this;
            Buy.methodToInvoke = "BuyDimondCall";

            if (pageindex % 8 == 0)
            {
                uilistitem[pageindex / 8] = (UIListItemContainer)Instantiate(shop_mover);
                pos = new Vector3(-264, 101, -5);
                uilistitem[pageindex / 8].name = pageindex.ToString();
            }
            else
            {
                if (pageindex % 4 == 0)
                    pos = new Vector3(-264, -101, -5);
            }


            shopItem.transform.parent = uilistitem[pageindex / 8].transform;
            shopItem.transform.gameObject.layer = 8;
            shopItem.transform.localPosition = pos;
            pos.x += 176;
            pageindex++;


            if (pageindex % 8 == 0)
            {
                shopitem_list.AddItem(uilistitem[(pageindex - 1) / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(uilistitem[(pageindex - 1) / 8]);
            }

        }
        // Lists the last partial page. When the count is an exact multiple of eight, that page was
        // already listed inside the loop, and with no packs at all nothing is added.
        if (pageindex % 8 != 0)
        {
            shopitem_list.AddItem(uilistitem[(pageindex - 1) / 8]);
            shopdiamond_list[(int)shopdiamond_state].Add(uilistitem[(pageindex - 1) / 8]);
        }
        SetPointPageSlider(ShopPointerBtnS);

    }


    #endregion
    #endregion
}
