/*
 * Builds and runs two parts of the house screen: the continuous-login reward list and the dog
 * practice (training) mode, plus the setup for the clothes tabs. Login rows are built from
 * ContinuousLoginAwardInfoConfig. The day-5 entry becomes a set of candidate rows that
 * RandonGetDailyAward cycles through on a repeating invoke until CollectLoginReward lets it stop
 * on the awarded candidate. Practice mode lists the selected dog's motions. PIListClick records
 * the chosen motion in fields (mCurrentSkillID, mCurrentSkillExp, mCurrentSkillLimit,
 * mCurrentClickMotionID, mCurrentSelectedMotion), which AskDoMotionPractice, MotionFail and
 * UpdateMotionSkillInfo read afterwards, so it must run first. Results go to the server through
 * NetControl.
 */
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
    private void InstantiateLoginItem()
    {
        // Declared outside the loop, so a day outside 1–5 keeps the label text of the previous
        // row.
        string awardshow_str = string.Empty;
        // Entries are read as DictionaryEntry values. The loop breaks at the day-5 entry, so
        // entries visited after it produce no row.
        foreach (System.Collections.DictionaryEntry entry in ContinuousLoginAwardInfoConfig.ContinuousLoginAwardList)
        {
            ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info = (ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo) entry.Value;
            // The day-5 entry gets no normal row. It fills randomid with candidate awards, and the
            // candidate matching the server-chosen GameData.instance.TheRandomAwardID becomes the
            // stopping point for the rolling display.
            if (award_info.ContinuousDay == 5)
            {
                finallygoodsid = GameData.instance.TheRandomAwardID;
                string[] s = award_info.AwardGoodsID.Split(new char[]{';'});
                // A gold candidate is stored as text with a "gold" suffix, e.g. 100 becomes
                // "100gold", and always sits at index 0. finallyrandomid is preset to 0 so gold is
                // the result unless a goods id matches below.
                if (award_info.AwardGold > 0)
                {
                    finallyrandomid = 0;
                    randomid.Add(award_info.AwardGold + "gold");
                }
                // finallyrandomid is set to randomid.Count before the add, which is the matched
                // id's index. Example: gold 100, AwardGoodsID "11;12;13", awarded "12" gives
                // ["100gold","11","12","13"] and finallyrandomid 2.
                for (int i = 0; i < s.Length; i++)
                {
                    if (finallygoodsid == s[i])
                    {
                        finallyrandomid = randomid.Count;
                    }
                    randomid.Add(s[i]);
                }
                CreatRandonDailyAward();
                break;
            }

            // One container per day. The toggle is disabled and reset to state 0 so the row is
            // display-only.
            UIListItemContainer go = (UIListItemContainer) Instantiate(login_reward_listcontainer);
            go.name = award_info.ContinuousDay.ToString();

            UIStateToggleBtn tgbtn = (UIStateToggleBtn) go.GetComponentInChildren(typeof (UIStateToggleBtn));
            UIButton UIBtn = (UIButton) go.GetComponentInChildren(typeof (UIButton));
            tgbtn.controlIsEnabled = false;

            tgbtn.SetState(0);

            // Rows for days not yet reached have their button moved to z 1000, away from the row's
            // other elements.
            if (award_info.ContinuousDay > continuous_day)
            {
                UIBtn.transform.localPosition = new Vector3(0, 0, 1000);
            }

            // Only the row matching the player's current streak gets the roll effect, parented
            // beside the button on layer 8.
            if (award_info.ContinuousDay == continuous_day)
            {
                GameObject go_roll = (GameObject) Instantiate(dailyreward_roll);
                go_roll.transform.parent = UIBtn.transform.parent;
                go_roll.transform.gameObject.layer = 8;
                go_roll.transform.localPosition = new Vector3(-3f, 0, -3f);
            }


            // CreateContinuousLoginAwardItem also sets award_num as a side effect, so it must run
            // before the "Num Label" text is written.
            GameObject prize = CreateContinuousLoginAwardItem(award_info);

            UIButton UIprize;


            // Day 1 shows just the count, days 2–4 get the continuous prefix, and day 5 shows "4
            // days" plus the more-than text.
            if (award_info.ContinuousDay > 1 && award_info.ContinuousDay < 5)
                awardshow_str = DogsGameDefines.Continous_word_show_text + award_info.ContinuousDay.ToString() +
                                DogsGameDefines.Attribute_Days_SHOW_Text;
            else if (award_info.ContinuousDay == 1)
                awardshow_str = award_info.ContinuousDay.ToString() + DogsGameDefines.Attribute_Days_SHOW_Text;
            else if (award_info.ContinuousDay == 5)
                awardshow_str = (award_info.ContinuousDay - 1) + DogsGameDefines.Attribute_Days_SHOW_Text +
                                DogsGameDefines.MoreThan_show_text;

            HelperTool.FindChildGameObject(go.gameObject, "Days Label").GetComponent<SpriteText>().Text =
                awardshow_str.ToString();
            HelperTool.FindChildGameObject(go.gameObject, "Num Label").GetComponent<SpriteText>().Text = "+" + award_num;

            // The prize icon is parented under the row at a fixed offset, on the same layer 8 as
            // the roll effect.
            UIprize = prize.GetComponent<UIButton>();
            UIprize.transform.parent = go.transform;
            UIprize.transform.localPosition = new Vector3(5f, 0f, -10f);
            UIprize.transform.gameObject.layer = 8;
            // Rows are also kept in DailyRewardRandomList. RandonGetDailyAward treats the first
            // four entries there as fixed day rows and later ones as random candidates.
            login_reward_scrollist.AddItem(go);
            DailyRewardRandomList.Add(go);
        }
    }

    /// <summary>
    /// Picks the first nonzero award in the order gem, gold, cash, goods id, instantiates the
    /// matching prefab and stores the amount in award_num. If every field is zero or empty it
    /// returns null and leaves award_num unchanged.
    /// </summary>
    private GameObject CreateContinuousLoginAwardItem(ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info)
    {
        GameObject dailyreward_prize = null;

        if (award_info.AwardGem != 0)
        {
            dailyreward_prize = (GameObject) Instantiate(reward_gem);
            award_num = award_info.AwardGem;
        }
        else if (award_info.AwardGold != 0)
        {
            dailyreward_prize = (GameObject) Instantiate(reward_gold);
            award_num = award_info.AwardGold;
        }
        else if (award_info.AwardCash != 0)
        {
            dailyreward_prize = (GameObject) Instantiate(reward_cash);
            award_num = award_info.AwardCash;
        }
        else if (award_info.AwardGoodsID != string.Empty)
        {
            // Convert.ToInt32 throws FormatException unless AwardGoodsID holds a single number.
            // That is why each random candidate carries one id.
            int goodsID = System.Convert.ToInt32(award_info.AwardGoodsID);

            GoodsManager.GoodItem good = GoodsManager.instance.Good_GetDictInfo(goodsID);
            // The goods icon prefab is loaded by the lower-cased icon name, and a goods award
            // always counts as 1.
            string path = "New Prefab/Goods/" + good.Icon.ToLower();
            dailyreward_prize = HelperTool.NewGameObject(path);

            award_num = 1;
        }
        return dailyreward_prize;
    }

    /// <summary>
    /// Builds one hidden row per randomid candidate, using a throwaway award_info that holds only
    /// the gold amount or the goods id. It then starts the rolling display.
    /// </summary>
    private void CreatRandonDailyAward()
    {
        string awardshow_str = string.Empty;
        for (int k = 0; k < randomid.Count; k++)
        {
            Debug.Log(k + "!!!!!!!!!!!!!" + randomid[k]);
            ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info =
                new ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo();
            // Drops the 4-character "gold" suffix, so "100gold" parses as 100.
            if (randomid[k].Contains("gold"))
            {
                int.TryParse(randomid[k].Substring(0, randomid[k].Length - 4),
                    out award_info.AwardGold);
            }
            else
            {
                award_info.AwardGoodsID = randomid[k];
            }
            UIListItemContainer go = (UIListItemContainer) Instantiate(login_reward_listcontainer);
            // Data holds the candidate index k. The name suffix 3+k equals the randon_num value at
            // which RandonGetDailyAward shows this row.
            go.Data = k;
            go.name = randomid[k] + "__" + (3 + k);
            UIStateToggleBtn tgbtn = (UIStateToggleBtn) go.GetComponentInChildren(typeof (UIStateToggleBtn));
            UIButton UIBtn = (UIButton) go.GetComponentInChildren(typeof (UIButton));
            tgbtn.controlIsEnabled = false;
            tgbtn.SetState(0);
            // The roll effect appears on every candidate once the streak is past day 4; before
            // that the button is moved back as on future-day rows.
            if (continuous_day <= 4)
            {
                UIBtn.transform.localPosition = new Vector3(0, 0, 1000);
            }
            if (continuous_day > 4)
            {
                GameObject go_roll = (GameObject) Instantiate(dailyreward_roll);
                go_roll.transform.parent = UIBtn.transform.parent;
                go_roll.transform.gameObject.layer = 8;
                go_roll.transform.localPosition = new Vector3(-3f, 0, -3f);
            }

            GameObject prize = CreateContinuousLoginAwardItem(award_info);

            // Every candidate row shares the "4 days" plus more-than label.
            awardshow_str = 4 + DogsGameDefines.Attribute_Days_SHOW_Text + DogsGameDefines.MoreThan_show_text;

            ((SpriteText)HelperTool.FindChildGameObject(go.gameObject, "Days Label").GetComponent("SpriteText")).Text =
                awardshow_str.ToString();
            ((SpriteText)HelperTool.FindChildGameObject(go.gameObject, "Num Label").GetComponent("SpriteText")).Text = "+" +
                award_num;

            UIButton UIprize = (UIButton) prize.GetComponent("UIButton");
            UIprize.transform.parent = go.transform;
            UIprize.transform.localPosition = new Vector3(5f, 0f, -10f);
            UIprize.transform.gameObject.layer = 8;
            // Candidates are not added to the scroll list here. RandonGetDailyAward inserts one at
            // a time.
            DailyRewardRandomList.Add(go);
        }
        // Ticks every 0.2 seconds, starting immediately.
        InvokeRepeating("RandonGetDailyAward", 0f, 0.2f);
    }

    /// <summary>
    /// Each tick rebuilds the scroll list from the four fixed rows plus the single candidate at
    /// index randon_num+1. It wraps back to 3 once the last candidate has been shown. Example: 4
    /// fixed rows and 3 candidates give Count 7; randon_num runs 3, 4, 5 (indices 4, 5, 6), then 6
    /// equals Count-1 and resets to 3.
    /// </summary>
    private void RandonGetDailyAward()
    {
        if (randon_num == (DailyRewardRandomList.Count - 1))
            randon_num = 3;
        // Passes false, unlike the teardown in ClearLoginReward, because the same containers are
        // re-added on every tick.
        login_reward_scrollist.ClearList(false);
        int i = -1;
        foreach (object itor in DailyRewardRandomList)
        {
            i++;
            if (i > 3 && i != (randon_num + 1))
            {
                continue;
            }
            UIListItemContainer p = (UIListItemContainer) itor;
            login_reward_scrollist.AddItem(p);
        }
        // Stops only after collection is requested and the shown candidate is the awarded one.
        // Example: finallyrandomid 2 stops at randon_num 5, which shows index 6, candidate 2.
        if (IsCollect && randon_num == (finallyrandomid + 3))
        {
            CollectLoginRewardFunction();
        }
        else
        {
            randon_num = randon_num + 1;
        }
    }

    /// <summary>
    /// Past day 4, collecting restarts the roll at 0.4 seconds so it slows and then halts on the
    /// awarded candidate. Otherwise the reward is collected at once.
    /// </summary>
    public void CollectLoginReward(UIButton btn)
    {
        if (continuous_day > 4)
        {
            IsCollect = true;
            CancelInvoke("RandonGetDailyAward");
            InvokeRepeating("RandonGetDailyAward", 0f, 0.4f);
        }
        else
        {
            CollectLoginRewardFunction();
        }
    }

    /// <summary>
    /// Stops the roll and marks the login reward as handled (continuedays -1). It hides the window,
    /// then starts a delayed cleanup and leaves the screen in the empty state.
    /// </summary>
    private void CollectLoginRewardFunction()
    {
        CancelInvoke("RandonGetDailyAward");
        GameData.instance.continuedays = -1;
        login_reward_window.StartTransition(UIPanelManager.SHOW_MODE.Hide);
        ISdailyrewardshow = false;
        ProtectWindowShow(false);
        StartCoroutine(ClearLoginReward());
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    private System.Collections.IEnumerator ClearLoginReward()
    {
        // Cleanup waits 5 seconds, so destruction happens well after the hide transition has
        // started.
        yield return new WaitForSeconds (5f);
        Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
        TextureManager.instance.UnLoadTexture("Icon_Goods Material");
        // GameObject.Find only finds an active object named "Login Reward Collect". If none
        // exists, this line throws.
        Texture tex = GameObject.Find("Login Reward Collect").renderer.sharedMaterial.mainTexture;
        TextureManager.instance.UnLoadTextureRef(tex);
        login_reward_scrollist.ClearList(true);
        Destroy(login_reward_window.gameObject);
        // Destroys every stored container, skipping null entries, then empties the list so a later
        // login display starts fresh.
        foreach (object li in DailyRewardRandomList)
        {
            if (li == null)
            {
                continue;
            }
            UIListItemContainer go = (UIListItemContainer) li;
            Destroy(go.gameObject);
        }
        DailyRewardRandomList.Clear();
    }

    /// <summary>
    /// Resets practice flags and caches the practice scroll list, the food button and the camera
    /// rotation panel. It binds the rotation buttons to the click handlers below by method name.
    /// </summary>
    private void LoadingCallDogWindowInit()
    {
        IsPractice = false;
        IsCreatePI = false;

        PracticeInstructList = new System.Collections.ArrayList();
        PIScrollList = GameObject.Find("PracticeScrollList").GetComponent<UIScrollList>();
        SetButtonMedthod("CameraRota Window", "CameraTurnLeftBtn", "CameraTurnLeftBtnClick");
        SetButtonMedthod("CameraRota Window", "CameraTurnRightBtn", "CameraTurnRightBtnClick");

        mFoodForPractice = GameObject.Find("FoodForPracticeBt");
        CameraRotaWindow = FindPanel("CameraRota Window");
    }

    public void SetPracticeBtnFunction(UIButton btn)
    {
    }

    public void DogsPractice()
    {
        // Unity's integer Random.Range excludes the maximum, so num is 1 or 2. Because mWhistling
        // is created only once, the first pick is reused afterwards.
        int num = Random.Range(1, 3);
        if (mWhistling == null)
        {
            mWhistling = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/whistling" + num);
        }
        mWhistling.audio.Play();

        CheckUIFocus();
        IsPractice = false;
        ShowHideAllWindow(false);

        // The camera mode window stays hidden while tutorial task 1012 is unfinished. The return
        // button also stays hidden while task 1001 or 1012 is unfinished.
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(1012))
        {
            CameraModeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Show);
        }
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(1001) &&
            !UITutorial.instance.CheckCurTaskAndUnFinished(1012))
        {
            ShowHideChanegeStateBtn(true, PracticeReturnBtn);
        }

        // Enters practice state and lets the player touch the selected dog again.
        game_state = GAME_STATE.Practice_State;

        ChangeShowState(SHOW_STATE.DogCome_State);
        newGameMain.instance.selectDogManager.canTouch = true;
    }

    public void ShowPracticeBt(bool flag)
    {
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(1001) &&
            !UITutorial.instance.CheckCurTaskAndUnFinished(1012))
        {
            ShowHideChanegeStateBtn(flag, PracticeReturnBtn);
        }
    }

    /// <summary>
    /// Asks the server to call the selected dog, then shows the camera rotation and attribute
    /// panels and starts the dog-touch handling.
    /// </summary>
    public override void PracticeMode()
    {
        ChangeShowState(SHOW_STATE.CallDog_State);

        NetControl.instance.netbase.CallDog(newGameMain.instance.selectDogManager.dog_id);
        IsPractice = true;
        ShowHideCameraRotaWindow(true);
        ShowHideCallDogAttributeSignWindow(true);
        DogBeenTouchStartCal();
    }

    public void PracticeCheckFrist()
    {
        if (cur_showstate == SHOW_STATE.CallDog_State)
            ShowHideChanegeStateBtn(true, PracticeReturnBtn);
    }

    /// <summary>
    /// Also loads the "Icon_Train material" texture used by the motion list items.
    /// </summary>
    public void ShowMotionListUI()
    {
        StartCoroutine("CreatePracticeInstructItem");
        ShowHidePracticeWindow(true);
        TextureManager.instance.LoadTexture("Icon_Train material");
    }

    /// <summary>
    /// The first row is always the standing motion, with Data 0 and an empty rate. Then each motion
    /// in the dog's MotionList gets a row from the "Style_" prefab named after the motion.
    /// </summary>
    private void CreatePracticeInstructItem()
    {
        UIButton UIbt = null;
        SpriteText Num = null;
        string motion_name = null;

        go = HelperTool.NewGameObject("New Prefab/Practice/Style_standtouch");
        Transform[] itempart = go.GetComponentsInChildren<Transform>();
        UIListItemContainer ctn = go.GetComponent<UIListItemContainer>();
        ctn.Text = DogsGameDefines.DogsPraiticeFirstAction_ShowText;
        UIbt = GetPracticeMotionByName(itempart, "MotionBt").GetComponent<UIButton>();
        Num = GetPracticeMotionByName(itempart, "motionrate").GetComponent<SpriteText>();
        Num.Text = string.Empty;
        UIbt.scriptWithMethodToInvoke = this;
        UIbt.methodToInvoke = "PIListClick";
        // Data is stored as short because PIListClick casts it back to short. The value 0 marks
        // the standing motion.
        UIbt.Data = (short) 0;
        PIScrollList.AddItem(ctn);

        PtCntUserDogMotionList MotionArray;
        PtCntUserDogInfo dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        MotionArray = dog_info.MotionList;
        foreach (PtCntUserDogMotionInfo info_iter in MotionArray)
        {
            motion_name = PtDogMotionInfoConfig.GetSimpleMotionName(info_iter.MotionID);
            // Maps simple motion names to prefab suffixes. Names not listed are used as they are.
            switch (motion_name)
            {
                case "idle":
                    motion_name = "standtouch";
                    break;
                case "sit":
                    motion_name = "sittouch";
                    break;
                case "liedown":
                    motion_name = "liedowntouch";
                    break;
                case "Lplaydead":
                    motion_name = "Lplaydeadtouch";
                    break;
                case "Rplaydead":
                    motion_name = "Rplaydeadtouch";
                    break;
                case "Lrollover":
                    motion_name = "Lrollovertouch";
                    break;
                case "Rrollover":
                    motion_name = "Rrollovertouch";
                    break;
                case "standhowl":
                    motion_name = "stand_howl";
                    break;
            }
            go = HelperTool.NewGameObject("New Prefab/Practice/Style_" + motion_name);
            itempart = go.GetComponentsInChildren<Transform>();
            ctn = go.GetComponent<UIListItemContainer>();
            ctn.Text = PtDogMotionInfoConfig.GetMotionDescribe(info_iter.MotionID);
            UIbt = GetPracticeMotionByName(itempart, "MotionBt").GetComponent<UIButton>();
            UIbt.scriptWithMethodToInvoke = this;
            UIbt.methodToInvoke = "PIListClick";
            UIbt.Data = info_iter.MotionID;
            Num = GetPracticeMotionByName(itempart, "motionrate").GetComponent<SpriteText>();
            // Below level 4 the rate is SkillExp over C_SkillExpLimit in "0%" format, e.g. 30/120
            // shows "25%". Level 4 and above show "100%".
            if (info_iter.Level < 4)
            {
                Num.Text = ((float) info_iter.SkillExp/(float) info_iter.C_SkillExpLimit).ToString("0%");
            }
            else
            {
                Num.Text = "100%";
            }
            // Lights toggles Level1 to Level(level-1), so a level-3 motion lights Level1 and
            // Level2, and level 1 lights none.
            for (int i = 1; i < info_iter.Level; i++)
            {
                GetPracticeMotionByName(itempart, "Level" + i).GetComponent<UIStateToggleBtn>().SetToggleState(1);
            }

            PIScrollList.AddItem(ctn);
        }
    }

    /// <summary>
    /// Returns the first transform with that exact name, or null. Callers call GetComponent on the
    /// result directly, so a missing child throws NullReferenceException.
    /// </summary>
    private Transform GetPracticeMotionByName(Transform[] itempart, string name)
    {
        for (int i = 0; i < itempart.Length; i++)
        {
            if (itempart[i].name == name)
                return itempart[i];
        }
        return null;
    }

    /// <summary>
    /// Refreshes the selected motion row after a practice result. It uses the exp, limit and motion
    /// id cached by PIListClick plus addedSkillExp. Example: 50+20 against limit 100 shows "70%".
    /// Reaching the limit shows "100%" at level 3 and "0%" at lower levels. Any exception is caught
    /// and only logged.
    /// </summary>
    public void UpdateMotionSkillInfo(int addedSkillExp, int awardmaturity, int awardexp)
    {
        try
        {
            SpriteText rate = null;
            GameObject rate_go = null;
            int tmp_SkillExp = mCurrentSkillExp + addedSkillExp;

            rate_go = HelperTool.FindChildGameObject(mCurrentSelectedMotion, "motionrate");
            if (rate_go != null)
                rate = rate_go.GetComponent<SpriteText>();

            if (rate != null)
            {
                PtCntUserDogInfo dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
                PtCntUserDogMotionList MotionArray;
                MotionArray = dog_info.MotionList;
                if (MotionArray != null)
                {
                    foreach (PtCntUserDogMotionInfo info_iter in MotionArray)
                    {
                        if (info_iter.MotionID == mCurrentClickMotionID)
                        {
                            byte level = info_iter.Level;
                            if (level < 4)
                            {
                                // tmp_SkillExp at or above the limit means the motion levels up.
                                // The stored level is still the old one, which decides between a
                                // full bar (level 3) and a reset bar.
                                if (tmp_SkillExp >= mCurrentSkillLimit)
                                {
                                    if (level == 3)
                                        rate.Text = "100%";
                                    else
                                        rate.Text = "0%";
                                }
                                else
                                    rate.Text = ((float) tmp_SkillExp/(float) mCurrentSkillLimit).ToString("0%");
                            }
                            else
                                rate.Text = "100%";
                        }
                    }
                    GameObject go_parent = null;
                    go_parent = mCurrentClickMotionButton.gameObject.transform.parent.gameObject;
                    if (go_parent != null)
                    {
                        GameObject go_level1 = null;
                        GameObject go_level2 = null;
                        GameObject go_level3 = null;
                        go_level1 = HelperTool.FindChildGameObject(go_parent, "Level1");
                        go_level2 = HelperTool.FindChildGameObject(go_parent, "Level2");
                        go_level3 = HelperTool.FindChildGameObject(go_parent, "Level3");
                        // If any level toggle is missing, the method returns early, which also
                        // skips the exp and maturity drops below.
                        if (go_level1 == null || go_level2 == null || go_level3 == null)
                            return;

                        UIStateToggleBtn level1tgbtn = go_level1.GetComponent<UIStateToggleBtn>();
                        UIStateToggleBtn level2tgbtn = go_level2.GetComponent<UIStateToggleBtn>();
                        UIStateToggleBtn level3tgbtn = go_level3.GetComponent<UIStateToggleBtn>();
                        if (tmp_SkillExp >= mCurrentSkillLimit)
                        {
                            foreach (PtCntUserDogMotionInfo info_iter in MotionArray)
                            {
                                if (info_iter.MotionID == mCurrentClickMotionID)
                                {
                                    byte level = info_iter.Level;
                                    // level+1 is the new level, and toggles up to one below it are
                                    // lit. Example: stored level 2 gives case 3, so Level1 and
                                    // Level2 are on.
                                    switch (level + 1)
                                    {
                                        case 2:
                                            level1tgbtn.SetState(1);
                                            level2tgbtn.SetState(0);
                                            level3tgbtn.SetState(0);
                                            break;
                                        case 3:
                                            level1tgbtn.SetState(1);
                                            level2tgbtn.SetState(1);
                                            level3tgbtn.SetState(0);
                                            break;
                                        case 4:
                                            level1tgbtn.SetState(1);
                                            level2tgbtn.SetState(1);
                                            level3tgbtn.SetState(1);
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Spawns the exp and maturity drops on the selected pet, as long as the dog's
                    // motion list exists.
                    GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, awardexp,
                        "drop_exp_normal");
                    GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, awardmaturity,
                        "drop_maturity_dogtouch");
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log("LLLLLLLLLLLLLLLLLLLLLLL" + ex.Message);
        }
    }

    private void ShowHideCallDogAttributeSignWindow(bool isshow)
    {
        if (isshow)
            CallDogAttributeSignWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Show);
        else
            CallDogAttributeSignWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Hide);
    }

    private void ShowHideCameraRotaWindow(bool isshow)
    {
        if (isshow)
            CameraRotaWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Show);
        else
            CameraRotaWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Hide);
    }

    public void ShowHidePracticeWindow(bool isshow)
    {
        if (isshow)
            PracticeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Show);
        else
            PracticeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.Hide);
    }

    /// <summary>
    /// The first press spawns the practice food model. The second press removes the food button
    /// object and the model, requests the practice from the server and reopens the practice window.
    /// The count label shows mCurrentFoodNum - 1 without changing the field.
    /// </summary>
    public void ShowFoodForPractice(UIButton button)
    {
        mFoodPracticeNum.Text = (mCurrentFoodNum - 1).ToString();

        newGameMain.instance.selectDogManager.mStartFoodForPractice = false;
        newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;

        if (mFoodForPracticModel == null)
        {
            mFoodForPracticModel = HelperTool.NewGameObject("01_GameObject/Object/Tool/object_tool_practicefood");
        }
        else
        {
            DestroyImmediate(mFoodForPractice);
            AskDoMotionPractice();
            DestroyImmediate(mFoodForPracticModel);
            mFoodForPracticModel = null;
            ShowHidePracticeWindow(true);
        }
    }

    /// <summary>
    /// Same cleanup as the second press of ShowFoodForPractice, but without sending a practice
    /// request.
    /// </summary>
    public void ClearFoodForPractice()
    {
        newGameMain.instance.selectDogManager.mStartFoodForPractice = false;
        newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;

        if (mFoodForPracticModel != null)
        {
            DestroyImmediate(mFoodForPractice);
            DestroyImmediate(mFoodForPracticModel);
            mFoodForPracticModel = null;
            ShowHidePracticeWindow(true);
        }
    }

    /// <summary>
    /// Uses the motion id cached by PIListClick. The call differs from MotionFail's only in its
    /// last argument (1 here, 0 there).
    /// </summary>
    public void AskDoMotionPractice()
    {
        NetControl.instance.netbase.DogMotionTrain(newGameMain.instance.selectDogManager.dog_id, mCurrentSkillID, 0, 1);
    }

    /// <summary>
    /// Starts a practice attempt for the clicked motion. It rejects a motion the dog is already in,
    /// caches the motion's exp and limit, and spends through FurniInterUseCash when the dog has no
    /// bones. It then either plays the standing motion directly or sets up the first gesture path.
    /// </summary>
    public void PIListClick(UIButton button)
    {
        mCurrentClickMotionButton = button;
        short motion_id = (short) button.Data;
        mCurrentClickMotionID = motion_id;
        string motion_name = null;
        if (motion_id == 0)
            motion_name = "standtouch";
        else
            motion_name = PtDogMotionInfoConfig.GetInstructionName(motion_id);

        string tmp_SMState = newGameMain.instance.selectDogManager.CurrentSMState;
        // Right-side playdead and rollover states are renamed to the left "touch" names before
        // comparing, so both sides count as the same action.
        switch (tmp_SMState)
        {
            case "Rplaydead":
                tmp_SMState = "Lplaydeadtouch";
                break;
            case "Rrollover":
                tmp_SMState = "Lrollovertouch";
                break;
        }
        if (motion_name == tmp_SMState)
        {
            ExcptionWindowShow(DogsGameDefines.DogsCannotDoSameAction, true);
            return;
        }

        mIsLeftGesture = true;
        newGameMain.instance.selectDogManager.mStartFoodForPractice = false;
        newGameMain.instance.selectDogManager.mFoodForPracticeTime = 0f;
        // The parent of the button is the row whose "motionrate" child UpdateMotionSkillInfo
        // updates later.
        mCurrentSelectedMotion = button.gameObject.transform.parent.gameObject;
        mCurrentSkillID = motion_id;
        newGameMain.instance.selectDogManager.mIsShowPractice = false;
        PtCntUserDogInfo dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // If no entry matches, which is the case for id 0, the exp and limit from the previous
        // selection are kept.
        foreach (PtCntUserDogMotionInfo info_iter in dog_info.MotionList)
        {
            if (info_iter.MotionID == mCurrentSkillID)
            {
                mCurrentSkillExp = info_iter.SkillExp;
                mCurrentSkillLimit = info_iter.C_SkillExpLimit;
                break;
            }
        }
        // With no bones the practice window stays open, but the selection fields above have
        // already been updated.
        if (dog_info.Bones <= 0)
        {
            FurniInterUseCash();
            return;
        }
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1012) && motion_id == 1
        )
        {
            UITutorial.instance.FinishCurTutorial();
        }
        ShowHidePracticeWindow(false);
        newGameMain.instance.selectDogManager.mDoMotionFaild = false;
        // The standing motion needs no gesture. It plays "standtouch" and reopens the window at
        // once.
        if (motion_id == 0)
        {
            newGameMain.instance.ProcessSelectPet().ChangeTrain("standtouch");
            ShowHidePracticeWindow(true);
            return;
        }
        if (gestureQueue == null)
            gestureQueue = new System.Collections.Queue();
        else
            gestureQueue.Clear();
        string[] gesture = null;

        // For motions with two gesture variants, Random.Range(0, 100) picks each half the time.
        // mIsLeftGesture is false when the other variant is used.
        if (PtDogMotionInfoConfig.GetFlagOfGesture(motion_id))
        {
            int tmpValue = Random.Range(0, 100);
            if (tmpValue < 50)
                gesture = PtDogMotionInfoConfig.GetGesture(motion_id);
            else
            {
                mIsLeftGesture = false;
                gesture = PtDogMotionInfoConfig.GetOtherGesture(motion_id);
            }
        }
        else
            gesture = PtDogMotionInfoConfig.GetGesture(motion_id);

        for (int i = 0; i < gesture.Length; i++)
            gestureQueue.Enqueue(gesture[i]);

        // Only the first gesture path is created here and the rest stay in gestureQueue. An empty
        // gesture array makes Dequeue throw InvalidOperationException.
        string path = (string) gestureQueue.Dequeue();
        // The trail object goes under "EZGUI_Camera" with a fixed scale and offset.
        GameObject go = HelperTool.NewGameObject("New Prefab/Motion/GestureTrail");
        GameObject parent_go = GameObject.Find("EZGUI_Camera");
        go.transform.parent = parent_go.transform;
        go.transform.localScale = new Vector3(50f, 50f, 50f);
        go.transform.localPosition = new Vector3(38f, 0f, 202f);
        go.name = "GestureTrail";

        GameObject go_path = CreateGesturePath(path);

        if (UITutorial.instance.CheckCurTaskAndUnFinished(1012) && motion_id == 1)
        {
            // The tutorial hint needs the path prefab to have "Start" and "End" children.
            UITutorial.instance.ShowMotionTutorial(go_path.transform.Find("Start").position,
                go_path.transform.Find("End").position);
        }

        // Touch stays disabled while the gesture is in progress. MotionFail turns it back on.
        newGameMain.instance.selectDogManager.canTouch = false;
    }

    /// <summary>
    /// The prefab's world position is read before parenting and then reused as its local position,
    /// so its stored coordinates become relative to the GUI camera.
    /// </summary>
    public GameObject CreateGesturePath(string name)
    {
        GameObject go = HelperTool.NewGameObject("New Prefab/Motion/" + name);
        GameObject parent_go = GameObject.Find("EZGUI_Camera");
        Vector3 pos = go.transform.position;
        go.transform.parent = parent_go.transform;
        go.transform.localPosition = pos;
        return go;
    }

    /// <summary>
    /// Clears the tutorial hint if shown, re-enables touch and flags the failure. It reports the
    /// attempt with the cached skill id and plays the "think" animation.
    /// </summary>
    public void MotionFail()
    {
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1012) && mCurrentSkillID == 1)
        {
            UITutorial.instance.DismissMotionTutorial();
        }
        newGameMain.instance.selectDogManager.canTouch = true;
        newGameMain.instance.selectDogManager.mDoMotionFaild = true;
        NetControl.instance.netbase.DogMotionTrain(newGameMain.instance.selectDogManager.dog_id, mCurrentSkillID, 0, 0);
        newGameMain.instance.ProcessSelectPet().ChangeTrain("think");
    }

    public void CameraTurnLeftBtnClick(UIButton btn)
    {
        DogsCameraContorl.instance.BtnControlCameraRota(true);
    }

    public void CameraTurnRightBtnClick(UIButton btn)
    {
        DogsCameraContorl.instance.BtnControlCameraRota(false);
    }

    public void ShowCookiIsEmpty(UIButton btn)
    {
        instance.ExcptionWindowShow(DogsGameDefines.DOG_COOKI_TOOL_EMPTY, true);
    }

    /// <summary>
    /// The tutorial is notified with the current show state and the new clothes state before the
    /// new state is stored.
    /// </summary>
    private void ChangeClothesState(CLOTHES_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int) cur_showstate, (int) state);
        clothes_state = state;
    }

    /// <summary>
    /// Finds the six "Label_" radio tabs, loads the item background prefabs and sends every tab to
    /// ClothesRadioButtonSelected. It appends one empty sub-list per tab to clothes_list and clears
    /// the six clothes_isload flags.
    /// </summary>
    private void ShowClothesWindowInit()
    {
        clothes_state = CLOTHES_STATE.Empty_State;
        go = ClothesWindow.gameObject;
        cloth_all = HelperTool.FindChildTransform(go, "Label_Clothes").GetComponent<UIRadioBtn>();
        body_rb = HelperTool.FindChildTransform(go, "Label_Body").GetComponent<UIRadioBtn>();
        eye_rb = HelperTool.FindChildTransform(go, "Label_Eye").GetComponent<UIRadioBtn>();
        head_rb = HelperTool.FindChildTransform(go, "Label_Head").GetComponent<UIRadioBtn>();
        neck_rb = HelperTool.FindChildTransform(go, "Label_Neck").GetComponent<UIRadioBtn>();
        foot_rb = HelperTool.FindChildTransform(go, "Label_Foot").GetComponent<UIRadioBtn>();

        CareFriend_BG = Resources.Load("New Prefab/LittleSquareItem/CareFriend_BG");
        Good_BG1 = Resources.Load("New Prefab/LittleSquareItem/Good_BG1");
        Good_BG2 = Resources.Load("New Prefab/LittleSquareItem/Good_BG2");

        cloth_all.SetValueChangedDelegate(ClothesRadioButtonSelected);
        body_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
        eye_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
        head_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
        neck_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
        foot_rb.SetValueChangedDelegate(ClothesRadioButtonSelected);
        Cloth_List = new System.Collections.ArrayList();

        for (int i = 0; i < 6; i++)
        {
            System.Collections.ArrayList clist = new System.Collections.ArrayList();
            clothes_list.Add(clist);
            clothes_isload[i] = false;
        }
    }

    private void ClothesRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn) obj;
        // Radio groups also raise the event on the button being deselected. Those calls are
        // ignored.
        if (!rb.Value)
            return;
        RecycleFlag = false;
        cur_showname = rb.name;
        // Substring(6) removes the "Label_" prefix, so "Label_Head" becomes "Head".
        cur_showname = cur_showname.Substring(6);
        ChangeClothesState(GetClothesByName(cur_showname));
        // The goods list and its backing list are cleared and the index reset, so
        // CreateClothesItem rebuilds the chosen tab from its first item.
        good_list.ClearList(true);
        Cloth_List.Clear();
        Cloth_Index = 0;
        CreateClothesItem();
    }

    /// <summary>
    /// Any name not listed falls back to Body_State.
    /// </summary>
    private CLOTHES_STATE GetClothesByName(string name)
    {
        switch (name)
        {
            case "Clothes":
                return CLOTHES_STATE.All_State;
            case "Body":
                return CLOTHES_STATE.Body_State;
            case "Eye":
                return CLOTHES_STATE.Eye_State;
            case "Head":
                return CLOTHES_STATE.Head_State;
            case "Neck":
                return CLOTHES_STATE.Neck_State;
            case "Foot":
                return CLOTHES_STATE.Foot_State;
            default:
                return CLOTHES_STATE.Body_State;
        }
    }
}
