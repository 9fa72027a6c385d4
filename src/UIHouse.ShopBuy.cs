/*
 * Builds and runs the buying side of the house screen and its friends list. CreateGoldItem lays
 * gold packages out in pages of eight and wires each buy button to BuyGoldCall. BuyGoldCall stores
 * the amount in gold_num, and MallBuyGoldComFirm sends it once the note window is confirmed.
 * ShopBuyGoods drives a confirmation panel through the shared buyinfo record, and
 * BuyComfirmInfoClear resets that record and destroys by name the objects it created. The friends
 * part switches tabs by radio button name, shows the sorted friend list ten rows at a time and
 * tags each row with the friend ID so that login changes can find it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>  
/// 狗窝 /// </summary>
public partial class UIHouse : UIBase
{
    #region 钻石商店
    private void CreateGoldItem()
    {
        //生成一个新罐头
        const int _num = 2;
        // Count of items placed so far. It picks the page (npushnum / 8), the row (a new row
        // starts at each multiple of 4) and the page name.
        int npushnum = 0;
        // Local position of the next item on its page. It is reset only at the start of each row
        // and moves 176 to the right after each item.
        Vector3 vstart = new Vector3(0, 0, 0);
        // Room for two pages of eight items, so this layout covers up to sixteen entries.
        UIListItemContainer[] ui_shop_list = new UIListItemContainer[_num];
        foreach (MallGoldInfoConfig.MallGoldInfo m in MallGoldInfoConfig.MallGoldInfoList)
        {
            GameObject pBox, pIcon;

            // Amounts below 348000 get the bag prefab and all others the box prefab.
            if (m.GoldNum < 348000)
            {
                pIcon = HelperTool.NewGameObject("New Prefab/diamond/Gold_bag");
            }
            else
            {
                pIcon = HelperTool.NewGameObject("New Prefab/diamond/Gold_box");
            }

            if (pIcon == null)
            {
                Debug.Log("AsK Alex for gold icon ");
                // The method returns before the slider is set. Full pages already built stay
                // added, but a page still being filled is not added.
                return;
            }

            GameObject shop_item = (GameObject)Instantiate(Gold_Item);

            // Sets the price icon to state 1 so the cost displays as the gold price shown on the
            // next lines.
            HelperTool.FindChildTransform(shop_item, "Price_Icon").GetComponent<UIStateToggleBtn>().SetState(1);
            HelperTool.FindChildTransform(shop_item, "Diamod_Num").GetComponent<SpriteText>().Text = m.GoldNum + "";
            HelperTool.FindChildTransform(shop_item, "Diamond_Cost").GetComponent<SpriteText>().Text = m.GoldPrice.ToString();

            pBox = HelperTool.FindChildGameObject(shop_item, "ShopItemBuyBtn");
            pIcon.transform.parent = shop_item.transform;
            pIcon.transform.localPosition = new Vector3(0, 20, -5);
            pIcon.layer = 8;

            UIButton btn = (UIButton)pBox.GetComponent("UIButton");
            // BuyGoldCall reads the gold amount back from Data, so the amount the button carries
            // must match what is shown.
            btn.Data = m.GoldNum;
            btn.name = m.GoldPrice.ToString();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "BuyGoldCall";
            
            if (npushnum % 8 == 0)
            {
                // Item 0 of each page of eight creates a new page container named after its first
                // index, giving "0" and then "8". The first row starts at y = 101.
                ui_shop_list[npushnum / 8] = (UIListItemContainer)Instantiate(shop_mover);
                vstart = new Vector3(-264, 101, -5);
                ui_shop_list[npushnum / 8].name = (npushnum).ToString();
            }
            else if (npushnum % 4 == 0)
            {
                // Item 4 of a page starts the second row at y = -101. Other items keep the
                // position carried over from the previous item.
                vstart = new Vector3(-264, -101, -5);
            }

            shop_item.transform.parent = ui_shop_list[npushnum / 8].transform;
            shop_item.gameObject.layer = 8;
            shop_item.transform.localPosition = vstart;
            
            // The x positions in one row run -264, -88, 88, 264.
            vstart.x = vstart.x + 176;

            npushnum = npushnum + 1;
            // A page is added to the list only once its eighth item is placed. A last page with
            // fewer than eight items is added after the loop.
            if (npushnum % 8 == 0)
            {
                shopitem_list.AddItem(ui_shop_list[(npushnum - 1) / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(ui_shop_list[(npushnum - 1) / 8]);
            }
        }
        if (npushnum % 8 != 0)
        {
            // With 11 items, npushnum ends at 11. Page 0 was added inside the loop, and page 1
            // (items 8 to 10) is added here.
            shopitem_list.AddItem(ui_shop_list[npushnum / 8]);
            // The page is stored in the list for the current diamond sub-state, which must be a
            // valid index into shopdiamond_list (ClearAllShopData creates ten lists).
            shopdiamond_list[(int)shopdiamond_state].Add(ui_shop_list[npushnum / 8]);
        }
        SetPointPageSlider(ShopPointerBtnS);
    }

    public void BuyDimondCall(UIButton button)
    {
        // data holds a product ID string here. An empty ID skips the price limit check but still
        // goes on to the platform payment.
        if (((string)button.data).Length > DogsGameDefines.ZERO)
        {
            DiamondInfoConfig.DimondInfo di =
                DiamondInfoConfig.GetDiamondInfoByID((string)button.data);
            // A purchase priced above Big_Money_Limited is refused while IsPGMoneySet is on. The
            // message has its "|" replaced by the button text.
            if (GameData.instance.IsPGMoneySet && di.Price > DogsGameDefines.Big_Money_Limited)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText
                        .Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
                return;
            }

        }

        // Android and iPhone take separate paths. Any other platform does nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            PayMoneyHandler.Pay((string)button.data);
        }
                   
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Shows the connecting wait before the availability check, so the wait is shown even
            // when CanPurchaseCall returns false.
            OPCloseConectingWaiting(true, true);
            if (IAPInterface.CanPurchaseCall())
            {
                IAPInterface.BuyProCall((string)button.data);
            }
        }
    }

    public void BuyGoldCall(UIButton button)
    {

        // The amount is kept in a field because MallBuyGoldComFirm runs later from the note
        // window. A second click before confirming replaces it.
        gold_num = (int)button.data;
        if (!MyExceptionManager.instance.CheckBuyGoldAcount(gold_num))
        {
            return;
        }
        UINoteWindow uiNoteComFirm = new UINoteWindow();
        // The confirmation text has its "X" replaced by the amount, e.g. 5000 gives the text with
        // "5000" in place of X.
        uiNoteComFirm.note1 = DogsGameDefines.ComFirmMallBuyGoldNum.Replace("X", gold_num.ToString());
        uiNoteComFirm.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        uiNoteComFirm.UINoteWindowComFirmDele = MallBuyGoldComFirm;
        UINoteWindow.instance.AddOneShowToNoteList(uiNoteComFirm);
    }
    #endregion

    //发送购买信息
    private void MallBuyGoldComFirm()
    {
        // Uses gold_num as last set by BuyGoldCall.
        NetControl.instance.netbase.CashBuyMyGold(gold_num);
    }

    public void SendBuyProductID(string product)
    {
        // Must be called before SendBuyDiamondInfo, which sends this stored ID together with the
        // receipt info.
        mCurrentProductID = product;
    }

    /// <summary>
    /// 发送购买钻石的信息
    /// </summary>
    /// <param name="info"></param>
    public void SendBuyDiamondInfo(string info)
    {
        NetControl.instance.netbase.BuyCashOnApple(mCurrentProductID, info);
    }

    public void SendBuyFailInfo()
    {
        instance.ExcptionWindowShow(DogsGameDefines.BUY_DIAMOND_FAIL, true);
    }
    //解锁
    public void UnlockShopClick(UIButton btn)
    {
        // Data holds the goods ID, set where the lock button was built.
        int good_id = (int)btn.Data;
        UNLockShopItemComfirm(good_id);
    }


    public void AfterRuqeustUnlockShopSuccess(int goodid)
    {
        ClothAndFuriShopUnLockSucess();

        // The lock button is found by the name "LockBtn" plus the goods ID. It is disabled,
        // cleared and moved to z = -1000 instead of being destroyed.
        UIButton lockbtn = GameObject.Find("LockBtn" + goodid.ToString()).GetComponent<UIButton>();
        lockbtn.gameObject.collider.enabled = false;
        lockbtn.Text = string.Empty;
        lockbtn.transform.localPosition = new Vector3(0, 0, -1000);
    }

    public void ShopBuyGoods(UIButton btn)
    {
        // The buttons are told apart by object name. Any name not listed here opens the
        // confirmation window for the item carried in Data.
        if (btn.name == "AddBuyNum") //数量增加
        {
            buyinfo.num = buyinfo.num + DogsGameDefines.ONE;
            buy_num.Text = buyinfo.num.ToString();
            // The total is the count times the unit cost, e.g. 3 x 50 = 150.
            buy_item_cost.Text = (buyinfo.num * buyinfo.itemcost).ToString();
        }
        else if (btn.name == "PlusBuyNum") //数量减少
        {
            // The count never goes below one.
            if (buyinfo.num > DogsGameDefines.ONE)
            {
                buyinfo.num = buyinfo.num - DogsGameDefines.ONE;
            }
            buy_num.Text = buyinfo.num.ToString();
            buy_item_cost.Text = (buyinfo.num * buyinfo.itemcost).ToString();
        }
        else if (btn.name == "BackToShopBtn")
        {
            BuyComfirmInfoClear(); //还原界面现场,取消购买操作
        }
        else if (btn.name == "ComfitBuyBtn")
        {
            // The purchase request is sent only when CheckRoleAccount passes. The window is reset
            // either way.
            if (MyExceptionManager.instance.CheckRoleAccount(buyinfo.id))
            {
                NetControl.instance.netbase.ShopBuyGoods(DogsGameDefines.ZERO, buyinfo.id, buyinfo.num, buyinfo.moneytype);
            }
            BuyComfirmInfoClear(); //还原界面现场,取消购买操作
        }
        else //弹出购买确认窗口
        {
            ShowHideShopItemList(false);
            BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
            IsBuyComFirmShowFlag = true;
            // Data on a shop item button holds the goods ID.
            int goodsid = (int)btn.Data;
            buyinfo.id = goodsid;
            buyinfo.num = DogsGameDefines.ONE;
            buy_num.Text = buyinfo.num.ToString();
            // Placeholder unit cost of 100, replaced below when the goods ID is found in
            // GoodsManager. If it is not found, the window opens with empty text.
            buyinfo.itemcost = 100;
            BuyItemNeedLevel.Text = string.Empty;
            BuyItemName.Text = string.Empty;
            BuyItemDetail.Text = string.Empty;
            ShopBuyCrownSign.Hide(!GameData.instance.CheckUserMember());

            UIL2TypeWindow.instance.ShowHideBackBtn(true);
            UITutorial.instance.FinishCurTutorial();

            // The level text is read from the sibling "Item_Buffer_1" of the clicked button in the
            // shop list row.
            string needlevel = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Item_Buffer_1").GetComponent<SpriteText>().Text;

            if (GoodsManager.instance.Good_IsExistDictInfo(goodsid))
            {
                int icashprice_value, igoldprice_value;
                GoodsManager.GoodItem gi = GoodsManager.instance.Good_GetDictInfo(goodsid);
                // Current mall prices, when present, take precedence over the base prices from the
                // goods data.
                if (GameData.instance.MallInfoList.ContainsKey(goodsid))
                {
                    icashprice_value = GameData.instance.MallInfoList[goodsid].CurrCashPrice;
                    igoldprice_value = GameData.instance.MallInfoList[goodsid].CurrGoldPrice;
                }
                else
                {
                    icashprice_value = gi.CashPrice;
                    igoldprice_value = gi.GoldPrice;
                }
                int icostprice;
                // A positive cash price makes the item a cash purchase. Otherwise it is paid in
                // gold.
                if (icashprice_value > 0)
                {
                    buyinfo.moneytype = EnumMoneyType.EMT_Cash;
                    icostprice = icashprice_value;
                }
                else
                {
                    buyinfo.moneytype = EnumMoneyType.EMT_Gold;
                    if (GameData.instance.CheckUserMember())
                    {
                        // Members get the gold price scaled by MEMBERSHIP_LEVEL_DISCOUNT and
                        // truncated. With a factor of 0.8, a price of 25 becomes 20.
                        igoldprice_value = (int)(igoldprice_value * DogsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                    }
                    // Keeps the gold cost at least one, so a truncated price of 1 x 0.8 = 0 still
                    // costs 1.
                    icostprice = Mathf.Max(DogsGameDefines.ONE, igoldprice_value);
                    // Toggles the pay-way display for gold. BuyComfirmInfoClear toggles it back
                    // when StateNum is 1.
                    buy_item_pay_way.ToggleState();
                }

                buyinfo.itemcost = icostprice;
                buy_item_cost.Text = icostprice.ToString();
                BuyItemNeedLevel.Text = needlevel;

                GameObject ibuffer =
                    HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "CareBufferIconItem_Buffer_1");
                if (ibuffer != null)
                {
                    // The cloned buffer icon gets the name "CareBufferIconItem_Buffer_1(Clone)",
                    // which BuyComfirmInfoClear uses to find and destroy it.
                    GameObject bbuffer = (GameObject)UnityEngine.Object.Instantiate(ibuffer);
                    ibuffer = GameObject.Find("BuyItemIcon");
                    bbuffer.transform.parent = ibuffer.transform.parent;
                    bbuffer.transform.localPosition = ibuffer.transform.localPosition;
                }

                BuyItemName.Text = gi.Describe;
                BuyItemDetail.Text = gi.CNdescribe;
              
                // The item icon prefab path uses the lower-cased icon name. The object is renamed
                // so that BuyComfirmInfoClear can find and destroy it.
                GameObject shopitemobj = HelperTool.NewGameObject("New Prefab/Goods/" + gi.Icon.ToLower());
                shopitemobj.transform.parent = BuyItemBoxBg.transform; 
                shopitemobj.transform.localPosition = new Vector3(0, 20, -15);
                shopitemobj.name = "BuyItemComfirmObject";

                if (BuyItemDetail.Text == string.Empty)
                {
                    // An empty detail text is replaced by EDP_Null.
                    BuyItemDetail.Text = DogsGameDefines.EDP_Null;
                }
            }
        }
    }

    /// <summary>
    /// Undoes everything the confirmation window set up: it hides the window, shows the shop list
    /// again and resets buyinfo to id -1, count 1 and gold.
    /// </summary>
    private void BuyComfirmInfoClear()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        ShowHideShopItemList(true);
        ShopBuyCrownSign.Hide(true);
        IsBuyComFirmShowFlag = false;
        buyinfo.id = -1;
        buyinfo.mallid = 0;
        buyinfo.num = 1;
        buyinfo.itemcost = 0;
        buyinfo.moneytype = EnumMoneyType.EMT_Gold;
        BuyItemNeedLevel.Text = string.Empty;
        BuyItemName.Text = string.Empty;
        BuyItemDetail.Text = string.Empty;
        // Both lookups are by name, so they depend on the names given in ShopBuyGoods.
        GameObject.Destroy(GameObject.Find("BuyItemComfirmObject"));
        GameObject.Destroy(GameObject.Find("CareBufferIconItem_Buffer_1(Clone)"));

        // Restores the pay-way toggle that ShopBuyGoods flipped for gold items, so the next window
        // starts from state 0.
        if (buy_item_pay_way.StateNum == 1)
            buy_item_pay_way.ToggleState();
    }

    /// <summary>
    /// Data = -1 marks the field as showing the current count in placeholder color. Focusing clears
    /// it for typing.
    /// </summary>
    private void LostFocusOnBuyNum(UITextField tf)
    {
        // lose focus
        if (tf.Text.Length == DogsGameDefines.ZERO)
        {
            tf.Data = -1;
            tf.spriteText.Color = DogsGameDefines.WorldMesg_COLOR;
            tf.Text = buyinfo.num.ToString();
        }
        else
        {
            // Convert.ToInt32 throws FormatException on text that is not an integer.
            buyinfo.num = Convert.ToInt32(tf.Text);
        }
    }

    private void FocusOnBuyNum(UITextField tf)
    {
        // Only the placeholder state is cleared. Text the user typed stays when focus returns.
        if ((int)tf.Data == -1)
        {
            tf.Data = DogsGameDefines.ONE;
            tf.spriteText.Color = DogsGameDefines.WorldMesg_RoleName_COLOR;
            tf.Text = string.Empty;
        }
    }

    //设置属性
    private void SetItemProp_1(string prop, string control, GameObject parent)
    {
        // Parses the property string, then shows the enum member name without its first four
        // characters, followed by " +".
        AddDogsProp bp = DataAnalysis.DataAnalysis_1(prop);
        string show_string = System.Enum.GetName(typeof(EnumDogProp), bp.dog_prop).Substring(DogsGameDefines.FOUR) + " +";
        if (bp.percent == DogsGameDefines.ZERO)
        {
            show_string = show_string + bp.value.ToString();
        }
        else
        {
            // A percent value shows as value / (percent / 100) with "%", e.g. value 5 and percent
            // 100 give "5%". Otherwise the raw value is shown.
            show_string = show_string +
                        ((float)bp.value / (bp.percent / 100))
                        .ToString() + "%";
        }

        GameObject control_GameObject = HelperTool.FindChildGameObject(parent, control);
        SpriteText s = (SpriteText)control_GameObject.GetComponent("SpriteText");
        s.Text = show_string;
    }

    private SHOP_CARE_STATE GetShopCareStateByName(string name)
    {
        switch (name)
        {
            case "food":
                return SHOP_CARE_STATE.ShopCareFood_State;
            case "clean":
                return SHOP_CARE_STATE.ShopCareClean_State;
            case "medical":
                return SHOP_CARE_STATE.ShopCareMedical_State;
            case "toy":
                return SHOP_CARE_STATE.ShopCareToy_State;
            case "other":
                return SHOP_CARE_STATE.ShopCareOther_State;
            default:
                    // Any unknown name maps to Empty_State.
                    return SHOP_CARE_STATE.Empty_State;
        }
    }

    private SHOP_DIAMOND_STATE GetShopDiamondStateByName(string name)
    {
        switch (name)
        {
            case "diamond":
                return SHOP_DIAMOND_STATE.ShopDiamondDiamond_State;
            // "gold" and "diamond" both map to ShopDiamondDiamond_State.
            case "gold":
                return SHOP_DIAMOND_STATE.ShopDiamondDiamond_State;
            default:
                return SHOP_DIAMOND_STATE.Empty_State;
        }
    }

    private void OpenCloseCareShopWindow(bool isshow)
    {
        CareShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
    }

    private void OpenCloseFurniShopWindow(bool isshow)
    {
    }

    private void OpenCloseClothShopWindow(bool isshow)
    {
        ClothShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
    }
    
    private void OpenCloseDiamondShopWindow(bool isshow)
    {
        DiamondShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
    }

    public void ShopWindowCloseBtnClick(IUIObject btn)
    {
        // The confirmation window is closed first so that its objects and buyinfo are reset before
        // the shop list is cleared.
        if (IsBuyComFirmShowFlag)
        {
            BuyComfirmInfoClear(); //还原界面现场,取消购买操作
        }
        shopitem_list.ClearList(false);
        shopshowname = string.Empty;
        // Both helpers switch on the current shop_state, so they must run before shop_state is set
        // to Empty_State.
        ClosePanelByShopState(shop_state);//关闭所有面板
        CloseCurStateByShopState(shop_state);//关闭当前状态所有操作
        ChangeShowState(SHOW_STATE.Empty_State);
        shop_state = SHOP_STATE.Empty_State;
    }

    private void ClosePanelByShopState(SHOP_STATE state)
    {
        // Any other state, such as Empty_State, closes nothing.
        switch (state)
        {
            case SHOP_STATE.Care_State:
                OpenCloseCareShopWindow(false);
                break;
            case SHOP_STATE.Cloth_State:
                OpenCloseClothShopWindow(false);
                break;
            case SHOP_STATE.Furni_State:
                OpenCloseFurniShopWindow(false);
                break;
            case SHOP_STATE.Diamond_State:
                OpenCloseDiamondShopWindow(false);
                break;
        }
    }

    private void CloseCurStateByShopState(SHOP_STATE state)
    {
        switch (state)
        {
            case SHOP_STATE.Care_State:
                ChangeShopCareState(SHOP_CARE_STATE.Empty_State);
                break;
            case SHOP_STATE.Cloth_State:
                ChangeShopClothState(SHOP_CLOTH_STATE.Empty_State);
                break;
            case SHOP_STATE.Furni_State:
                ChangeShopFurniState(SHOP_FURNI_STATE.Empty_State);
                break;
            case SHOP_STATE.Diamond_State:
                ChangeShopDiamondState(SHOP_DIAMOND_STATE.Empty_State);
                break;
        }
    }

    private void OpenCloseShopWindow(bool isshow)
    {
        ShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
    }

    /// <summary>
    /// Rebuilds ten empty page lists per shop category and clears their load flags. The isload and
    /// pageindex arrays must have at least ten entries.
    /// </summary>
    public void ClearAllShopData()
    {
        shopcare_list.Clear();
        shopfurni_list.Clear();
        shopcloth_list.Clear();
        shopdiamond_list.Clear();
        for (int i = DogsGameDefines.ZERO; i < 10; i++)
        {
            shopcare_list.Add(new List<UIListItemContainer>());
            shopcare_isload[i] = DogsGameDefines.ZERO;
            shopcare_pageindex[i] = DogsGameDefines.ZERO;
            shopfurni_list.Add(new List<UIListItemContainer>());
            shopfurni_isload[i] = DogsGameDefines.ZERO;
            shopcloth_list.Add(new List<UIListItemContainer>());
            shopcloth_isload[i] = DogsGameDefines.ZERO;
            shopdiamond_list.Add(new List<UIListItemContainer>());
            shopdiamond_isload[i] = false;
        }
    }

    ///<summary>
    ///走入私聊，只要cur_select_id，就可以判断是不是 好友
    ///</summary>
    private void EnterChatWithFunc(int cur_select_id)
    {
        // IDs of zero or below, and IDs not in the friend list, are ignored.
        if (cur_select_id > DogsGameDefines.ZERO)
        {

            if (!GameData.instance.FriendList.ContainsKey(cur_select_id))
            {
                return;
            }

            // An offline friend gets a message instead of a private chat. The chat only opens when
            // the chat board exists.
            if (GameData.instance.FriendList[cur_select_id].C_IsOnline == DogsGameDefines.ZERO)
            {
                MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.Cannot_Chat_Off_Liner_User);
            }
            else
            {
                if (UIChatBroad.instance != null)
                {
                    UIChatBroad.instance.EnterPrivateChat(cur_select_id);
                }
            }
        }
    }

    private void EnterVisitFriendFun(int cur_select_id)
    {
        string dog_status = string.Empty;

        // The dog check applies only when leaving the player's own house or backyard. Visiting
        // from a friend's scene skips it.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            // CheckDogCanGoOut fills dog_status with the reason text that is shown when the dog
            // cannot go out.
            if (!CheckDogCanGoOut(ref dog_status))
            {
                ExcptionWindowShow(dog_status, true);
                return;
            }
        }

        if (GameData.instance.FriendList.ContainsKey(cur_select_id))
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        }
        else
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        }

        // The visit request carries the selected dog's ID and the target user ID. Visit_Behaviour
        // is set first to mark whether the target is a friend.
        NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id, cur_select_id, 0, 0);
    }
    #region 好友界面
    private void ChangeFriendsState(FRIENDS_STATE state)
    {
        // The tutorial trigger gets the current show state and the new friends state before
        // friends_state is replaced.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        friends_state = state;
        if (FriendButtonbar != null)
        {
            FriendButtonbar.IsHideMoodDestroy = true;
            FriendButtonbar.Dis_Enalbe = true;
        }
    }

    /// <summary>
    /// Only the radio button whose name matches shows its label. An empty name hides all three.
    /// </summary>
    private void GetShowTextByNameAndHideOthers(string namee)
    {
        if (friends_rb.name == namee)
        {
            friends_rb.Text = DogsGameDefines.Btn_Label_CareBar_Friend;
        }
        else
        {
            friends_rb.Text = string.Empty;
        }

        if (rooms_rb.name == namee)
        {
            rooms_rb.Text = DogsGameDefines.Btn_Label_CareBar_Room;
        }
        else
        {
            rooms_rb.Text = string.Empty;
        }

        if (nearby_rb.name == namee)
        {
            nearby_rb.Text = DogsGameDefines.Btn_Label_CareBar_Actively;
        }
        else
        {
            nearby_rb.Text = string.Empty;
        }
    }

    private void ShowFriendsWindowInit()
    {
        DeleteFriendPanel = FindPanel("DeleteFriends Window");
        FriendSelectId = -1;//默认友谊名单为空
        friends_state = FRIENDS_STATE.Empty;
        // go is a field reused for each lookup. The three labels are set here and then cleared by
        // the empty-name call below.
        go = GameObject.Find("Label_Friends");
        friends_rb = go.GetComponent<UIRadioBtn>();
        friends_rb.Text = DogsGameDefines.Btn_Label_CareBar_Friend;
        go = GameObject.Find("Label_Nearby");
        nearby_rb = go.GetComponent<UIRadioBtn>();
        nearby_rb.Text = DogsGameDefines.Btn_Label_CareBar_Actively;
        rooms_rb = GameObject.Find("Label_Room").GetComponent<UIRadioBtn>();
        rooms_rb.Text = DogsGameDefines.Btn_Label_CareBar_Room;

        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");
        my_friend_page = new Stack<int>();
        online_friend_page = new Stack<int>();
        My_Friends_List = new List<PtCntUserFriendInfo>();
        Friends_Compare = new FRIENDS_COMPARE();
        // Starts with no tab label visible until a radio button is selected.
        GetShowTextByNameAndHideOthers(string.Empty);

        friends_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        nearby_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        rooms_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
    }

    public void FrendsLogInOut(int friendid, bool islogin)
    {
        // Acts only while the Friends tab is showing with rows in good_list. Rows are matched by
        // the friend ID stored in each container's Data.
        if (friends_state == FRIENDS_STATE.Friends && cur_showstate == SHOW_STATE.Friends_State && good_list.Count > DogsGameDefines.ZERO)
        {
            for (int i = DogsGameDefines.ZERO; i < good_list.Count; i++)
            {
                UIListItemContainer uiitemcontroler = ((IUIObject)good_list.GetItem(i)).gameObject.GetComponent<UIListItemContainer>();
                // Page buttons carry Data -1 and -2, so they never match a friend ID.
                if ((int)uiitemcontroler.Data == friendid)
                {
                    SimpleSprite CareFriendImage =
                                       HelperTool.FindChildGameObject(uiitemcontroler.gameObject, "CareFriendImage")
                                       .GetComponent<SimpleSprite>();
                    // A login sets full white, and a logout sets the dimmed color.
                    if (islogin)
                    {
                        CareFriendImage.SetColor(Color.white);
                    }
                    else
                    {
                        CareFriendImage.SetColor(new Color(unlog_c, unlog_c, unlog_c, DogsGameDefines.ONE));
                    }
                }
            }
        }
    }

    private void FriendsRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rbtn = (UIRadioBtn)obj;
        // The delegate fires on deselect as well. Only the newly selected button acts.
        if (rbtn.Value == true)
        {
            FriendSelectId = -1;//默认友谊名单为空
            FriendSelectName = string.Empty;
            good_list.ClearList(true);
            cur_showname = rbtn.name;
            GetShowTextByNameAndHideOthers(cur_showname);
            // Drops the first six characters of the button name, so "Label_Friends" becomes
            // "Friends". This must name a FRIENDS_STATE member, or Enum.Parse throws.
            cur_showname = cur_showname.Substring(DogsGameDefines.SIX);

            if (friends_state != FRIENDS_STATE.Empty)
            {
                // Ends photo loading for the previous tab before a new apply ID is taken. New rows
                // request photos under the new ID.
                LoadPhotoManager.instance.OverTheEnumerator(friend_photo_apply_id);
            }
            ChangeFriendsState((FRIENDS_STATE)Enum.Parse(typeof(FRIENDS_STATE), cur_showname, false));
            friend_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
            switch (friends_state)
            {
                case FRIENDS_STATE.Friends: //friend
                    CreateFriendsUserList();
                    break;
                case FRIENDS_STATE.Room:
                    if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE
                        || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
                    {
                        // In a friend's scene the roommate list is for the visited user. Otherwise
                        // it is for the player.
                        NetControl.instance.netbase.GetMyRoomieList(GameData.instance.VisitUserRoleInfo.UserID);
                    }
                    else
                    {
                        NetControl.instance.netbase.GetMyRoomieList(GameData.instance.RoleInfo.UserID);
                    }
                    break;
                case FRIENDS_STATE.Nearby:

                    online_friend_page.Clear();
                    // The online paging stack starts at page 0 and Last_Online_ID at MINUS_ONE
                    // before the first request.
                    online_friend_page.Push(DogsGameDefines.ZERO);
                    online_friend_apply_count = DogsGameDefines.ZERO;
                    Last_Online_ID = DogsGameDefines.MINUS_ONE;

                    online_friend_has_apply = true;//是否还有在线朋友可以查询
                    Frinend_Online_Over = false;
                    NetControl.instance.netbase.GetOnlineNonfriendsList(DogsGameDefines.ZERO, DogsGameDefines.ZERO);
                    // Started by name so that StopResetForApplyFriendTimeOut can stop it by the
                    // same name when the reply arrives.
                    StartCoroutine("ResetForApplyFriendTimeOut");
                    break;
            }
        }
    }

    public void StopResetForApplyFriendTimeOut()
    {
        StopCoroutine("ResetForApplyFriendTimeOut");
    }

    /// <summary>Resets the for apply friend time out.</summary>
    /// <returns>The for apply friend time out.</returns>
    private IEnumerator ResetForApplyFriendTimeOut()
    {
        // Without a reply within five seconds, the wait indicator closes and the fault message is
        // shown.
        yield return new WaitForSeconds(5.0f);
        instance.OPCloseConectingWaiting(false, false);
        ExcptionWindowShow(DogsGameDefines.GetNoOnlineUserWithNetFault, true);
    }
    #endregion
    public void CreateFriendsUserList()
    {
        // Resets paging to the start of the list, with page 0 on the stack and no requests counted
        // yet.
        Friend_Index = DogsGameDefines.ZERO;
        my_friend_page.Clear();
        my_friend_page.Push(DogsGameDefines.ZERO);
        my_friend_apply_count = DogsGameDefines.ZERO;

        My_Friends_List.Clear();
        // Copies the friends out of the sorted dictionary, which is ordered by ID, and then
        // reorders them with Friends_Compare.
        SortedDictionary<int, PtCntUserFriendInfo>.Enumerator FriendEnum = GameData.instance.FriendList.GetEnumerator();
        while (FriendEnum.MoveNext())
        {
            My_Friends_List.Add(FriendEnum.Current.Value);
        }
        My_Friends_List.Sort(Friends_Compare);

        AddSomeFriendsItem(10);
    }

    /// <summary>Adds the some friends item.</summary>
    /// <param name="num">Number.</param>
    private void AddSomeFriendsItem(int num)
    {
        UIListItemContainer bt_prenext;
        // A previous-page row with Data -1 is added only before the first load on a page past the
        // first, i.e. when the page stack holds more than one entry.
        if (my_friend_apply_count == 0 && my_friend_page.Count > DogsGameDefines.ONE)
        {
            bt_prenext = HelperTool.NewGameObject("New Prefab/LittleSquareItem/NextFriend_BG")
                                .GetComponent<UIListItemContainer>();
            (HelperTool.FindChildTransform(bt_prenext.gameObject, "Text")).GetComponent<SpriteText>().Text = DogsGameDefines.PRE_PAGE_TEXT;
            UIButton btn = HelperTool.FindChildGameObject(bt_prenext.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "FriendsItemClick";
            btn.Data = -1;
            bt_prenext.Data = -1;
            good_list.AddItem(bt_prenext);
        }

        // Counts the loads made on this page. A next-page row is added only on the third load.
        my_friend_apply_count = my_friend_apply_count + DogsGameDefines.ONE;

        int load = DogsGameDefines.ZERO;

        while (Friend_Index < My_Friends_List.Count)
        {
            load = load + DogsGameDefines.ONE;
            // The eleventh pass stops before creating a row, so at most ten rows are added and
            // Friend_Index stays at the first friend not shown.
            if (load > 10)
            {
                break;
            }

            UIListItemContainer mySFoundObject =
                CreateFriendItem(My_Friends_List[Friend_Index]);

            // The first row of each load becomes the selected friend, and its radio button is set
            // on.
            if (load == DogsGameDefines.ONE)
            {
                FriendSelectId = My_Friends_List[Friend_Index].FriendUserID;
                FriendSelectName = My_Friends_List[Friend_Index].RoleName;
                HelperTool.FindChildTransform(mySFoundObject.gameObject, "Good_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
            }

            good_list.AddItem(mySFoundObject);

            Friend_Index = Friend_Index + DogsGameDefines.ONE;
        }



        // A next-page row with Data -2 is added on the third load when friends remain. Both page
        // rows call FriendsItemClick, which tells them apart by Data.
        if (my_friend_apply_count == DogsGameDefines.THREE && Friend_Index < My_Friends_List.Count)
        {
            bt_prenext = HelperTool.NewGameObject("New Prefab/LittleSquareItem/NextFriend_BG")
                                .GetComponent<UIListItemContainer>();
            (HelperTool.FindChildTransform(bt_prenext.gameObject, "Text")).GetComponent<SpriteText>().Text = DogsGameDefines.NEXT_PAGE_TEXT;
            UIButton btn =
                HelperTool.FindChildGameObject(bt_prenext.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "FriendsItemClick";
            btn.Data = -2;
            bt_prenext.Data = -2;
            good_list.AddItem(bt_prenext);
        }
    }

    private UIListItemContainer CreateFriendItem(PtCntUserFriendInfo friend_info)
    {
        UIListItemContainer mySFoundObject = ((GameObject)UnityEngine.Object.Instantiate(CareFriend_BG))
                                .GetComponent<UIListItemContainer>();
        mySFoundObject.Text = friend_info.RoleName;
        // Data holds the friend ID, which FrendsLogInOut uses to find this row.
        mySFoundObject.Data = friend_info.FriendUserID;

        UIButton btn = HelperTool.FindChildGameObject(mySFoundObject.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
        btn.scriptWithMethodToInvoke = this;
        btn.methodToInvoke = "FriendsItemClick";
        btn.Data = friend_info.FriendUserID;

        SpriteText CareFriendLevelText =
                           HelperTool.FindChildGameObject(mySFoundObject.gameObject, "CareFriendLevelText")
                           .GetComponent<SpriteText>();
        CareFriendLevelText.Text = friend_info.Level.ToString();

        SimpleSprite CareFriendImage =
                           HelperTool.FindChildGameObject(mySFoundObject.gameObject, "CareFriendImage")
                           .GetComponent<SimpleSprite>();

        List<SimpleSprite> lstmFriendPhotoSprite = new List<SimpleSprite>();
        lstmFriendPhotoSprite.Add(CareFriendImage);

        // The photo is requested at 86 x 86 under the current apply ID, so switching tabs can end
        // the request.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, friend_info.Icon, lstmFriendPhotoSprite, 86, 86, friend_info.Gender);

        // Any online flag other than one dims the photo with the same color FrendsLogInOut uses on
        // logout.
        if (friend_info.C_IsOnline != DogsGameDefines.ONE)
        {
            CareFriendImage.Color = new Color(unlog_c, unlog_c, unlog_c, DogsGameDefines.ONE);
        }

        return mySFoundObject;
    }
}
