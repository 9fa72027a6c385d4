/*
 * Builds and updates the house screen's exchange list and location-discovery list, and sets up
 * scene-dependent controls and paging counters. Exchange rows come from the exchange config,
 * filtered by the current selection. Each row counts the materials held in the role's goods bag
 * and prices any shortfall in diamonds. A row and its exchange button are both named by the target
 * goods id, which ExchangeTOServer and RefleshExchangeAfterServer use to find the config entry and
 * the row again. Discovery is a chain of clicks: the Walk button opens the list, ClickDiscover
 * picks an address, DiscoverWinBonus shows a chest, and OpenGoldenBox sends the explore request.
 * The flags mIsIntheDiscover and IsPlayAnimForBox let each click act once per pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// Adds one row to ExchangeScrollList for each config entry of the current exchange type. Each
    /// row has four material slots, a diamond price for the missing materials, a target icon chosen
    /// by goods class, and an optional property bonus. Rows are appended, so repeated calls add to
    /// the list rather than replace it.
    /// </summary>
    private void CreateExchangeList()
    {
        // The row prefab is reloaded only while the flag is set; otherwise the object loaded by an
        // earlier call is reused.
        if (loadExchangeContainerSource)
            ExchangeContainerSource = Resources.Load("New Prefab/Goods/ExchangeListContaner");
        foreach (KeyValuePair<int, GoodsExchangeConfig.GoodsExchangeInfo> keyValuePair in GoodsExchangeConfig.ExchangeGoodsList)
        {
            // The double negative keeps only entries whose exchangetype equals
            // CurrentExchangeSeletion.
            if (!(keyValuePair.Value.exchangetype != CurrentExchangeSeletion))
            {
                // Only slots 1 to 4 are used, matching the 1-based material indexes of the config,
                // so slot 0 stays zero.
                int[] heldCounts = new int[5];
                // A goods id that appears in several bag entries has all of its Num values added
                // into the same slot.
                foreach (protocol.PtCntUserGoodsInfo ptCntUserGoodsInfo in GameData.instance.RoleInfo.GoodsBag)
                {
                    for (int key = 1; key <= 4; ++key)
                    {
                        if (keyValuePair.Value.UseGoodsID[key] == ptCntUserGoodsInfo.GoodsID)
                            heldCounts[key] += ptCntUserGoodsInfo.Num;
                    }
                }
                int diamondCost = 0;
                // The row is named by the target goods id, and RefleshExchangeAfterServer finds it
                // again by this name after the server replies.
                GameObject child = (GameObject)UnityEngine.Object.Instantiate(ExchangeContainerSource);
                child.name = keyValuePair.Value.TargetGoodsID.ToString();
                for (int Key = 1; Key <= 4; ++Key)
                {
                    GoodsManager.CollectItem goodsDictInfo = GoodsManager.instance.Collect_GetDictInfo(keyValuePair.Value.UseGoodsID[Key]);
                    GameObject go = HelperTool.NewGameObject("New Prefab/Collect/" + goodsDictInfo.Icon);
                    go.transform.parent = child.transform;
                    // Only the x position comes from collectGoodPosiList, indexed by slot number;
                    // y and z are fixed.
                    go.transform.localPosition = new Vector3(this.collectGoodPosiList[Key], -12.42f, -20f);
                    go.name = "CollectGoodPosi" + Key;
                    // A material held in smaller numbers than required is drawn with alpha
                    // ICON_COLOR_WHEN_NONE / 255 to mark it as short.
                    if (heldCounts[Key] < keyValuePair.Value.UseGoodsNum[Key])
                        go.GetComponent<UIButton>().Color = new Color(1f, 1f, 1f, (float)DogsGameDefines.ICON_COLOR_WHEN_NONE / byte.MaxValue);
                    // The label is written as "held/needed", and RefleshExchangeAfterServer later
                    // parses the part before the slash as the held count.
                    child.transform.Find("CollectGoodsNum" + Key).gameObject.GetComponent<SpriteText>().Text = heldCounts[Key].ToString() + "/" + keyValuePair.Value.UseGoodsNum[Key];
                    child.transform.Find("CollectBG" + Key).GetComponent<UIButton>().scriptWithMethodToInvoke = this;
                    // The slot background carries the material id, which
                    // ShowExchangeItemResourceInfo reads back to show where the material is
                    // obtained.
                    child.transform.Find("CollectBG" + Key).GetComponent<UIButton>().Data = keyValuePair.Value.UseGoodsID[Key];
                    child.transform.Find("CollectBG" + Key).GetComponent<UIButton>().methodToInvoke = "ShowExchangeItemResourceInfo";
                    // The shortfall is priced in diamonds. Example: needing 5, holding 2,
                    // CashPrice 3 gives 3 * (5 - 2) = 9 added to diamondCost.
                    if (heldCounts[Key] < keyValuePair.Value.UseGoodsNum[Key])
                        diamondCost += goodsDictInfo.CashPrice * (keyValuePair.Value.UseGoodsNum[Key] - heldCounts[Key]);
                }
                // A leading space is added before the number; the value is the total shortfall
                // cost summed over all four slots.
                child.transform.Find("ExchangeNeedDiamondText").gameObject.GetComponent<SpriteText>().Text = " " + diamondCost.ToString();
                GoodsManager.DataItem allTypeDictInfo = GoodsManager.instance.AllType_GetDictInfo(keyValuePair.Value.TargetGoodsID);
                GameObject go1;
                // The goods class only picks the prefab folder for the target icon. Classes not
                // listed fall back to the same Goods folder as the consumable classes.
                switch (allTypeDictInfo.GoodsClass)
                {
                    case protocol.EnumGoodsClass.EGC_DogRestore:
                    case protocol.EnumGoodsClass.EGC_DogUpgrade:
                    case protocol.EnumGoodsClass.EGC_DogBuffer:
                    case protocol.EnumGoodsClass.EGC_DogTraningFood:
                    case protocol.EnumGoodsClass.EGC_DogMedic:
                    case protocol.EnumGoodsClass.EGC_RoleUpgrade:
                    case protocol.EnumGoodsClass.EGC_Toy:
                    case protocol.EnumGoodsClass.EGC_Chest:
                    case protocol.EnumGoodsClass.EGC_DogChest:
                        go1 = HelperTool.NewGameObject("New Prefab/Goods/" + allTypeDictInfo.Icon);
                        break;
                    case protocol.EnumGoodsClass.EGC_Apparel:
                        go1 = HelperTool.NewGameObject("New Prefab/clothes/" + allTypeDictInfo.Icon);
                        break;
                    case protocol.EnumGoodsClass.EGC_Furniture:
                    case protocol.EnumGoodsClass.EGC_Wallpaper:
                    case protocol.EnumGoodsClass.EGC_Carpet:
                    case protocol.EnumGoodsClass.EGC_Floor:
                    case protocol.EnumGoodsClass.EGC_House:
                        go1 = HelperTool.NewGameObject("New Prefab/furniture/" + allTypeDictInfo.Icon);
                        break;
                    default:
                        go1 = HelperTool.NewGameObject("New Prefab/Goods/" + allTypeDictInfo.Icon);
                        break;
                }
                go1.transform.parent = child.transform;
                go1.transform.localPosition = this.ExchangeGoodLogoPosi;
                go1.name = "ExchangeGoodLogo";
                child.transform.Find("CollectTargetname").gameObject.GetComponent<SpriteText>().Text = allTypeDictInfo.Describe;
                // The bonus icon and "+value" text are shown only when Data03 is not empty and the
                // item type is not "chest". Otherwise the effect text is blanked.
                if (allTypeDictInfo.Data03 != string.Empty && allTypeDictInfo.ItemType != "chest")
                {
                    AddDogsProp addDogsProp = DataAnalysis.DataAnalysis_1(allTypeDictInfo.Data03);
                    // The prefab name is the parsed property's enum name with its first four
                    // characters removed.
                    GameObject go2 = HelperTool.NewGameObject("New Prefab/property/" + addDogsProp.dog_prop.ToString().Substring(4));
                    go2.transform.parent = child.transform;
                    go2.transform.localPosition = this.ExchangeGoodsEffectLogoPosi;
                    child.transform.Find("ExchangeGoodEffectText").gameObject.GetComponent<SpriteText>().Text = "+" + addDogsProp.value;
                }
                else
                    child.transform.Find("ExchangeGoodEffectText").gameObject.GetComponent<SpriteText>().Text = string.Empty;
                UIButton component = child.transform.Find("ExchangeToBtn").GetComponent<UIButton>();
                component.scriptWithMethodToInvoke = this;
                // The button name carries the target id and Data carries the diamond price.
                // ExchangeTOServer reads both when the button is pressed.
                component.name = keyValuePair.Value.TargetGoodsID.ToString();
                component.Data = diamondCost;
                component.methodToInvoke = "ExchangeTOServer";
                // A zero price (every material held) shows the free label; any shortfall shows the
                // buy-now label.
                if (diamondCost <= 0)
                    component.Text = DogsGameDefines.Exchange_Free_SHOW_Text;
                else
                    component.Text = DogsGameDefines.Exchange_Now_SHOW_Text;
                this.ExchangeScrollList.AddItem(child.GetComponent<UIListItemContainer>());
            }
        }
    }

    /// <summary>
    /// Shows a popup above the pressed material slot with how to obtain that material. Only one
    /// popup is kept at a time, and each one removes itself after four seconds.
    /// </summary>
    public void ShowExchangeItemResourceInfo(UIButton btn)
    {
        // The earlier popup is found by the name stored in Exchange_Item_Text. If it already timed
        // out, Find returns null and nothing is destroyed.
        if (this.IsExchangeInfoShow)
            UnityEngine.Object.Destroy(GameObject.Find(this.Exchange_Item_Text));
        this.IsExchangeInfoShow = true;
        int data = (int)btn.Data;
        GoodsManager.CollectItem collectDictInfo = GoodsManager.instance.Collect_GetDictInfo(data);
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.ExchangeInfoResource);
        gameObject.transform.parent = btn.transform;
        gameObject.transform.localPosition = new Vector3(0.0f, 125f, -21f);
        gameObject.transform.Find("Exchange_Resourse_Info_text").gameObject.GetComponent<SpriteText>().Text = collectDictInfo.TheWay;
        // Material id plus button name makes the popup name, so the next call and the timed
        // Destroy can locate it with GameObject.Find.
        gameObject.name = data.ToString() + "ExchanINFO" + btn.name;
        this.Exchange_Item_Text = gameObject.name;
        UnityEngine.Object.Destroy(GameObject.Find(this.Exchange_Item_Text), 4f);
    }

    /// <summary>
    /// Coroutine that clears IsExchangeInfoShow one second after it starts.
    /// </summary>
    private IEnumerator ClearExchangItemInfo()
    {
        yield return new WaitForSeconds(1f);
        this.IsExchangeInfoShow = false;
    }

    /// <summary>
    /// Reads the target id from the button name and the price from Data, both set in
    /// CreateExchangeList. A free exchange is sent straight away, while a paid one first goes
    /// through the confirmation note.
    /// </summary>
    public void ExchangeTOServer(UIButton btn)
    {
        // Convert.ToInt32 throws if the button name is not numeric, so the exchange button must
        // keep the target-id name.
        int target_id = Convert.ToInt32(btn.name);
        int data = (int)btn.Data;
        if (data == 0)
            this.ExchangeTOServerFunction(target_id, data);
        else
            this.ExchangeNowComfirmNote(target_id, data);
    }

    private void ExchangeTOServerFunction(int target_id, int needdiamond)
    {
        // The config lookup uses the target id as the dictionary key, and the entry's ExchangeWay
        // is passed with the diamond count to the server call.
        NetControl.instance.netbase.GoodsExchange(target_id, GoodsExchangeConfig.ExchangeGoodsList[target_id].ExchangeWay, needdiamond);
    }

    /// <summary>
    /// After the server reports an exchange, updates the matching row in place: it subtracts one
    /// exchange's materials from each displayed count, reprices the shortfall, and dims what is now
    /// short. Counts come from the row's own label text, not from the goods bag.
    /// </summary>
    public void RefleshExchangeAfterServer(int target_id)
    {
        GoodsExchangeConfig.GoodsExchangeInfo exchangeGoodsList = GoodsExchangeConfig.ExchangeGoodsList[target_id];
        int count = this.ExchangeScrollList.Count;
        for (int Key = 0; Key < count; ++Key)
        {
            IUIListObject itemData = this.ExchangeScrollList.GetItem(Key);
            // Rows are matched by the GameObject name set from TargetGoodsID in
            // CreateExchangeList, and only the first match is updated.
            if (itemData.name == target_id.ToString())
            {
                int amount = 0;
                for (int index = 1; index <= 4; ++index)
                {
                    SpriteText component1 = itemData.transform.Find("CollectGoodsNum" + index).GetComponent<SpriteText>();
                    string text = component1.Text;
                    // Keeps the text before the '/' of "held/needed" as the held count from before
                    // the exchange.
                    string str = text.Remove(text.IndexOf('/'));
                    int result = 0;
                    // On a parse failure, result stays 0 and the failure is logged.
                    if (!int.TryParse(str, out result))
                        Debug.Log("ParseFail!Ask Alex!!!!!" + str);
                    // Holding fewer than twice the need means fewer than one full set remains
                    // after this exchange. For example, with need 3, held 4 is dimmed (4 < 6) but
                    // held 7 is not.
                    if (result < 2 * exchangeGoodsList.UseGoodsNum[index])
                        itemData.transform.Find("CollectGoodPosi" + index).GetComponent<UIButton>().Color = new Color(1f, 1f, 1f, (float)DogsGameDefines.ICON_COLOR_WHEN_NONE / byte.MaxValue);
                    // Clamped at zero. With need 3, held 4 becomes 1 and adds 2 × CashPrice to the
                    // price; held 7 becomes 4 and adds nothing.
                    int heldCount = Math.Max(0, result - exchangeGoodsList.UseGoodsNum[index]);
                    component1.Text = heldCount.ToString() + "/" + exchangeGoodsList.UseGoodsNum[index];
                    if (heldCount < exchangeGoodsList.UseGoodsNum[index])
                        amount += GoodsManager.instance.Collect_GetDictInfo(exchangeGoodsList.UseGoodsID[index]).CashPrice * (exchangeGoodsList.UseGoodsNum[index] - heldCount);
                }
                itemData.transform.Find("ExchangeNeedDiamondText").GetComponent<SpriteText>().Text = " " + amount.ToString();
                if (amount > 0)
                {
                    itemData.transform.Find("ExchangeGoodLogo").GetComponent<UIButton>().Color = new Color(1f, 1f, 1f, (float)DogsGameDefines.ICON_COLOR_WHEN_NONE / byte.MaxValue);
                    // The exchange button was renamed to the target id in CreateExchangeList, so
                    // Find by that name reaches it. Its Data is replaced only when a price
                    // remains.
                    itemData.transform.Find(target_id.ToString()).GetComponent<UIButton>().Data = amount;
                }
                // Calls UpdateCamera on the list after the row's labels and icons change, then the
                // loop ends, since the row has been found.
                this.ExchangeScrollList.UpdateCamera();
                break;
            }
        }
    }

    /// <summary>
    /// Stores the new discover state and reports the current show state together with it to the
    /// tutorial. Callers therefore change the show state first when both change.
    /// </summary>
    private void ChangeDiscoverState(UIHouse.DISCOVER_STATE state)
    {
        this.discover_state = state;
        UITutorial.instance.TutorialTrigger((int)this.cur_showstate, (int)state);
    }

    /// <summary>
    /// Prepares the discovery feature: it resets the state, finds the list and panels, loads the
    /// two alternating row prefabs, and routes the open and close buttons to
    /// OpenCloseExChangeAndDiscover. It also picks a random location, whose country, city and
    /// continent are kept.
    /// </summary>
    private void LoadDiscoverInit()
    {
        this.discover_state = UIHouse.DISCOVER_STATE.Empty_State;
        this.Discoverlist = (UIScrollList)GameObject.Find("DiscoverDetail_List").GetComponent("UIScrollList");
        this.discoveritem1 = Resources.Load("New Prefab/Goods/DiscoverDetail_Mover1");
        this.discoveritem2 = Resources.Load("New Prefab/Goods/DiscoverDetail_Mover2");
        this.ExchangeDetailWindow = FindPanel("ExchangeDetail Window");
        this.DiscoverDetailWindow = FindPanel("DiscoverDetail Window");
        this.ExchangeBarWindow = FindPanel("Exchagebar Window");
        this.SetButtonMedthod("ExchangeDetail Window", "ExchangeDetailCloseBtn", "OpenCloseExChangeAndDiscover");
        this.SetButtonMedthod("DiscoverDetail Window", "DiscoverDetailCloseBtn", "OpenCloseExChangeAndDiscover");
        this.SetButtonMedthod("Operation Window", "ExChangeBtn", "OpenCloseExChangeAndDiscover");
        this.SetButtonMedthod("Operation Window", "Walk Btn", "OpenCloseExChangeAndDiscover");
        AddrInfoData addrInfoData = PtLbsAddrInfoConfig.RandomPostion();
        this.discoverContry = addrInfoData.Country;
        this.discoverCity = addrInfoData.City;
        this.discoverContinent = addrInfoData.Continent;
        this.ExploreTimesList = new Dictionary<int, Transform>();
    }

    /// <summary>
    /// Shows the discovery panel inside the shared L2 window, with DiscoverDetailCloseClick added
    /// to its close-button delegate.
    /// </summary>
    private void DiscoverSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DiscoverTitile;
        UIL2TypeWindow.instance.CurShowWindow = this.DiscoverDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += new UIL2TypeWindow.L2BtnMethodDelegate(this.DiscoverDetailCloseClick);
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.L2WindowShow();
    }

    /// <summary>
    /// Shows the remaining explore count and caches it. ClickDiscover compares the cached value
    /// against zero to choose the diamond path.
    /// </summary>
    public void SetExploreTimes(byte time)
    {
        ((SpriteText) GameObject.Find("DiscoverTime").GetComponent("SpriteText")).Text = time.ToString();
        this.mExploreTimes = time;
    }

    /// <summary>
    /// Builds the list from the explore list currently held in GameData, then asks the server for
    /// the list.
    /// </summary>
    private void RequestDiscoverList()
    {
        this.CreateDiscoverList();
        NetControl.instance.netbase.GetLbsAddrExploreList();
    }

    /// <summary>
    /// Fills Discoverlist with one row per address and records each row's "DiscoverDetail"
    /// transform in ExploreTimesList. It uses the server list when that list is not empty, and the
    /// full configured address list otherwise.
    /// </summary>
    private void CreateDiscoverList()
    {
        // Opening a new list re-arms ClickDiscover, which clears mIsIntheDiscover after the first
        // click.
        this.mIsIntheDiscover = true;
        this.discoverLock = false;
        this.ExploreTimesList.Clear();
        // Toggled after each row so the two prefabs alternate: the first row uses discoveritem1,
        // the second discoveritem2, and so on.
        bool flag = true;
        if (GameData.instance.LBSAddrExploreList.Count > 0)
        {
            foreach (protocol.PtIntKeyValueInfo exploreList in GameData.instance.LBSAddrExploreList)
            {
                Transform key;
                this.Discoverlist.AddItem(this.CreateDiscoverItem(flag, exploreList.Key, out key));
                // Dictionary.Add throws if the same address id appears twice in the source list.
                this.ExploreTimesList.Add(exploreList.Key, key);
                flag = !flag;
            }
        }
        else
        {
            foreach (int addrId in PtLbsAddrInfoConfig.AddrIDList)
            {
                Transform key;
                this.Discoverlist.AddItem(this.CreateDiscoverItem(flag, addrId, out key));
                this.ExploreTimesList.Add(addrId, key);
                flag = !flag;
            }
        }
    }

    /// <summary>
    /// Instantiates one discovery row from either prefab and fills in the default portrait, the
    /// discover button, the city name and a level of "0". The row's "DiscoverDetail" transform is
    /// returned through explore_times.
    /// </summary>
    private UIListItemContainer CreateDiscoverItem(bool colorflag, int id, out Transform explore_times)
    {
        UIListItemContainer component = ((GameObject)UnityEngine.Object.Instantiate(colorflag ? this.discoveritem1 : this.discoveritem2)).GetComponent<UIListItemContainer>();
        // All child transforms are collected once and searched by name for each part, instead of
        // calling Find per part.
        Transform[] componentsInChildren = component.gameObject.GetComponentsInChildren<Transform>();
        SimpleSprite componentsInChild1 = this.FindDiscoverPart(componentsInChildren, "DiscoverDetai_PlayerImage").GetComponent<SimpleSprite>();
        ((SpriteRoot)componentsInChild1).SetTexture(this.Default_Girl_Iamge);
        // The sprite is drawn at 86 × 86 world units, and the full texture size is passed as both
        // pixel dimensions so the whole image is shown.
        componentsInChild1.Setup(86f, 86f, new Vector2(this.Default_Girl_Iamge.width, this.Default_Girl_Iamge.height), new Vector2(this.Default_Girl_Iamge.width, this.Default_Girl_Iamge.height));
        UIButton componentsInChild2 = this.FindDiscoverPart(componentsInChildren, "DiscoverDetaiDiscoveBtn").GetComponent<UIButton>();
        componentsInChild2.scriptWithMethodToInvoke = this;
        componentsInChild2.methodToInvoke = "ClickDiscover";
        componentsInChild2.Text = DogsGameDefines.DiscoverTitile;
        SpriteText componentsInChild3 = this.FindDiscoverPart(componentsInChildren, "DiscoverPlaceName").GetComponent<SpriteText>();
        componentsInChild3.Text = PtLbsAddrInfoConfig.GetLBSCityName(id);
        explore_times = this.FindDiscoverPart(componentsInChildren, "DiscoverDetail");
        // The address id is stored on the button, and ClickDiscover reads the clicked button's
        // Data as the chosen address.
        componentsInChild2.data = id;
        SpriteText componentsInChild4 = this.FindDiscoverPart(componentsInChildren, "DiscoverLordLevel").GetComponent<SpriteText>();
        componentsInChild4.text = "0";
        return component;
    }

    /// <summary>
    /// Linear search by exact name, returning the first match, or null when no child has that name.
    /// </summary>
    private Transform FindDiscoverPart(Transform[] componentlist, string name)
    {
        foreach (Transform componentlist1 in componentlist)
        {
            if (componentlist1.name == name)
                return componentlist1;
        }
        return null;
    }

    /// <summary>
    /// Handles a discover button press. Only the first press after a list is built goes through,
    /// and it records the chosen address id. With no explore times left, it takes the diamond-cost
    /// path; otherwise it goes straight to the chest.
    /// </summary>
    public void ClickDiscover(IUIObject obj)
    {
        // Reset before the guard, so every press, even an ignored one, clears the paid flag that
        // OpenGoldenBox reads.
        this.useMoneyDiscover = false;
        if (!this.mIsIntheDiscover)
            return;
        this.mIsIntheDiscover = false;
        this.mCurrentDiscoverID = (int)obj.Data;
        if (this.mExploreTimes <= 0)
            this.GetCostDiamondLbsAddrExplorePara(this.mCurrentDiscoverID, newGameMain.instance.selectDogManager.dog_id, string.Empty);
        else
            UIHouse.instance.DiscoverWinBonus();
    }

    /// <summary>
    /// Closes the L2 window and places a chest object whose button calls OpenGoldenBox. It then
    /// switches to the discover show state and the chest discover state.
    /// </summary>
    public void DiscoverWinBonus()
    {
        // Re-arms OpenGoldenBox for the new chest.
        this.IsPlayAnimForBox = false;
        this.ExploreTimesList.Clear();
        UIL2TypeWindow.instance.L2WindowClose();
        this.ProtectWindowShow(true);
        UIManager.instance.blockInput = false;
        this.goldenbox = HelperTool.NewGameObject("01_GameObject/Object/Tool/scene_common_chest");
        UIButton component = HelperTool.FindChildGameObject(this.goldenbox, "ChestButton").GetComponent<UIButton>();
        component.scriptWithMethodToInvoke = this;
        component.methodToInvoke = "OpenGoldenBox";
        this.ChangeShowState(UIHouse.SHOW_STATE.Discorver_State);
        this.ChangeDiscoverState(UIHouse.DISCOVER_STATE.GetChest_State);
    }

    /// <summary>
    /// Sends the explore request for the chosen address and selected dog once per chest. It passes
    /// 1 when the diamond path set useMoneyDiscover, and 0 otherwise. Both states then return to
    /// empty; the chest itself is removed by ExitDiscover.
    /// </summary>
    public void OpenGoldenBox(UIButton obj)
    {
        if (this.IsPlayAnimForBox)
            return;
        this.IsPlayAnimForBox = true;
        if (!this.useMoneyDiscover)
            NetControl.instance.netbase.LbsAddrExplore(this.mCurrentDiscoverID, newGameMain.instance.selectDogManager.dog_id, 0);
        else
            NetControl.instance.netbase.LbsAddrExplore(this.mCurrentDiscoverID, newGameMain.instance.selectDogManager.dog_id, 1);
        this.ChangeDiscoverState(UIHouse.DISCOVER_STATE.Empty_State);
        this.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
    }

    /// <summary>
    /// Ends a discovery pass by hiding the protect window and destroying the chest created in
    /// DiscoverWinBonus.
    /// </summary>
    public void ExitDiscover()
    {
        this.IsPlayAnimForBox = false;
        this.ProtectWindowShow(false);
        UnityEngine.Object.Destroy(this.goldenbox);
    }

    public void ExchangeDetailCloseClick(IUIObject btn)
    {
        this.CloseExchangeDetailFuction();
    }

    /// <summary>
    /// Empties the list and its id map, sends the panel back, and resets both states, show state
    /// first.
    /// </summary>
    public void DiscoverDetailCloseClick(IUIObject btn)
    {
        this.ExploreTimesList.Clear();
        this.Discoverlist.ClearList(true);
        this.DiscoverDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        this.cur_showname = string.Empty;
        this.ChangeDiscoverState(UIHouse.DISCOVER_STATE.Empty_State);
        this.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);
    }

    /// <summary>
    /// Dispatches on the pressed button's name: it opens the exchange panel (loading two icon
    /// textures when a TextureManager exists), sends the exchange bar back, or opens discovery.
    /// Other names fall through without effect.
    /// </summary>
    public void OpenCloseExChangeAndDiscover(UIButton btn)
    {
        switch (btn.name)
        {
            case "ExChangeBtn":
                this.OpenExchangeDetailFucntion();
                if (TextureManager.instance != null)
                {
                    TextureManager.instance.LoadTexture("Icon_CollectGoods Material");
                    TextureManager.instance.LoadTexture("Icon_Goods Material");
                    break;
                }
                else
                    break;
            case "ExChangeIconBtn":
                this.ExchangeBarWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
                break;
            case "Walk Btn":
                // The panel is set up at once, but the list is built only after the 0.6-second
                // delay in WaiteDiscoverOpen.
                this.CheckUIFocus();
                this.StartCoroutine(this.WaiteDiscoverOpen());
                this.DiscoverSetUpL2();
                this.cur_showname = btn.name;
                this.ChangeShowState(UIHouse.SHOW_STATE.Discorver_State);
                this.ChangeDiscoverState(UIHouse.DISCOVER_STATE.DiscoverList_State);
                break;
        }
    }

    private IEnumerator WaiteDiscoverOpen()
    {
        yield return new WaitForSeconds(0.6f);
        this.RequestDiscoverList();
    }

    /// <summary>
    /// Resets the paging counters to their "nothing read or requested" values (-1), wires the main
    /// control toggle if it exists, and binds the three fast-shop buttons. It then adjusts controls
    /// for the current scene.
    /// </summary>
    public void LoadControl()
    {
        this.Cur_Panel_Type = UIHouse.CURRENT_WINDOW_TPYE.empty;
        this.TOTAL_REFRESH_PAGE = 0;
        this.CURENT_READ_PAGE = -1;
        this.CURENT_REQUEST_PAGE = -1;
        GameObject gameObject = GameObject.Find("MainControlBtn");
        if (gameObject != null)
        {
            this.UIControlBtn = gameObject.GetComponent<UIStateToggleBtn>();
            this.UIControlBtn.AddValueChangedDelegate(new EZValueChangedDelegate(this.ControlBtnFunction));
        }
        this.LeftMeum = this.FindPanel("PlayerLeftCtlWindow");
        this.BottomMeum = this.FindPanel("Operation Window");
        this.MainCrlMeum = this.FindPanel("MainBtnWindow");
        this.ClosePlayerControlDel = null;
        this.SetButtonMedthod("ColthBehaviour Window", "ClothFastBtn", "PlayerCrlMeunCloseFunction");
        this.SetButtonMedthod("DailyBehaviour Window", "CareFastBtn", "PlayerCrlMeunCloseFunction");
        this.SetButtonMedthod("FurnitureBehaviour Window", "FurniFastBtn", "PlayerCrlMeunCloseFunction");
        this.SetButtonText("ClothFastBtn", DogsGameDefines.Btn_FastShop_Show_Text);
        this.SetButtonText("CareFastBtn", DogsGameDefines.Btn_FastShop_Show_Text);
        this.SetButtonText("FurniFastBtn", DogsGameDefines.Btn_FastShop_Show_Text);
        this.LoadingChangeStateWindowInit();
        this.BtnIconSceneShowHideUIManager();
    }

    /// <summary>
    /// Hides and greys controls by scene. The first check covers every scene except the house, and
    /// the second every scene except house and backyard. The switch then adds per-scene changes,
    /// such as hiding the currency displays when visiting a friend.
    /// </summary>
    private void BtnIconSceneShowHideUIManager()
    {
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
        {
            GameObject.Find("DogsChangeBtn").GetComponent<UIButton>().Hide(true);
            this.EnalbeButtonToGreyStyle("Item_Furniture", "UIButton");
        }
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE && newGameMain.instance.curScene != newGameMain.GameScene._GAMEBACKYARD)
        {
            GameObject.Find("DogsChangeBtn").GetComponent<UIButton>().Hide(true);
            this.EnalbeButtonToGreyStyle("Item_Beauty", "UIButton");
            this.EnalbeButtonToGreyStyle("Item_Cloth", "UIButton");
            GameObject.Find("HasNewMail Window").SetActiveRecursively(false);
        }
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                this.EnalbeButtonToGreyStyle("Furniture Button", "UIStateToggleBtn");
                this.EnalbeButtonToGreyStyle("Item_Furniture", "UIButton");
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0.0f);
                GameObject.Find("HeartIcon").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconDiamond").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconGold").GetComponent<UIButton>().Hide(true);
                GameObject.Find("PlayerHeartBar").GetComponent<UIProgressBar>().Hide(true);
                GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>().Text = string.Empty;
                GameObject.Find("PlayerGoldText").GetComponent<SpriteText>().Text = string.Empty;
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0.0f);
                GameObject.Find("IconDiamond").GetComponent<UIButton>().Hide(true);
                GameObject.Find("IconGold").GetComponent<UIButton>().Hide(true);
                GameObject.Find("PlayerHeartBar").GetComponent<UIProgressBar>().Hide(true);
                GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>().Text = string.Empty;
                GameObject.Find("PlayerGoldText").GetComponent<SpriteText>().Text = string.Empty;
                break;
            case newGameMain.GameScene._GAMEPARK:
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0.0f);
                break;
            case newGameMain.GameScene._GAMESTREET:
                GameObject.Find("MainControlBtn").GetComponent<UIStateToggleBtn>().Hide(true);
                GameObject.Find("Friends Button").transform.localPosition = new Vector3(-455f, -330f, 0.0f);
                this.EnalbeButtonToGreyStyle("Item_Street", "UIButton");
                break;
        }
    }

    /// <summary>
    /// Finds the object by name and its component by type name. It greys and disables that
    /// component if it is a plain button, a toggle button or a radio button, and does nothing if
    /// either lookup fails.
    /// </summary>
    private void EnalbeButtonToGreyStyle(string name, string type)
    {
        this.ButtonToGreyStyle_go_Temp = GameObject.Find(name);
        if (this.ButtonToGreyStyle_go_Temp == null)
            return;
        IUIObject iuiObject = this.ButtonToGreyStyle_go_Temp.GetComponent(type) as IUIObject;
        if (iuiObject == null)
            return;
        this.ButtonToGreyStyle_btn_Temp = iuiObject as UIButton;
        if (this.ButtonToGreyStyle_btn_Temp != null)
        {
            this.ButtonToGreyStyle_btn_Temp.Color = DogsGameDefines.UnableBtn_GreyStyleColor;
            this.ButtonToGreyStyle_btn_Temp.controlIsEnabled = false;
        }
        this.ButtonToGreyStyle_tb_Temp = iuiObject as UIStateToggleBtn;
        if (this.ButtonToGreyStyle_tb_Temp != null)
        {
            this.ButtonToGreyStyle_tb_Temp.Color = DogsGameDefines.UnableBtn_GreyStyleColor;
            this.ButtonToGreyStyle_tb_Temp.controlIsEnabled = false;
        }
        this.ButtonToGreyStyle_rb_Temp = iuiObject as UIRadioBtn;
        if (!(this.ButtonToGreyStyle_rb_Temp != null))
            return;
        this.ButtonToGreyStyle_rb_Temp.Color = DogsGameDefines.UnableBtn_GreyStyleColor;
        this.ButtonToGreyStyle_rb_Temp.controlIsEnabled = false;
    }

    /// <summary>
    /// Sets the label on a UIButton if the object has one, and otherwise on a UIStateToggleBtn. A
    /// missing object or component is skipped.
    /// </summary>
    private void SetButtonText(string btn, string tx)
    {
        GameObject gameObject = GameObject.Find(btn);
        if (!(gameObject != null))
            return;
        UIButton component1 = gameObject.GetComponent<UIButton>();
        if (component1 != null)
        {
            component1.Text = tx;
        }
        else
        {
            UIStateToggleBtn component2 = gameObject.GetComponent<UIStateToggleBtn>();
            if (!(component2 != null))
                return;
            component2.Text = tx;
        }
    }

    /// <summary>
    /// Hides the menu by moving it to y -1000 and shows it by returning it to the origin; the
    /// object stays active either way.
    /// </summary>
    private void ShowHide_MainCrlMeum(bool isshow)
    {
        if (this.MainCrlMeum == null)
            return;
        if (isshow)
            this.MainCrlMeum.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        else
            this.MainCrlMeum.transform.localPosition = new Vector3(0.0f, -1000f, 0.0f);
    }

    /// <summary>
    /// Returns 1 and records the page as requested when it lies beyond the last page read. It
    /// returns -1 for a page already read, and 0 once the read page passes the total. After
    /// LoadControl (read -1, total 0), a request for page 0 returns 1; once page 0 is read, asking
    /// for 0 again returns -1.
    /// </summary>
    public int CheckIFRequestPageVilation(int request_page)
    {
        if (request_page > this.CURENT_READ_PAGE && this.CURENT_READ_PAGE <= this.TOTAL_REFRESH_PAGE)
        {
            this.CURENT_REQUEST_PAGE = request_page;
            return 1;
        }
        if (request_page <= this.CURENT_READ_PAGE && this.CURENT_READ_PAGE <= this.TOTAL_REFRESH_PAGE)
            return -1;
        return 0;
    }

    /// <summary>
    /// Returns read and total to their start values and leaves CURENT_REQUEST_PAGE as it was.
    /// </summary>
    public void RequestPageInFoClear()
    {
        this.TOTAL_REFRESH_PAGE = 0;
        this.CURENT_READ_PAGE = -1;
    }

    /// <summary>
    /// Byte overload for callers holding page numbers as bytes; both values are widened into the
    /// same int fields.
    /// </summary>
    public void SetRequestPageDate(byte cur_page, byte total_page)
    {
        this.TOTAL_REFRESH_PAGE = total_page;
        this.CURENT_READ_PAGE = cur_page;
    }

    public void SetRequestPageDate(int cur_page, int total_page)
    {
        this.TOTAL_REFRESH_PAGE = total_page;
        this.CURENT_READ_PAGE = cur_page;
    }

    /// <summary>
    /// True only when the page matches the last page accepted by CheckIFRequestPageVilation.
    /// </summary>
    public bool CheckIsTheRequestPage(int curpage)
    {
        return this.CURENT_REQUEST_PAGE == curpage;
    }

    public bool CheckIsTheRequestPage(byte curpage)
    {
        return this.CURENT_REQUEST_PAGE == curpage;
    }
}
