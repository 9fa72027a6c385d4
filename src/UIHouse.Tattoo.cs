/*
 * Runs the house screen's tattoo editor. It lists the pattern items with their prices and previews
 * a chosen pattern on the selected dog by swapping the body and head materials. Sliders then move
 * and tint the decal, and on confirmation the pattern and slider values go to the server. Material
 * state flows through mPatternOldMaterial, captured when the list opens and put back on cancel or
 * close, and through patternMaterial, which the click handler builds and the slider delegates then
 * edit. The usual order is ShowPatternListUI, PatternItemClick, ComfirmTattooNote and finally
 * ClearTattoFun; smaller handlers show catch results, a proposal sign and the account dialogs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;


using UnityEngine;


public partial class UIHouse : UIBase
{
    /// <summary>
    /// Queues a two-button note whose confirm callback opens the kennel through
    /// Map_Kennel_Function; the note is only queued here, not shown directly.
    /// </summary>
    public void CheckNewUnlockDog()
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = DogsGameDefines.CheckNewUNLockDogNote;
        note.UINoteWindowComFirmDele = Map_Kennel_Function;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;

        UINoteWindow.instance.AddOneShowToNoteList(note);
    }
    
    /// <summary>
    /// Looks up the progress bar by name on every call and caches it in mCatchProgressBarCom, so
    /// HideCatchProgress only works after this has run at least once.
    /// </summary>
    public void ShowCatchProgress()
    {
        mCatchProgressBar = GameObject.Find("CatchProgress");
        mCatchProgressBarCom = mCatchProgressBar.GetComponent<UIProgressBar>();

        mCatchProgressBarCom.Hide(false);
        // Reparenting under the EZGUI camera makes the local position below relative to that
        // camera, placing the bar 210 units under its centre.
        mCatchProgressBar.transform.parent = GameObject.Find("EZGUI_Camera").transform;
        Vector3 v = new Vector3(0.0f, -210f, 0.0f);
        mCatchProgressBar.transform.localPosition = v;

        mCatchProgressBarCom.Value = 0.0f;
    }

    public void HideCatchProgress()
    {
        mCatchProgressBarCom.Hide(true);
    }

	/// <summary>
	/// A gatherItemID of zero or less produces a text-only "caught nothing" note. Any positive ID
	/// produces a titled note with the item's prefab icon and a text in which "(0)" becomes the
	/// region description and "(1)" the item description.
	/// </summary>
	public void ShowCatchAnimInfoWindow(int regionID, int gatherItemID)
	{
        string region = PtParkRegionInfoConfig.GetParkRegionInfo(regionID).Describe;

		UINoteWindow note = new UINoteWindow();

        if (gatherItemID <= 0)
        {//0则代表宠物没有捕获任何东西  
            note.note1 = DogsGameDefines.PARK_CATCH_NOTHING_PROP.Replace("(0)",region);
        }
        else
        {
            note.Cur_Show_Name = DogsGameDefines.CatchNoteTitile;

            // The icon name is appended to "New Prefab/AnimNpc/", so it must match a prefab path
            // under that folder.
            string AnimIcon = PtGatherItemInfoConfig.GetGatherItemIconName(gatherItemID);
            string AnimDescribe = PtGatherItemInfoConfig.GetGatherItemDescribe(gatherItemID);

            string noteText = DogsGameDefines.PARK_CATCH_ANIMALS_PROP.Replace("(0)", region);
            noteText = noteText.Replace("(1)", AnimDescribe);
            note.AddAnItemToNoteList("New Prefab/AnimNpc/" + AnimIcon, noteText);
        }

		UINoteWindow.instance.AddOneShowToNoteList(note);
	}

	/// <summary>
	/// Caches the tattoo panel and its five sliders by child name. ColorPaletteInit,
	/// CreatePatternSlider and the slider delegates all read these fields without null checks, so
	/// this must run before them.
	/// </summary>
	private void LoadTattooPatternt()
	{
        TaTTooWindow = GameObject.Find("TaTToo Window").GetComponent<UIPanel>();
        PatternSlider_X = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_X" ).GetComponent<UISlider>();
        PatternSlider_Y = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_Y").GetComponent<UISlider>();
        PatternSlider_R = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_R").GetComponent<UISlider>();
        PatternSlider_G = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_G").GetComponent<UISlider>();
        PatternSlider_B = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_B").GetComponent<UISlider>();
    }

    private void Fun_Map_Beauty()
    {
        // Closes the dog focus and the other windows before the tattoo list opens; ClearTattoFun
        // reverses each of these steps.
        OpCloseOneDogFocusMood(true);
        ShowHideAllWindow(false);
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)//非主宠物的隐藏
            newGameMain.instance.CreateDeleteOtherDog(false);

        ShowPatternListUI();
    }

    /// <summary>
    /// Resets mCurrentPatternID to -1 so a confirm without any pick falls into the "no pattern"
    /// branch of ComfirmTattooFun.
    /// </summary>
    public void ShowPatternListUI()
    {
        mCurrentPatternID = -1;
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.show_script_bottom);
        // The common return button calls ColseTattTooFun, which puts back the old material before
        // leaving tattoo mode.
        CommonReturnBtnShow(ColseTattTooFun);

        ChangeShowState(SHOW_STATE.DogTattoo_State);
        ResetBottomFrameSideObj(true, true);
        // The bottom-frame buttons invoke these handlers by method name, so renaming
        // CancelChoosenPattern or PatternConfirmMaterial breaks them silently.
        SetBottomFrameSideMethod("CancelChoosenPattern", "PatternConfirmMaterial");

        SettBottomFrameShowText(DogsGameDefines.ResetClothBuyText, DogsGameDefines.BuyShowText);
        ShowHideBottomFrameObj(false);

        // Started by string name, so the coroutine method must keep this exact name.
        StartCoroutine("CreatePatternInstructItem");

        // Saves the material of the renderer named "dog_body" as the one to put back on cancel. If
        // no renderer has that name, the field keeps whatever value it held before.
        SkinnedMeshRenderer[] dogbodyRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < dogbodyRenderers.Length; i++)
        {
            Texture tex = dogbodyRenderers[i].sharedMaterial.mainTexture;
            if (dogbodyRenderers[i].name == "dog_body")
            {
                mPatternOldMaterial = dogbodyRenderers[i].sharedMaterial;
            }
        }
    }

    /// <summary>
    /// Fills good_list after a 0.3 second delay. It first adds the "no tattoo" entry, whose button
    /// data is "pattern_0", then one entry per configured pattern, so the list order follows
    /// patternInfoList.
    /// </summary>
    IEnumerator CreatePatternInstructItem()
    {
        yield return new WaitForSeconds(0.3f);
        ShowHideBottomFrameObj(false);

        PatternItem = Resources.Load("New Prefab/LittleSquareItem/pattern_item");

        GameObject container = GameObject.Find("UI Container");
        // Clothes come off so the pattern is visible on the body; ClearTattoFun puts them back on.
        newGameMain.instance.selectDogManager.alteravatar.PutOffAllClothForWashing();

        GameObject obj0 = HelperTool.NewGameObject("New Prefab/LittleSquareItem/pattern_0");
        UIListItemContainer item0 = obj0.GetComponent<UIListItemContainer>();
        HelperTool.FindChildGameObject(obj0, "name").GetComponent<SpriteText>().Text = DogsGameDefines.NoTattoo_Btn_Show_Text;

        UIButton button0 = HelperTool.FindChildGameObject(obj0, "pic").GetComponent<UIButton>();
        button0.scriptWithMethodToInvoke = this;
        // Every list button routes to PatternItemClick by name and passes its data string, which
        // PatternItemClick uses both to look up the ID and to build the texture path.
        button0.methodToInvoke = "PatternItemClick";
        button0.data = "pattern_0";

        good_list.AddItem(item0);

        foreach (PtPatternInfoConfig.PatternInfo info in PtPatternInfoConfig.patternInfoList)
        {
            GameObject obj = HelperTool.NewGameObject("New Prefab/pattern/" + info.PatternName);
            UIListItemContainer item = ((GameObject)Instantiate(PatternItem)).GetComponent<UIListItemContainer>();
            obj.transform.parent = item.transform;
            // The pattern preview sits 20 units up and 15 units forward inside the list item.
            obj.transform.localPosition = new Vector3(0, 20, -15);

            UIButton button = HelperTool.FindChildGameObject(item.gameObject, "pic").GetComponent<UIButton>();

            SpriteText txt_p = HelperTool.FindChildGameObject(item.gameObject, "price").GetComponent<SpriteText>();
            SpriteText txt_n = HelperTool.FindChildGameObject(item.gameObject, "name").GetComponent<SpriteText>();
            
            txt_n.Text = " +" + info.UpgradCharm;
            // PatternMallList is indexed by PatternID, so every configured pattern needs a mall
            // entry. A positive cash price switches the icon to state 1 and shows the cash price;
            // otherwise the gold price is shown, even when it is zero.
            if (GameData.instance.PatternMallList[info.PatternID].CurrCashPrice > 0)
            {
                HelperTool.FindChildGameObject(item.gameObject, "icon").GetComponent<UIStateToggleBtn>().SetState(1);
                txt_p.Text = GameData.instance.PatternMallList[info.PatternID].CurrCashPrice.ToString();
            }
            else
                txt_p.Text = GameData.instance.PatternMallList[info.PatternID].CurrGoldPrice.ToString();

            button.scriptWithMethodToInvoke = this;
            button.methodToInvoke = "PatternItemClick";
            button.data =  info.PatternName;
            good_list.AddItem(item);
        }

        ShowHideCommonReturn(true); ;
    }

    /// <summary>
    /// Returns each list item whose "pic" toggle is not in state 0 to state 0, reactivating the
    /// item first so the toggle change applies.
    /// </summary>
    private void ClearPatternBgState()
    {
        UIScrollList SL = PatternScrollList.GetComponent<UIScrollList>();
        for (int i = 0; i < SL.Count; i++)
        {
            IUIListObject obj = SL.GetItem(i);
            if (obj.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().StateNum != 0)
            {
                obj.gameObject.SetActiveRecursively(true);
                obj.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().SetToggleState(0);
            }
        }
    }

    /// <summary>
    /// Bottom-frame confirm handler; the button argument is ignored and the purchase prompt opens
    /// directly.
    /// </summary>
    public void PatternConfirmMaterial(UIButton Button)
    {
        ComfirmTattooNote();
    }

    /// <summary>
    /// 取得颜色调试板上圆圈的位置
    /// </summary>
    private void ColorPaletteInit()
    {
        // The flag makes the hit regions get computed only once, at the slider screen positions of
        // the first call; later screen or layout changes are not picked up.
        if (ColorPaletteInitFlag)
            return;
        ColorPaletteInitFlag = true;
        int b, t; 
        // Slider sizes are scaled by Screen.height / 768. For example, at a height of 1536 a
        // slider 200 wide with stopKnobFromEdge 10 gives ll = 100 * 1536 / 768 = 200 and lr = 90 *
        // 1536 / 768 = 180.
        int _h = Screen.height;

        cpb_list = new List<ColorPaletteBorder>();
        Vector3 v = EZGUI_Camera.WorldToScreenPoint(PatternSlider_R.transform.position);
        int m = (int)v.x;
        // The cast to int comes before the multiply in ll and lr, so half-widths are truncated
        // before scaling. t and b form the vertical band shared by R, G and B, with 35 extra
        // pixels below.
        t = (int)(v.y + (PatternSlider_R.height / 2.0f) * (_h / 768.0f));
        b = (int)(v.y - (PatternSlider_R.height / 2.0f) * (_h / 768.0f) - 35);
        int ll = (int)(PatternSlider_R.width / 2.0f) * _h / 768;
        int lr = (int)(PatternSlider_R.width / 2.0f - PatternSlider_R.stopKnobFromEdge) * _h / 768;

        // With a centre m of 500 and the numbers above, this region passes 300 and 700 as the
        // full-width pair and 320 and 680 as the pair narrowed by the knob margin.
        ColorPaletteBorder cpb = new ColorPaletteBorder(m - ll, m + ll, m - lr, m + lr, t, b, true, PatternSlider_R);
        cpb_list.Add(cpb);

        v = EZGUI_Camera.WorldToScreenPoint(PatternSlider_G.transform.position);
        m = (int)v.x;
        ll = (int)(PatternSlider_G.width / 2.0f) * _h / 768;
        lr = (int)(PatternSlider_G.width / 2.0f - PatternSlider_G.stopKnobFromEdge) * _h / 768;

        cpb = new ColorPaletteBorder(m - ll, m + ll, m - lr, m + lr, t, b, true, PatternSlider_G);
        cpb_list.Add(cpb);

        v = EZGUI_Camera.WorldToScreenPoint(PatternSlider_B.transform.position);
        m = (int)v.x;
        ll = (int)(PatternSlider_B.width / 2.0f) * _h / 768;
        lr = (int)(PatternSlider_B.width / 2.0f - PatternSlider_B.stopKnobFromEdge) * _h / 768;

        cpb = new ColorPaletteBorder(m - ll, m + ll, m - lr, m + lr, t, b, true, PatternSlider_B);
        cpb_list.Add(cpb);

        v = EZGUI_Camera.WorldToScreenPoint(PatternSlider_X.transform.position);
        m = (int)v.x;
        // The X slider gets its own band, 10 pixels higher on top and 40 lower at the bottom. It
        // uses the full width for both pairs because no knob margin is subtracted.
        t = (int)(v.y + (PatternSlider_X.height / 2.0f) * (_h / 768.0f) + 10);
        b = (int)(v.y - (PatternSlider_X.height / 2.0f) * (_h / 768.0f) - 40);
        ll = (int)(PatternSlider_X.width / 2.0f) * _h / 768;

        cpb = new ColorPaletteBorder(m - ll, m + ll, m - ll, m + ll, t, b, true, PatternSlider_X);
        cpb_list.Add(cpb);

        v = EZGUI_Camera.WorldToScreenPoint(PatternSlider_Y.transform.position);
        // The Y slider runs along screen y, so its centre comes from v.y and its cross band from
        // v.x. The false flag makes both hit testing and value mapping read the y mouse coordinate
        // along the slider.
        m = (int)v.y;
        t = (int)(v.x + (PatternSlider_Y.height / 2.0f) * (_h / 768.0f) + 40);
        b = (int)(v.x - (PatternSlider_Y.height / 2.0f) * (_h / 768.0f)) - 10;
        ll = (int)(PatternSlider_Y.width / 2.0f) * _h / 768;

        cpb = new ColorPaletteBorder(m - ll, m + ll, m - ll, m + ll, t, b, false, PatternSlider_Y);
        cpb_list.Add(cpb);
    }

    /// <summary>
    /// 调试板更新调色板
    /// </summary>
    private void SetColorPaletteUpdate()
    {
        // SetPaletteFlag is true while the tattoo window is hidden, which stops all palette input.
        // cpb_btn_flag true means waiting for a press: a press inside any region picks that slider
        // and sets its value, then the value follows the pointer each call until release arms the
        // flag again.
        if (SetPaletteFlag)
            return;
        if (cpb_btn_flag)
        {
            if (GameInput.GetMouseButtonDown(0) && isRayColColorPalette())
            {
                cpb_btn_flag = false;
                SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);
            }
        }
        else
        {
            if (GameInput.GetMouseButtonUp(0))
                cpb_btn_flag = true;
            else
                SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);            
        }
    }

    /// <summary>
    /// 设置调试板的颜色
    /// </summary>
    private void SetColorPaletteColor(int cur_palette, Vector3 posi)
    {
        // Uses the index stored by isRayColColorPalette, so a press must have been hit-tested
        // first.
        ColorPaletteBorder cp = cpb_list[cur_palette];
        // The pointer is clamped to the region's min and max, then turned into a slider value
        // relative to min. For example, min 320 and pointer x 500 give (500 - 320) / len.
        float v = cp.direct ? posi.x : posi.y;
        if (v < cp.min)
        {
            v = cp.min;
        }
        else if (v > cp.max)
        {
            v = cp.max;
        }

        cp.colorpalette.Value = ((v - cp.min) / cp.len);
    }

    /// <summary>
    /// 判断鼠标是否在允许的范围
    /// </summary>
    private bool isRayColColorPalette()
    {
        // Returns the first region that contains the pointer, checked in the order R, G, B, X, Y.
        // It records the index in cur_cpb_color as a side effect. The bounds are strict, so a
        // pointer exactly on an edge is a miss.
        Vector3 m = GameInput.mousePosition;
        for (int i = 0; i < cpb_list.Count; i++)
        {
            if (cpb_list[i].direct)
            {
                if (m.y > cpb_list[i].down && m.y < cpb_list[i].top && m.x > cpb_list[i].left && m.x < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
            else
            {
                if (m.x > cpb_list[i].down && m.x < cpb_list[i].top && m.y > cpb_list[i].left && m.y < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Puts the saved body material back on the model and hides the sliders, but leaves the pattern
    /// list open.
    /// </summary>
    public void CancelChoosenPattern(UIButton button)
    {
        CheckIfSelect(button);
        DestroyPatternSlider();

        SkinnedMeshRenderer[] dogbodyRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < dogbodyRenderers.Length; i++)
        {
            // Every skinned renderer except the head and the eyes gets the saved material; the
            // eyes keep their own material throughout.
            if (dogbodyRenderers[i].gameObject.name != "dog_head" && dogbodyRenderers[i].gameObject.name != "dog_eye")
            {  //除了头以外earA earA_hide earB earB_hide
                dogbodyRenderers[i].sharedMaterial = mPatternOldMaterial;
            }
            
            if (dogbodyRenderers[i].gameObject.name == "dog_head")//头需要特殊处理
            {
                // On a head with two materials, the first slot holds the replaceable material
                // unless that first material is named "dog_shih_tzu_a", in which case the second
                // slot is replaced. The two-slot case keeps its length, so the single-slot branch
                // below does not also run.
                if (dogbodyRenderers[i].sharedMaterials.Length == 2)
                {
                    Material[] materials = new Material[2];
                    if (dogbodyRenderers[i].sharedMaterial.name == "dog_shih_tzu_a")
                    {
                        materials[1] = mPatternOldMaterial;
                        materials[0] = dogbodyRenderers[i].sharedMaterials[0];
                    }
                    else
                    {
                        materials[0] = mPatternOldMaterial;
                        materials[1] = dogbodyRenderers[i].sharedMaterials[1];
                    }

                    dogbodyRenderers[i].sharedMaterials = materials;
                }
                if (dogbodyRenderers[i].sharedMaterials.Length == 1)
                {
                    dogbodyRenderers[i].sharedMaterial = mPatternOldMaterial;
                }
            }
        }
        ShowHideCommonReturn(true); ;
    }

    /// <summary>
    /// A click on the entry that CheckIfSelect reports as already selected opens the purchase
    /// prompt, so a second click confirms.
    /// </summary>
    public void PatternItemClick(UIButton button)
    {
        if (CheckIfSelect(button))
        {
            ComfirmTattooNote();//再次点击按钮确认
            return;
        }

        mCurrentPatternID = PtPatternInfoConfig.GetPatternItemID(button.data.ToString());
        DestroyPatternSlider();
        // The "no tattoo" entry previews a plain "Unlit/Texture" material with no decal and no
        // sliders, and shows the confirm and cancel buttons directly.
        if (button.data.ToString() == "pattern_0")
        {
            Shader DecalMaterial = Shader.Find("Unlit/Texture");
            patternMaterial = new Material(DecalMaterial);
            SkinnedMeshRenderer[] dogbodyRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();

            for (int i = 0; i < dogbodyRenderers.Length; i++)
            {
                if (dogbodyRenderers[i].gameObject.name != "dog_head" && dogbodyRenderers[i].gameObject.name != "dog_eye")
                {//除了头和眼以外
                    Texture tex = dogbodyRenderers[i].sharedMaterial.mainTexture;
                    dogbodyRenderers[i].sharedMaterial = patternMaterial;
                    // Each renderer's own main texture is copied into the shared new material so
                    // the body keeps its look.
                    dogbodyRenderers[i].sharedMaterial.SetTexture("_MainTex", tex);
                }
                if (dogbodyRenderers[i].gameObject.name == "dog_head")//头需要特殊处理
                {
                    if (dogbodyRenderers[i].sharedMaterials.Length == 2)
                    {
                        Material[] materials = new Material[2];
                        if (dogbodyRenderers[i].sharedMaterial.name != "dog_shih_tzu_a")
                        {
                            materials[0] = patternMaterial;
                            materials[1] = dogbodyRenderers[i].sharedMaterials[1];
                        }
                        else
                        {
                            materials[0] = dogbodyRenderers[i].sharedMaterials[0];
                            materials[1] = patternMaterial;
                        }
                        dogbodyRenderers[i].sharedMaterials = materials;
                    }

                    if (dogbodyRenderers[i].sharedMaterials.Length == 1)
                    {
                        dogbodyRenderers[i].sharedMaterial = patternMaterial;
                    }
                }
            }
            ShowHideCommonReturn(true); ;
            ShowHideComFirmCancelobj(true);
        }
        else
        {
            // Shows the sliders and registers their delegates before patternMaterial is replaced
            // below; the delegates read the field when they fire, so they use the new material.
            CreatePatternSlider();

            Shader DecalMaterial = Shader.Find("NewDecal");
            patternMaterial = new Material(DecalMaterial);
            // The button data is also the texture name under "01_Arts/pattern/", so list names and
            // texture assets must match.
            Texture tex2 = HelperTool.NewTexture2DRes("01_Arts/pattern/" + button.data);

            SkinnedMeshRenderer[] dogbodyRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        
            for (int i = 0; i < dogbodyRenderers.Length; i++)
            {
                if (dogbodyRenderers[i].gameObject.name != "dog_head" && dogbodyRenderers[i].gameObject.name != "dog_eye")
                {
                    Texture tex = dogbodyRenderers[i].sharedMaterial.mainTexture;
                    dogbodyRenderers[i].sharedMaterial = patternMaterial;
                    dogbodyRenderers[i].sharedMaterial.SetTexture("_MainTex", tex);
                    dogbodyRenderers[i].sharedMaterial.SetTexture("_DecalTex", tex2);
                }
                if (dogbodyRenderers[i].gameObject.name == "dog_head")//头需要特殊处理
                {
                    if (dogbodyRenderers[i].sharedMaterials.Length == 2)
                    {
                        Material[] materials = new Material[2];
                        if (dogbodyRenderers[i].sharedMaterial.name == "dog_shih_tzu_a")
                        {
                            materials[1] = patternMaterial;
                            materials[0] = dogbodyRenderers[i].sharedMaterials[0];
                        }
                        else
                        {
                            materials[0] = patternMaterial;
                            materials[1] = dogbodyRenderers[i].sharedMaterials[1];
                        }

                        dogbodyRenderers[i].sharedMaterials = materials;
                    }
                    if (dogbodyRenderers[i].sharedMaterials.Length == 1)
                    {
                        dogbodyRenderers[i].sharedMaterial = patternMaterial;
                    }
                }
            }
            // Applies the current slider values at once so the preview matches them before any
            // drag. A slider value of 0.5 gives a zero offset; X 0.75 and Y 0.25 give an offset of
            // (0.25, 0.25). Colour alpha is fixed at 1.
            patternMaterial.SetTextureOffset("_DecalTex", new Vector2(PatternSlider_X.Value - 0.5f, 0.5f - PatternSlider_Y.Value));
            patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1.0f));
        }
    }

    /// <summary>
    /// Leaves tattoo mode without touching materials. It shows the other dogs again in the house
    /// scene, clears the item list, puts clothes back on, hides the sliders and restores the focus
    /// and return button.
    /// </summary>
    private void ClearTattoFun()
    {
        ChangeShowState(SHOW_STATE.Empty_State);

        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)//非主宠物的显示
            newGameMain.instance.CreateDeleteOtherDog(true);

        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.hide_panel_right);

        ResetBottomFrameSideObj(false, true);
        good_list.ClearList(true);
        newGameMain.instance.selectDogManager.alteravatar.PutOnAllClothForWashing();
        ShowHideAllWindow(true);
        DestroyPatternSlider();
        OpCloseOneDogFocusMood(false);
        Reset_CommonReturn(); ;
    }

    /// <summary>
    /// Return-button handler: puts back the saved material on the same renderers as
    /// CancelChoosenPattern, then leaves tattoo mode.
    /// </summary>
    private void ColseTattTooFun()
    {
        SkinnedMeshRenderer[] dogbodyRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < dogbodyRenderers.Length; i++)
        {
            if (dogbodyRenderers[i].gameObject.name != "dog_head" && dogbodyRenderers[i].gameObject.name != "dog_eye")
            {   //除了头以外earA earA_hide earB earB_hide
                dogbodyRenderers[i].sharedMaterial = mPatternOldMaterial;
            }
            
            if (dogbodyRenderers[i].gameObject.name == "dog_head")//头需要特殊处理
            {
                if (dogbodyRenderers[i].sharedMaterials.Length == 2)
                {
                    Material[] materials = new Material[2];
                    if (dogbodyRenderers[i].sharedMaterial.name == "dog_shih_tzu_a")
                    {
                        materials[1] = mPatternOldMaterial;
                        materials[0] = dogbodyRenderers[i].sharedMaterials[0];
                    }
                    else
                    {
                        materials[0] = mPatternOldMaterial;
                        materials[1] = dogbodyRenderers[i].sharedMaterials[1];
                    }

                    dogbodyRenderers[i].sharedMaterials = materials;
                }
                if (dogbodyRenderers[i].sharedMaterials.Length == 1)
                {
                    dogbodyRenderers[i].sharedMaterial = mPatternOldMaterial;
                }
            }
        }
        ClearTattoFun();
    }

    private void ComfirmTattooNote()
    {
        // Hides the player panel while the purchase prompt is open; CancelTattooBuy shows it again
        // and ComfirmTattooFun handles the accept.
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.hide_panel_right);
        MyExceptionManager.instance.NoteAccountBuyPattern(mCurrentPatternID, ComfirmTattooFun, CancelTattooBuy);
    }

    private void CancelTattooBuy()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.show_script_bottom);
    }

    private void ComfirmTattooFun()
    {
        // IDs above zero send the slider values and only go through when CheckPatternAcc passes.
        // Zero or below, including the -1 set by ShowPatternListUI, sends a blank parameter.
        if (mCurrentPatternID > 0)
        {
            if(MyExceptionManager.instance.CheckPatternAcc(mCurrentPatternID))
            {
                // The numbers use ToString with the invariant culture, so the decimal separator
                // does not depend on the device locale.
                string param = (PatternSlider_X.Value - 0.5f).ToString(CultureInfo.InvariantCulture) + "," + (0.5f - PatternSlider_Y.Value).ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_R.Value.ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_G.Value.ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_B.Value.ToString(CultureInfo.InvariantCulture);
                // The parameter lists X offset, Y offset, R, G and B in that order, matching the
                // values patternMaterial uses in the preview.
                NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, param);
            }
            else
            {
                // A failed account check keeps tattoo mode open with the panel shown again;
                // ClearTattoFun is skipped by the return.
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.show_script_bottom);
                return;
            }
        }
        else
            NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, " ");
        ClearTattoFun();
    }

    /// <summary>
    ///   滑块相关
    /// </summary>

    private void CreatePatternSlider()
    {
        // Position sliders drive the decal offset and colour sliders drive the tint; each delegate
        // rebuilds its value from all the related sliders, not only the one that moved.
        PatternSlider_X.SetValueChangedDelegate(PatternSlinderValueChange);
        PatternSlider_Y.SetValueChangedDelegate(PatternSlinderValueChange);

        PatternSlider_R.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_G.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_B.SetValueChangedDelegate(PatternSlinderColorChange);

        ShowHideCommonReturn(false); ;
        // The window is moved into place before ColorPaletteInit, so a first-time hit-region build
        // reads slider screen positions at the shown location and not at the hidden offset.
        OpCloseTaTTooWindow(true);

        ColorPaletteInit();
        SetPaletteFlag = false;
    }

    /// <summary>
    /// Hides the window and turns off palette input; the delegates stay registered on the sliders.
    /// </summary>
    private void DestroyPatternSlider()
    {
        OpCloseTaTTooWindow(false);
        SetPaletteFlag = true;
    }

    /// <summary>
    /// Reads patternMaterial when it fires, so it relies on PatternItemClick having built a
    /// material first.
    /// </summary>
    public void PatternSlinderValueChange(IUIObject obj)
    {
        patternMaterial.SetTextureOffset("_DecalTex", new Vector2(PatternSlider_X.Value - 0.5f, 0.5f - PatternSlider_Y.Value));
    }

    public void PatternSlinderColorChange(IUIObject obj)
    {
        patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1.0f));
    }


    private void ShowHideComFirmCancelobj(bool isshow)
    {
        ShowHideBottomFrameObj(isshow); ;
    }

    /// <summary>
    /// Hides the window by moving it 1000 units up instead of deactivating it, so the cached slider
    /// references and components stay live.
    /// </summary>
    private void OpCloseTaTTooWindow(bool isshow)
    {
        if (isshow)
        {
            ShowHideComFirmCancelobj(true);
            TaTTooWindow.transform.localPosition = Vector3.zero;
        }
        else
        {
            ShowHideComFirmCancelobj(false);
            TaTTooWindow.transform.localPosition = new Vector3(0, 1000, 0);
        }
    }

    /// <summary>
    /// Parents the new sign under "PlayerTask Window" at 300 units to the right and wires the
    /// button named "HasNewProposalClick" to ProposalSignClick by method name.
    /// </summary>
    public void DisplayProposalSign()
    {
        GameObject obj = HelperTool.NewGameObject("UI/HasNewProposal Window");
        obj.name = "HasNewProposal Window";
        obj.transform.parent = GameObject.Find("PlayerTask Window").transform;
        obj.transform.localPosition = new Vector3(300, 0,0);
        obj.GetComponent<UIPanel>().StartTransition(UIPanelManager.SHOW_MODE.show_script_bottom);
        UIButton button = GameObject.Find("HasNewProposalClick").GetComponent<UIButton>();
        button.scriptWithMethodToInvoke = this;
        button.methodToInvoke = "ProposalSignClick";
    }

    /// <summary>
    /// Removes the sign by its name, switches to message state and selects the mate tab after a
    /// delay.
    /// </summary>
    public void ProposalSignClick(UIButton button)
    {
        Destroy(GameObject.Find("HasNewProposal Window"));
        CheckUIFocus();
        MessageSetUpL2();

        ChangeShowState(SHOW_STATE.Message_State);

        cur_showname = mate_rb.name;
        StartCoroutine(MateMessageStartSlowly());
    }

    IEnumerator MateMessageStartSlowly()
    {
        // Setting the value false and then true after half a second makes it go through a change
        // even when it was already true.
        yield return new  WaitForSeconds(0.5f);

        mate_rb.Value = false;
        mate_rb.Value = true;
    }

    private void LoadTieAccount()
    {
        // The bind button is removed for accounts that are already bound or are not guests; only
        // unbound guests get the handler. The change-password button is wired for everyone, and
        // Click_ChangePassward rejects guests.
        if (GameData.instance.HasTieAccount || !GameData.instance.IsGuestAccount)
        {
            Destroy(GameObject.Find("TieAccountBtn"));
        }
        else
        {
            SetButtonMetthodInCurScript("TieAccountBtn", "Click_TieAccount");
        }
        SetButtonMetthodInCurScript("SettingChangePWBtn", "Click_ChangePassward");
        SetButtonText("SettingChangePWBtn", DogsGameDefines.ChangePWShowText);
    }

    public void Click_TieAccount(UIButton btn)
    {
        GameObject obj = HelperTool.NewGameObject("New Prefab/MainHouseUI/TieAccountPal");
        // The panel is named explicitly so that the GameObject.Find calls by "TieAccountPal" in
        // the confirm and cancel handlers match it.
        obj.name = "TieAccountPal";
        MyTextField txf1 = obj.transform.FindChild("TieAccountTxf").GetComponent<MyTextField>();
        MyTextField txf2 = obj.transform.FindChild("TiePWTxf").GetComponent<MyTextField>();
        txf1.Defount_txt = DogsGameDefines.UILoginAccountText;
        txf2.Defount_txt = DogsGameDefines.UILoginPasswordText;

        UINoteWindow note = new UINoteWindow();
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = ComFirmTieAccount;
        note.UINoteWindowCancelDele = CancelTieAccount;

        note.Cur_Show_Name = DogsGameDefines.BindAccoutShowText;
        // Links the note to the panel by name.
        note.Add_Panel_Name = obj.name;

        UINoteWindow.instance.AddOneShowToNoteList(note);

        MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(DogsGameDefines.BindAccountImoportantNote);
    }


    private void ComFirmTieAccount()
    {
        // The panel is destroyed only when LoginCheck accepts the entries. On a failed check it
        // stays open, and the bind request is not sent.
        if (MyExceptionManager.instance.LoginCheck(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text, GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text))
        {
            NetControl.instance.netbase.I_BindGameAccount(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text, GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text);
            Destroy(GameObject.Find("TieAccountPal"));
        }
    }

    private void CancelTieAccount()
    {
        Destroy(GameObject.Find("TieAccountPal"));
    }

    /// <summary>
    /// Called on a successful bind response; removing the bind button stops the account from being
    /// bound a second time from this screen.
    /// </summary>
    public void ResposeSever_TieAccountSucessful()
    {
        ExcptionWindowShow(DogsGameDefines.TieAccountSucessText, true);
        Destroy(GameObject.Find("TieAccountBtn"));
    }

    public void Click_ChangePassward(UIButton btn)
    {
        // Guests get a message and no panel, because password change is only offered to non-guest
        // accounts.
        if (GameData.instance.IsGuestAccount)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TieLessMacCode_AccountText);
            return;
        }

        GameObject obj = HelperTool.NewGameObject("New Prefab/MainHouseUI/ChangePWPal");
        obj.name = "ChangePWPal";
        MyTextField txf1 = obj.transform.FindChild("ChangePWTxf").GetComponent<MyTextField>();

        UINoteWindow note = new UINoteWindow();
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = ComFirmChangePW;
        note.UINoteWindowCancelDele = CancelChangePW;
        note.Add_Panel_Name = obj.name;

        UINoteWindow.instance.AddOneShowToNoteList(note);
        txf1.Defount_txt = DogsGameDefines.ChangeNewPwText;
    }
}
