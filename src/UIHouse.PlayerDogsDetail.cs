/*
 * Builds and updates the house screen's detail panels for the selected dog and for the player.
 * CreateMotionItemList lays out a paged grid of dog motions through CreateMotionItem, which fills
 * the shared updatemotionList. It then applies the dog's stored levels and maturity to decide
 * which level-up buttons are brought forward, and UpdateMotionInfoF repeats that pass after a
 * level-up. Profile edits collect in changerplayerinfo and are compared with the snapshot taken
 * when the edit form opens, which picks the network request to send. Owned-dog cards are added one
 * six-slot page at a time, and their toggles keep dogdetaillist and dogselectlist in step within
 * AllowSecenDogNum.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public partial class UIHouse : UIBase
{
    #region Dogs Detail Info Create 

    public void CreateMotionItemList()
    {
        // Clears old pages and motion records first, so reopening the panel does not stack a
        // second set of items; the record list is created on first use.
        motion_list.ClearList(true);
        if (updatemotionList!=null)
        {
            updatemotionList.Clear();
        }
       else
        {
            updatemotionList = new List<UpdateMotionInfo>();
        }
        int index = 0;
        Vector3 createposit = Vector3.zero;
        int count = PtDogMotionInfoConfig.motionInfoDict.Count;
        // Ceiling division for six motions per page, for example 13 motions give (13 + 5) / 6 = 3
        // pages.
        int pagecount = (count + 6 - 1) / 6;
        UIListItemContainer[] containerlist = new UIListItemContainer[pagecount];
        Dictionary<int, MotionInfo>.Enumerator motionenum = PtDogMotionInfoConfig.motionInfoDict.GetEnumerator();
        while (motionenum.MoveNext())
        {
            MotionInfo motion = motionenum.Current.Value;
           
            // Each page holds two rows of three. An index divisible by 6 starts a new page at the
            // top-left slot (-120, 85). Any other index divisible by 3 moves to the bottom row at
            // y -85. For example, index 7 lands on page 1, top row, at x 0 after index 6 advanced
            // x by 120.
            if(index%6==0)
            {
                createposit = new Vector3(-120f, 85f, -5f);
                GameObject newpage = new GameObject();
                // The page object is named after the index of its first motion.
                newpage.name = index.ToString();
                containerlist[index / 6] = newpage.AddComponent<UIListItemContainer>();
            }
            else if(index%3==0)
            {
                createposit = new Vector3(-120f, -85f, -5f);
            }
            CreateMotionItem(motion, containerlist[index / 6], createposit);
            createposit.x += 120f;
            index++;
        }
        // Pads the last page with placeholder items up to a multiple of six; nothing is added when
        // the count already fills the page. With 13 motions, i runs 13 to 17, giving five fillers,
        // and i = 15 drops to the bottom row. index no longer changes here, so every filler goes
        // to the page that index / 6 points at.
        for(int i=index;i%6!=0;i++)
        {
            GameObject emptyitem = (GameObject)Instantiate(empty_item);
            emptyitem.transform.localScale = new Vector3(0.7f, 0.85f, 1f);
            emptyitem.transform.parent = containerlist[index / 6].transform;
            if(i%3==0)
            {
                createposit = new Vector3(-120f, -85f, -5f);
            }
            emptyitem.transform.localPosition = createposit;
            createposit.x += 120f;
        }

        // Loads the selected dog's stored motion levels and maturity; dogMaturity is a field that
        // LeveUpMotion and UpdateMotionInfoF also use.
        protocol.PtCntUserDogInfo info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        protocol.PtCntUserDogMotionList actioninfolist = info.MotionList;
        dogMaturity = info.Maturity;
        // Matches each stored motion to its record by ID. Level L lights the first L - 1 pips, so
        // level 1 lights none and level 4 lights all three Level1 to Level3 pips.
        foreach (protocol.PtCntUserDogMotionInfo actioninfo in actioninfolist)
        {
            foreach (UpdateMotionInfo updateinfo in updatemotionList)
            {
                if(actioninfo.MotionID==updateinfo.ID)
                {
                    updateinfo.lvl = actioninfo.Level;
                    for(int i=0;i<(actioninfo.Level-1);i++)
                    {
                        updateinfo.motionLVList[i].SetToggleState(1);
                    }
                }
            }
        }
        foreach(UpdateMotionInfo updateinfo in updatemotionList)
        {
            // Every level-up button starts at z -1000. Only records that pass all the checks below
            // are moved to z -2, level with the rest of the item.
            updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -1000f);
            // Unlearned motions (level 0) show icon state 1 and learned ones show state 0. The
            // icon is disabled as a control in both cases, so only the level-up button reacts to
            // taps.
            if(updateinfo.lvl==0)
            {
                updateinfo.motionicon.controlIsEnabled = false;
                updateinfo.motionicon.SetToggleState(1);
            }
            else
            {
                updateinfo.motionicon.controlIsEnabled = false;
                updateinfo.motionicon.SetToggleState(0);
            }
            // The level table is indexed by motion ID, so it must hold an entry for every motion
            // that has a record, or the dictionary indexer throws.
            if(updateinfo.lvl<4)
            {
                foreach(MotionLevelDetailInfo motionLevelInfo in PtDogMotionLevelInfoConfig.motionLevelInfoDict[updateinfo.ID].MotionLevelList)
                {
                    if(updateinfo.ID==motionLevelInfo.ID)
                    {
                        // Picks the entry for the next level and requires the dog's maturity to
                        // reach that entry's NeedMaturity.
                        if(motionLevelInfo.Level==updateinfo.lvl+1)
                        {
                            if(dogMaturity>=motionLevelInfo.NeedMaturity)
                            {
                                // Only unlearned motions can get the button here. PreMotionID 0
                                // means there is no prerequisite. Otherwise the prerequisite's
                                // record must reach PreMotionLevel: with PreMotionID 5 and
                                // PreMotionLevel 2, motion 5 must be at level 2 or higher. If no
                                // record has that ID, the button stays at z -1000.
                                if (updateinfo.lvl == 0)
                                {
                                    if(updateinfo.info.PreMotionID == 0)
                                    {
                                        updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -2f);
                                    }
                                    else
                                    {
                                        foreach (UpdateMotionInfo updateinfo1 in updatemotionList)
                                        {
                                            if (updateinfo1.ID == updateinfo.info.PreMotionID)
                                            {
                                                if(updateinfo1.lvl>=updateinfo.info.PreMotionLevel)
                                                {
                                                    updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -2f);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Pages are handed to the scroll list only after all items and fillers are placed.
        for (int i = 0; i < pagecount; i++)
            motion_list.AddItem(containerlist[i]);
        SetPointPageSlider(DogsPointerBtnS);
    }
    public void CreateMotionItem(MotionInfo info, UIListItemContainer page, Vector3 posit)
    {
        // The config ID is narrowed to short for the record and the later protocol call, so an ID
        // outside the short range would wrap.
        short motionid=(short)info.ID;
       UpdateMotionInfo tempinfo=new UpdateMotionInfo();
        GameObject DogMotion;
        GameObject DogMotionIcon;
        GameObject updatebtn=null;
        string DogMotionLocation = "New Prefab/Motion/";
        // Every motion shares one frame prefab. The icon prefab is loaded from the same folder by
        // the motion's Name, so each name must match a prefab there.
        DogMotion = HelperTool.NewGameObject("New Prefab/Motion/Motion");
        DogMotionIcon = HelperTool.NewGameObject(DogMotionLocation + info.Name);
        UIStateToggleBtn motionicon;
        motionicon = DogMotionIcon.GetComponent<UIStateToggleBtn>();
        motionicon.SetState(1);
        motionicon.Text = info.Describe;
        motionicon.spriteText.transform.localPosition = new Vector3(0f,-42f,-11f);
        // GetComponentsInChildren also returns the frame's own transform. The loop collects
        // Level1, Level2 and Level3 in that order, so motionLVList[0] is the first pip. A missing
        // part makes GetMotionPart return null and the GetComponent call throw.
        Transform[] parts = DogMotion.GetComponentsInChildren<Transform>();
        for (int i=1;i<4;i++)
        {
            tempinfo.motionLVList.Add(GetMotionPart(parts,"Level"+i).GetComponent<UIStateToggleBtn>());
        }

        updatebtn = GetMotionPart(parts, "UpLevel").gameObject;
        DogMotionIcon.transform.parent = (DogMotion.transform);
        DogMotion.transform.parent = page.transform;
        DogMotion.name = info.Name;
        DogMotionIcon.transform.localPosition = new Vector3(0, 25, -1);
        DogMotion.transform.localPosition = posit;
        // Tapping the level-up button calls LevelUpMotion on this component, with the motion ID
        // carried in Data.
        UIButton updata_btn=updatebtn.GetComponent<UIButton>();
        updata_btn.scriptWithMethodToInvoke = this;
        updata_btn.methodToInvoke = "LevelUpMotion";
        updata_btn.Data = info.ID;//动作ID
        // Records start at level 0. CreateMotionItemList raises them from the server data after
        // every item exists.
        tempinfo.lvl = 0;
        tempinfo.ID=motionid;
        tempinfo.motionUp = updatebtn;
        tempinfo.info = info;
        tempinfo.motionicon = DogMotionIcon.GetComponent<UIStateToggleBtn>();
        updatemotionList.Add(tempinfo);
    }
    /// <summary>
    /// Linear search that returns the first transform with exactly this name, or null when none
    /// matches.
    /// </summary>
    Transform GetMotionPart(Transform[] list,string name)
    {
        foreach(Transform trans in list)
        {
            if(trans.name==name)
            {
                return trans;
            }
        }
        return null;
    }
    public void LevelUpMotion(IUIObject obj)
    {
        // Reads the motion ID back from the button's Data and passes it to LearnNewActionComfirm
        // instead of sending a request directly.
        LearnNewActionComfirm((int)((IEZDragDrop)obj).Data);
    }
    void LeveUpMotion(int data_id)
    {
        // lvl stays 0 when no record has this ID, and the check below then skips the request.
        byte lvl = 0;
        int actionid = data_id;
        protocol.PtCntUserDogInfo info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        dogMaturity = info.Maturity;
        foreach (UpdateMotionInfo updateinfo in updatemotionList)
        {
            if (updateinfo.ID==actionid)
            {
                // The requested level is the current level plus one, for example a record at level
                // 2 asks for level 3.
                lvl = (byte)(updateinfo.lvl + 1);
                break;
            }
        }//动作当前等级
            short id=(short)actionid;
        if(lvl!=0)
            NetControl.instance.netbase.DogMotionLevelUp(newGameMain.instance.selectDogManager.dog_id, id, lvl);

    }
    public void UpdateMotionInfoF(short motionid, byte targetlevel, int consumedmaturity)
    {
        // Takes the maturity reported as consumed from the cached value used by the checks below.
        dogMaturity -= consumedmaturity;
        foreach (UpdateMotionInfo updateinfo in updatemotionList)
        {
            if (updateinfo.ID==motionid)
            {
                // Raises the matching record by exactly one rather than setting it to targetlevel,
                // then relights pips. Going from level 1 to level 2 lights pip 0.
                updateinfo.lvl+=1;
                for (int i = 0; i < (updateinfo.lvl-1); i++)
                {
                    updateinfo.motionLVList[i].SetToggleState(1);
                }
                break;
            }
        }
        //更新刷新后刷新剩余可以学习的动作
        foreach (UpdateMotionInfo updateinfo in updatemotionList)
        {
            // Repeats the icon and button pass of CreateMotionItemList. Here only records below
            // level 3 are examined, and only level 0 records can have their button brought to z
            // -2.
            if(updateinfo.lvl==0)
            {
                updateinfo.motionicon.controlIsEnabled = false;
                updateinfo.motionicon.SetToggleState(1);
            }
            else
            {
                updateinfo.motionicon.controlIsEnabled = false;
                updateinfo.motionicon.SetToggleState(0);
            }

            updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -1000f);
            if (updateinfo.lvl<3)
            {
                foreach (MotionLevelDetailInfo motionLevelInfo in PtDogMotionLevelInfoConfig.motionLevelInfoDict[updateinfo.ID].MotionLevelList)
                {
                    if (updateinfo.ID == motionLevelInfo.ID)
                    {
                        if (motionLevelInfo.Level == updateinfo.lvl + 1)
                        {
                            if (updateinfo.lvl == 0)
                            {
                                if (dogMaturity >= motionLevelInfo.NeedMaturity)
                                {
                                    if (updateinfo.info.PreMotionID == 0)
                                    {
                                        updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -2f);
                                    }
                                    else
                                    {
                                        foreach (UpdateMotionInfo updateinfo1 in updatemotionList)
                                        {
                                            if (updateinfo1.ID == updateinfo.info.PreMotionID)
                                            {
                                                if (updateinfo1.lvl >= updateinfo.info.PreMotionLevel)
                                                {
                                                    updateinfo.motionUp.transform.localPosition = new Vector3(40f, -18f, -2f);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

        }
    }

    #endregion
    #region Player Detial Info Change

    //玩家血型更改
    public void PlayerDetailChangePlayerB_Type(IUIObject btn)
    {
        // Cycles through the four blood-type texts. An empty field starts at the first entry.
        // Index 3 wraps back to 0. A text that matches no entry leaves Selectindex at 0, so the
        // next entry shown is index 1.
        int Selectindex = 0;
        if (ChangeBType.Text == string.Empty)
        {
            ChangeBType.Text = ChangeBType_ShowText[0];
            changerplayerinfo.B_Type = ChangeBType_ShowText[0];
            return;
        }
        for (int i = 0; i < 4; i++)
        {
            if (ChangeBType_ShowText[i] == ChangeBType.Text)
            {
                Selectindex = i;
                break;
            }
        }
        if (Selectindex == 3)
        {
            ChangeBType.Text = ChangeBType_ShowText[0];
            changerplayerinfo.B_Type = ChangeBType_ShowText[0];
        }
        else
        {
            ChangeBType.Text = ChangeBType_ShowText[Selectindex + 1];
            changerplayerinfo.B_Type = ChangeBType_ShowText[Selectindex + 1];

        }
    }
    //玩家性别更改
    public void PlayerDetailChangePlayerGender(IUIObject btn)
    {


        // Each tap flips changegendertoboy, so taps alternate between male (gender 1) and female
        // (gender 2).
        if (changegendertoboy)
        {
            ChangeGender.Text = DogsGameDefines.Attribute_Male_SHOW_Text;
            changerplayerinfo.gender = 1;
        }
        else
        {
            ChangeGender.Text = DogsGameDefines.Attribute_Female_SHOW_Text;
            changerplayerinfo.gender = 2;
        }
        changegendertoboy = !changegendertoboy;

    }
    //玩家生日月更改
    string MyMonthTextFieldCheck(string str)
    {
        // int.TryParse leaves 0 on failure, so non-numeric text fails the 1 to 12 range check.
        // Returning an empty string blanks the field.
        string newstring = str;
        int newint = -1;
        int.TryParse(str, out newint);
        if ((newint > 0) && (newint <= 12))
        {
            changerplayerinfo.birth_month = newint;
            // A new month can shorten the month, so the stored day is clamped right away.
            CheckDay();
        }
        else
            newstring = string.Empty;
        return newstring;
    }
    //玩家生日天更改
    string MyDataTextFieldCheck(string str)
    {
        string newstring = str;
        int newint = -1;
        int.TryParse(str, out newint);
        // DateTime.DaysInMonth throws for a year outside 1 to 9999 or a month outside 1 to 12, so
        // the stored year and month must already be valid here.
        int monthday = DateTime.DaysInMonth(changerplayerinfo.birth_year, changerplayerinfo.birth_month);
        if ((newint > 0) && (newint <= monthday))
        {
            changerplayerinfo.birth_date = newint;
        }
        else
            newstring = string.Empty;

        return newstring;
    }
    //玩家生日年更改
    string MyYearTextFieldCheck(string str)
    {
        // Checks partial input while it is typed. Padding with '0' gives the smallest year the
        // digits could become and padding with '9' gives the largest. "19" gives 1900 and 1999, so
        // it is kept. "18" gives at most 1899, so it is cleared. The stored year changes only when
        // four digits are present. Non-digits parse to 0 and are cleared.
        string newstring = str;
        int newint = -1;
        int newint2 = -1;
        int.TryParse(str.PadRight(4, '0'), out newint);
        int.TryParse(str.PadRight(4, '9'), out newint2);

        if (newint2 > 1900)
        {
            if (newint < GameTimeManager.instance.Local_Time.Year)
            {
                if (str.Length == 4)
                {
                    changerplayerinfo.birth_year = newint;
                }
                CheckDay();
            }
            else
            {
                newstring = string.Empty;
            }
        }
        else
        {
            newstring = string.Empty;
        }

        return newstring;
    }
    void CheckDay()
    {
        // Clamps the day to the month's length and updates the day field, for example day 31 in
        // February 2023 becomes 28.
        int newmonthday = DateTime.DaysInMonth(changerplayerinfo.birth_year, changerplayerinfo.birth_month);
        if (changerplayerinfo.birth_date > newmonthday)
        {
            changerplayerinfo.birth_date = newmonthday;
            ChangeBirthday_Day.Text = newmonthday.ToString();
        }
    }

    //同意改变玩家详细信息(包括狗狗名字)
    public void ComitDogsDetailInfoChange(IUIObject obj)
    {
        // -1 means the name is unchanged, so the panel just closes; 1 sends the rename request.
        changedogsinfo = ChangeDogName.Text;
        int result = ChangeDognameChangeCheck();
        if (result == -1)
        {
            AfterComitDogInfoPanelChange();
        }
        else if (result == 1)
        {
            NetControl.instance.netbase.IChangeMyDogName(newGameMain.instance.selectDogManager.dog_id, changedogsinfo);
        }
    }
    public void ComitPlayerDetailInfoChange(IUIObject obj)
    {
        changerplayerinfo.nickname = ChangeNickname.Text;
        changerplayerinfo.siganture = ChangePlayerSignature.Text;
        changerplayerinfo.city = ChangeCity.Text;
        ChangeBirthday_Day.Text = changerplayerinfo.birth_date.ToString();
        ChangeBirthday_Month.Text = changerplayerinfo.birth_month.ToString();
        ChangeBirthday_Year.Text = changerplayerinfo.birth_year.ToString();
        // A photo upload is sent only on Android or iPhone, and only when isChangePhoto is set.
        if(Application.platform== RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if(isChangePhoto)
            {
                WWW www = GameObject.Find("ChangeRoleImage").GetComponent<TakePhoto>().roleImageInfo;
                NetControl.instance.netbase.ApplyUploadPhoto(www);  
            }   
        }      
        // The result picks the path. -1 means nothing changed. 0 means only non-name fields
        // changed, so the profile is sent at once. 1 means the nickname changed, so the rename
        // request is sent instead of the profile request.
        int result = ChangePlayerInfoChangeCheck();
        if (result == -1)
        {
            AfterComitPalyerInfoPanelChange();
        }
        else if (result == 0)
        {
            ContinueChangeRoleInfoAfterSetName();
        }
        else if(result==1)
        {
            NetControl.instance.netbase.IChangeMyRoleName(changerplayerinfo.nickname);
        }
    }
    public void ContinueChangeRoleInfoAfterSetName()
    {
        protocol.PtUserRoleModifyInfo newroleifo;
        newroleifo = new protocol.PtUserRoleModifyInfo();
        // "D2" zero-pads the month and day, so year 1990, month 3 and day 7 become "1990-03-07".
        newroleifo.Birthday = changerplayerinfo.birth_year + "-" + changerplayerinfo.birth_month.ToString("D2") + "-" + changerplayerinfo.birth_date.ToString("D2");
        newroleifo.Blood = changerplayerinfo.B_Type;
        newroleifo.Gender = changerplayerinfo.gender;
        // Country is not editable here and is copied from the current role info.
        newroleifo.Country = GameData.instance.RoleInfo.Country;
        newroleifo.Signature = changerplayerinfo.siganture;
        newroleifo.City = changerplayerinfo.city;
        NetControl.instance.netbase.IModifyMyRoleInfo(newroleifo);
    }

    public void GetChangePlayerInfoOringalData()
    {
        // ChangePlayerInfoChangeCheck compares against this snapshot, so it must be taken before
        // editing starts, as PlayerDetailChangeFunction does.
        orignal_playerinfo = changerplayerinfo;//备份一份要改变的数据
        ChangePlayerSignature.Text = changerplayerinfo.siganture;
        ChangeCity.Text = changerplayerinfo.city;
        ChangeBType.Text = changerplayerinfo.B_Type;
        ChangeNickname.Text = changerplayerinfo.nickname;
        ChangeBirthday_Year.Text = changerplayerinfo.birth_year.ToString();
        ChangeBirthday_Month.Text = changerplayerinfo.birth_month.ToString();
        ChangeBirthday_Day.Text = changerplayerinfo.birth_date.ToString();
        // Any gender value other than 2 is shown as male.
        if (changerplayerinfo.gender == 2)
        {
            ChangeGender.Text = DogsGameDefines.Attribute_Female_SHOW_Text;
        }
        else
        {
            ChangeGender.Text = DogsGameDefines.Attribute_Male_SHOW_Text;
        }
    }
    void GetChangeDogInfoOringalData()
    {
        orignal_dogname = changedogsinfo;
    }
    /// <summary>
    ///返回值 -1 不改变，改变就改变 但不改变名字，改变且改变名字  0,1,2
    /// </summary>
    /// <returns></returns>
    int ChangePlayerInfoChangeCheck()
    {
        // changestage1 stays true only if no non-name field changed, and changestage2 stays true
        // only if the nickname is unchanged. The else-if chain stops at the first difference
        // because a single flag is enough. The result is -1 for no change, 0 for non-name changes
        // only, and 1 whenever the nickname changed.
        bool changestage1 = true;
        bool changestage2 = true;
        if (changerplayerinfo.nickname != orignal_playerinfo.nickname)
            changestage2 = false;
        if (changerplayerinfo.B_Type != orignal_playerinfo.B_Type)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.birth_date != orignal_playerinfo.birth_date)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.birth_year != orignal_playerinfo.birth_year)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.birth_month != orignal_playerinfo.birth_month)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.gender != orignal_playerinfo.gender)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.city != orignal_playerinfo.city)
        {
            changestage1 = false;
        }
        else if (changerplayerinfo.siganture != orignal_playerinfo.siganture)
        {
            changestage1 = false;
        }
        if (changestage1 && changestage2)
            return -1;
        if ((!changestage1) && (changestage2))
            return 0;
        return 1;
    }
    int ChangeDognameChangeCheck()
    {
        if (changedogsinfo == orignal_dogname)
            return -1;
        return 1;
    }
    #endregion
    #region Dogs Change Window Manager 

    public void PullUpORDownDogsExtend(UIButton btn)
    {
        // The button's object name decides whether the bar is pulled up or shown.
        if (btn.name== "DogsExtendPullUp")
        {
                pullUPorDownPetExtengBar(true);
        }
        else if(btn.name== "DogsExtendPullDown")
        {
                 showPetExtengBar();

        }
    }
    public void showPetExtengBar()
    {
        // This call has just set isdogextendup to false, so the check passes on every call and
        // starts the automatic close.
        pullUPorDownPetExtengBar(false);
        if (!isdogextendup)
        {
            StartCoroutine("AutoPullUpPetExtendbar");
        }
    }
    IEnumerator AutoPullUpPetExtendbar()
    {
        // Pulls the extend bar back up five seconds after it was shown.
        yield return new WaitForSeconds(5);
        pullUPorDownPetExtengBar(true);
    }
    void pullUPorDownPetExtengBar(bool isup)
    {
        // The energy window always takes the opposite state of the extend bar: hiding the bar
        // shows the energy window, and showing the bar hides it.
        if (isup)
        {
            DogsExtendWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
            OPCloseEnergyWindow(!isup);
            isdogextendup = true;
        }
        else
        {
            DogsExtendWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
            OPCloseEnergyWindow(!isup);
            isdogextendup = false;
        }

    }
    void OPCloseEnergyWindow(bool isup)
    {
        if (isup)
        {
            DogsEnergyWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
        }
        else
        {
            DogsEnergyWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
        }
    }
    public void UpdataAllowSecenDogNum(byte opennum)
    {
        // The count received is one less than the number allowed, for example 2 allows 3 dogs in
        // the scene.
        AllowSecenDogNum = opennum + 1;
        ExcptionWindowShow(DogsGameDefines.OpenDogNumSucesss + AllowSecenDogNum, true);
    }
    #endregion
    #region Dogs Change Function

    void SetDogDetailList(int dogid, byte state)
    {
        // Only the first dog with a matching ID is updated; an unknown ID changes nothing.
        for (int i = 0; i < dogdetaillist.Count; i++)
        {
            if (dogdetaillist[i].dogid == dogid)
            {
                dogdetaillist[i].state = state;
                break;
            }
        }
    }
    void DogSelectListRemove(int dogid)
    {
        for (int i = 0; i < dogselectlist.Count; i++)
        {
            if (dogselectlist[i].dogid == dogid)
            {
                dogselectlist.RemoveAt(i);
                break;
            }
        }

    }


    public void PlayerDetailDogsListCheckUpdate()
    {
        // Adds another page only while the player panel is showing, the list is scrolled past its
        // end (position above 1.0), and DogsList_Index is below the role's dog count.
        if (cur_showstate == SHOW_STATE.Player_State)
        {
            if(playerdetail_dogs_list.ScrollPosition>1.0f)
            {
                if(DogsList_Index< GameData.instance.RoleInfo.DogList.Count)
                {
                    AddOneDogsListInfo();
                }
            }
        }
    }
    void AddOneDogsListInfo()
    {
        // Appends one page starting at DogsList_Index. Slots sit at x -222, 0 and 222 in rows at y
        // 60 and -80. The loop stops when the index reaches a multiple of six or runs out of dogs.
        Vector3 createposit = new Vector3(-222f, 60f, -5f);
        bool createflag = true;
        GameObject temp_card_container = new GameObject();
        temp_card_container.name = (DogsList_Index / 6).ToString();
        UIListItemContainer card_container = temp_card_container.AddComponent<UIListItemContainer>();
        while (DogsList_Index < dogdetaillist.Count && createflag)
        {
            // Slot 0 of a page keeps the top-row start, and slot 3 moves to the bottom row.
            if (DogsList_Index % 6 != 0)
            {
                if (DogsList_Index % 3 == 0)
                {
                    createposit = new Vector3(-222f, -80f, -5f);
                }
            }
            CreatCard(dogdetaillist[DogsList_Index], card_container, createposit);
            createposit.x += 222f;
            DogsList_Index++;
            if (DogsList_Index % 6 == 0)
            {
                createflag = false;
            }
        }
        // When dogs run out mid-page, disabled card backgrounds fill the rest, and DogsList_Index
        // moves on to the next multiple of six. With 8 dogs, the second page holds cards 6 and 7
        // and backgrounds 8 to 11, with 9 starting the bottom row, and the index ends at 12.
        if (createflag == true)
        {
            while (DogsList_Index % 6 != 0)
            {
                UIStateToggleBtn new_card_bg = (UIStateToggleBtn)Instantiate(dogscard_bg);
                new_card_bg.SetState(1);
                new_card_bg.controlIsEnabled = false;
                if (DogsList_Index % 3 == 0 && DogsList_Index % 6 != 0)
                {
                    createposit = new Vector3(-222f, -80f, -5f);
                }
                new_card_bg.transform.parent = card_container.transform;
                new_card_bg.transform.localPosition = createposit;
                createposit.x += 222f;
                DogsList_Index++;
            }
        }
        playerdetail_dogs_list.AddItem(card_container);
    }
    void CreatCard(DogSelectInfo doginfo, UIListItemContainer page, Vector3 posit)
    {
        // Card parts are found by child name, so the card prefab must contain each named child.
        GameObject newcard = (GameObject)Instantiate(dogs_card);
        SpriteText dogname_spritetext = HelperTool.FindChildGameObject(newcard.gameObject, "DogsCardName").GetComponent<SpriteText>();
        SpriteText dogmarrystate_spritetext = HelperTool.FindChildGameObject(newcard.gameObject, "DogsCardMarriage").GetComponent<SpriteText>();
        SpriteText doggenaration_spritetext = HelperTool.FindChildGameObject(newcard.gameObject, "DogsCardGen").GetComponent<SpriteText>();
        UIStateToggleBtn dogstate_toggleBtn = HelperTool.FindChildGameObject(newcard.gameObject, "Dogs Lock Btn").GetComponent<UIStateToggleBtn>();
        UIRadioBtn doggender_Radiobtn = HelperTool.FindChildGameObject(newcard.gameObject, "ProfileDogs GenderIco").GetComponent<UIRadioBtn>();

        if (doginfo.marrystate == 0)
        {
            dogmarrystate_spritetext.Text = DogsGameDefines.Attribute_Single_SHOW_Text;
        }
        else
        {
            dogmarrystate_spritetext.Text = DogsGameDefines.Attribute_Married_SHOW_Text;
        }

        dogname_spritetext.text = doginfo.dogname;
        // The generation label is built by replacing "X" in the shared template with the dog's
        // generation text.
        doggenaration_spritetext.Text = DogsGameDefines.Gen_Show_Text.Replace("X", doginfo.genartion);
        string iconname = "New Prefab/dogsUI/" + doginfo.icon;
        // The icon is optional; when no prefab exists under that name, the card shows no icon.
        UnityEngine.Object iconprefab = Resources.Load(iconname);
        if (iconprefab != null)
        {

            GameObject dogicon = (GameObject)Instantiate(iconprefab);
            dogicon.transform.parent = newcard.transform;
            dogicon.transform.localPosition = new Vector3(-60f, 16f, -5f);
        }

        if (doginfo.gender == 1)
        {
            doggender_Radiobtn.Value = true;
        }
        else
        {
            doggender_Radiobtn.Value = false;
        }

        newcard.transform.parent = page.transform;
        newcard.transform.localPosition = posit;

        // The toggle's object name carries the selection state ("0" selected, "1" not).
        // SelectDogToggleManager reads and rewrites it to decide what a tap means.
        if (doginfo.state == 0)
        {
            dogstate_toggleBtn.SetState(0);
            dogstate_toggleBtn.name = "0";
        }
        else
        {
            dogstate_toggleBtn.SetState(1);
            dogstate_toggleBtn.name = "1";
        }
        // Outside the house scene the toggle is disabled and gets no dog ID, handler or link back
        // to the card.
        if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
        {
            dogstate_toggleBtn.controlIsEnabled = false;
            return;
        }
        dogstate_toggleBtn.data = doginfo.dogid; 
        dogstate_toggleBtn.SetValueChangedDelegate(SelectDogToggleManager);
        doginfo.btn = dogstate_toggleBtn;
    }
    // 拥有狗狗的 UIButton 事件处理
    void SelectDogToggleManager(IUIObject obj)
    {
        // "0" marks a dog that is in dogselectlist with state 0, and "1" marks one that is not.
        UIStateToggleBtn radioBtn =(UIStateToggleBtn)obj;
        int dogid = (int)radioBtn.data;
        switch (radioBtn.name)
        {
            case "0":
                // The last selected dog cannot be deselected: its toggle is forced back to 0 and a
                // notice is shown.
                if (dogselectlist.Count == 1)
                {
                    radioBtn.SetState(0);
                    SelectDogCannotUseNote(false);
                    return;
                }
                SetDogDetailList(dogid, 1);
                DogSelectListRemove(dogid);
                radioBtn.name = "1";
                radioBtn.SetState(1);
                break;
            case "1":
                // When only one dog is allowed, selecting another replaces it. The first selected
                // dog's button is reset to "1", its state is set to 1 and it leaves the list, and
                // the tapped dog is added with state 0.
                if (AllowSecenDogNum == 1)
                {
                    radioBtn.SetState(0);
                    radioBtn.name = "0";                    
                    if(dogselectlist.Count>0)
                    {
                        if(dogselectlist[0].btn!=null)
                        {
                            dogselectlist[0].btn.gameObject.SetActiveRecursively(true);
                            dogselectlist[0].btn.SetState(1);                          
                            dogselectlist[0].btn.name = "1";                 
                        }                      
                        dogselectlist[0].state = 1;
                        dogselectlist.RemoveAt(0);
                    } 
                    for (int i = 0; i < dogdetaillist.Count; i++)
                    {
                        if (dogdetaillist[i].dogid == dogid)
                        {
                            dogdetaillist[i].state = 0;
                            dogselectlist.Add(dogdetaillist[i]);
                            break;
                        }
                    }
                    return;
                }
                // A full selection refuses the tap, for example 3 allowed with 3 selected. The
                // toggle is set back to 1 and a notice is shown.
                if (dogselectlist.Count == AllowSecenDogNum)
                {
                    radioBtn.SetState(1);
                    SelectDogCannotUseNote(true);
                    return;
                }
                if (dogselectlist.Count < AllowSecenDogNum)
                {
                    for (int i = 0; i < dogdetaillist.Count; i++)
                    {
                        if (dogdetaillist[i].dogid == dogid)
                        {
                            dogdetaillist[i].state = 0;
                            dogselectlist.Add(dogdetaillist[i]);
                            break;
                        }
                    }
                    radioBtn.name="0";
                    radioBtn.SetState(0);
                }
                break;
        }
    }
    #endregion
    #region Dogs Detail Function 

    void DogsDetailSetUpL2()
    {
        // Points the shared L2 window at the dog detail panel and registers its close, change and
        // back handlers and the Owner/Mate tabs before showing it.
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DogsDetailTitile;
        UIL2TypeWindow.instance.CurShowWindow = DogsDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += DogsDetailCloseBtnClick;
        UIL2TypeWindow.instance.SetUpRadioButton(ChangeDogsDetialRadioFunction, "Label_Owner|Label_Mate", DogsGameDefines.DogDetailLabelText);
        UIL2TypeWindow.instance.AddL2ChangeDele(DogsDetailChangeFun);
        UIL2TypeWindow.instance.AddL2BackDele(DogsDetailBackFun);
        UIL2TypeWindow.instance.L2WindowShow();
        // Sets the first tab off and then on, so it ends up selected.
        UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
        UIL2TypeWindow.instance.L2Type_rb[0].Value = true;
        // The change button is offered only in the house and backyard scenes.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        }
    }
    public void ChangeDogsDetialRadioFunction(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;
        // Radio buttons also report deselection, and those events are ignored. The Owner tab runs
        // the back handler, and any other tab shows the mate view.
        if (!rb.Value)
            return;
        if (rb.name == "Label_Owner")
        {
            DogsDetailBackFun();
        }
        else
        {
            DogsDetailMateFun();
        }
    }


    public void OpenDogsDetailClick(IUIObject btn)
    {
        CheckUIFocus();
        DogsDetailFlag = DetailInfoFlag.InfoDetailShow;
        // The L2 window is set up before the motion grid is built and before the show state
        // switches to the dog panel.
        DogsDetailSetUpL2();
        CreateMotionItemList();
        ChangeShowState(SHOW_STATE.Dogs_State);
        TextureManager.instance.LoadTexture("Icon_Train material");
    }
    public void DogsDetailCloseBtnClick(IUIObject btn)
    {

        // Closing from change mode first restores the attribute and action panels and hides the
        // change panel.
        if (DogsDetailFlag == DetailInfoFlag.InfoDetailChange)
        {
            DogsChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
            DogsDetailAttributeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
            DogsDetailActionWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
        }
        DogsDetailFlag = DetailInfoFlag.Empty;
        // Drops the motion pages and records so the next open rebuilds them from fresh data.
        motion_list.ClearList(true);
        if (updatemotionList != null)
        {
            updatemotionList.Clear();
        }
        ChangeShowState(SHOW_STATE.Empty_State);
    }
    #endregion
    #region Player Detail Function

    void PlayerDetailSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
        UIL2TypeWindow.instance.CurShowWindow = PlayerDetailWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += PlayerDetailCloseBtnClick;
        // The player panel uses the L2 window without tabs.
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.AddL2ChangeDele(PlayerDetailChangeFunction);
        UIL2TypeWindow.instance.AddL2BackDele(PlayerDetailBackFunction);
        UIL2TypeWindow.instance.L2WindowShow();
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        }
    }
    public void OpenPlayerDetailClick(IUIObject btn)
    {
        CheckUIFocus();
        PlayerDetailFlag = DetailInfoFlag.InfoDetailShow;
        PlayerDetailSetUpL2();
        ChangeShowState(SHOW_STATE.Player_State);
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.PlayerDetail_State);
        // Records the name of the button that opened the panel; closing resets it to empty.
        cur_showname = btn.name;
        CreateDogsListInfo();
        SetPlayerAddBufferSign();
        SetPlayerMemberSign();
    }
    public void PlayerDetailCloseBtnClick(IUIObject btn)
    {
        // Closing from change mode restores the profile and dog panels and resets the photo if one
        // was being changed.
        if (PlayerDetailFlag == DetailInfoFlag.InfoDetailChange)
        {
            if (isChangePhoto)
                ResetPlayerImage();
            PlayerDetailProfileWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
            PlayerDetailDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
            PlayerDetailChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
        }
        PlayerDetailFlag = DetailInfoFlag.Empty;
        ChangeShowState(SHOW_STATE.Empty_State);
        cur_showname = string.Empty;
        playerdetail_dogs_list.ClearList(true);
        // The change-dogs function is switched on only when more than one dog is selected, then
        // the selection is saved.
        OpenCloseChangeDogsFunction(dogselectlist.Count > 1 ? true : false);
        ChangeDogsForSave();
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.Empty_State);
        ChangeShowState(UIHouse.SHOW_STATE.Empty_State);

    }
    public void PlayerDetailChangeFunction()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ChangeInfoTitile;
        PlayerDetailFlag = DetailInfoFlag.InfoDetailChange;
        PlayerDetailProfileWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
        PlayerDetailDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._INACTIVE);
        PlayerDetailChangeInfoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE._ACTIVE);
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.ChangeInfo_State);
        // Takes the snapshot that ChangePlayerInfoChangeCheck compares against when the form is
        // submitted.
        GetChangePlayerInfoOringalData();
        isChangePhoto = false;
        // Replaces any TakePhoto component with a new one, so each edit session starts without a
        // captured image. An active object named ChangeRoleImage must exist, or GameObject.Find
        // returns null.
        TakePhoto photo = GameObject.Find("ChangeRoleImage").GetComponent<TakePhoto>();
        if(photo!=null)
        Destroy(photo);
       GameObject.Find("ChangeRoleImage").AddComponent<TakePhoto>();
    }

    #endregion


}
