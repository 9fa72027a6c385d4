/*
 * Runs a turn-based charm contest between the player's selected dog and an opponent dog as a state
 * machine that Unity's per-frame Update advances. Start wires up the scene objects, reads both
 * dogs' charm totals and motion lists, and enters START. On the player's turn (ME_DO) a gesture is
 * built, and MotionSuccess or MotionFail decides whether the player's motion lands; the opponent
 * then plays a random motion (OTHER_DO). Each landed motion subtracts a configured score from the
 * other side's charm, and the progress bars ease down toward the new ratio. When a side reaches
 * zero the result goes to the server and is resent every ten connected seconds, while FINISH,
 * BONUS and FAIL play result animations and show a note window whose confirm handler leaves the
 * contest or opens the turnplate game.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;

public class UIContest : UIBase
{
    /// <summary>
    /// ChangeState runs a state's one-time entry work, and UpdateState polls the current state
    /// every frame to decide when to move on.
    /// </summary>
    public enum CONTEST_ROUND
    {
        START,
        ME_DO,
        OTHER_DO,
        ME_FALI_DO,
        ME_RESULT,
        OTHER_RESULT,
        BONUS,
        FAIL,
        FINISH,
        EXIT,
        SEND,
        ME_WAIT,
        OTHER_WAIT,
    }
    
    private long  premierID=-1;
    
    private AllPetManager souceDogManager;
    private AllPetManager targetDogManager;
    /// <summary>
    /// Only ChangeState writes this, and it does so after the entry switch, so entry code still
    /// sees the previous state here.
    /// </summary>
    private CONTEST_ROUND curState;
    private CONTEST_ROUND nexState;
    
    private GameObject mCountDownObj;
    
    
    /// <summary>
    /// Cleared on each ME_DO entry and set by MotionSuccess; the ME_DO update deducts the
    /// opponent's charm only while this is true.
    /// </summary>
    private bool isSuccess;
    
    /// <summary>
    /// Boxed motion IDs each side may perform, filled on START; every turn draws one of them at
    /// random.
    /// </summary>
    private System.Collections.ArrayList mLeftNameList = new ArrayList();
    private System.Collections.ArrayList mRightNameList = new ArrayList();
    
    /// <summary>
    /// Full motion records including levels; the drawn ID is looked up here to get the level used
    /// for scoring.
    /// </summary>
    private System.Collections.ArrayList mLeftActionList = new ArrayList();
    private System.Collections.ArrayList mRightActionList = new ArrayList();
    
    private Vector2 mSouceKeepPos;
    private Vector2 mTargetKeepPos;
    
    /// <summary>
    /// CreateGesture refills this for every motion, dequeues the first name to spawn its path, and
    /// leaves the remaining names in this public queue.
    /// </summary>
    public Queue gestureQueue = new Queue();
    
    private GameObject mWinSmallEffect;
    private ParticleSystem mWinParticleSystem;
    
    /// <summary>
    /// Seconds spent in the current state; ChangeState zeroes it and UpdateState adds each frame's
    /// delta.
    /// </summary>
    float mbetweenTime;
    
    private MeshRenderer mLeftSpecialLight;
    private MeshRenderer mRightSpecialLight;
    private Material mLightMaterial;
    private Material mDarkMaterial;
    
    Animation mLeftCurtain;
    Animation mLeftSmallCurtain;
    Animation mRightCurtain;
    Animation mRightSmallCurtain;
    bool isInit;
    
    float mSmallAnimTime;
    float mCurrentSmallTime;
    
    public int mReceiveScore;
    public int mReceiveGoldNum;
    public int mReceiveHeartExp;
    public int mReceiveMaturityNum;
    
    public byte mReturnSceneType;
    
    bool mIsLeftGesture;
    int mCurrentMotionID;
    
    UIProgressBar mLeftProgress;
    UIProgressBar mRightProgress;
    
    SpriteText mLeftCharmValue;
    SpriteText mRightCharmValue;
    
    /// <summary>
    /// Charm counts down from the total to a floor of 0, and current divided by total becomes the
    /// bar's target fill.
    /// </summary>
    int mCurrentSouceCharm;
    int mTotalSouceCharm;
    
    int mCurrentTargetCharm;
    int mTotalTargetCharm;
    
    int mCurrentLeftID;
    int mCurrentRightID;
    
    int mCurrentLeftLevel;
    int mCurrentRightLevel;
	
	private UIButton  returnButton;
	
    
    ParticleSystem mSuccessParticle;
    private AudioSource mSuccessAudio;
	
    /// <summary>
    /// Time since the current motion began; the reacting dog's surprise and the success particle
    /// wait until it passes CONTEST_PLAYPARTICLE_TIME, and mFinishParticle limits them to one play
    /// per motion.
    /// </summary>
    float mPlayParticleTime;
    bool mFinishParticle;
    
    /// <summary>
    /// Target fill for each bar, where 1 means full charm; UpdateState lowers the shown bar toward
    /// it rather than setting it at once.
    /// </summary>
    float mCurrentLeftPRValue;
    float mCurrentRightPRValue;
    
    /// <summary>
    /// Set on FINISH from the server result, it picks the BONUS or the FAIL state one second later.
    /// </summary>
    bool mWintheContest;
    bool mShouldAdjustPos;
    
    
    bool StartTurnplateFlag=false;    //开始转盘游戏
    
    
    
    public	bool StartCheck=false;   // 开始检测跟服务器联系
    byte Primer_Result = 2;			// 比赛的结果，默认值为和局
    float check_time = 0f;	//检测跟服务器联系的时间计时
    
    
    private static UIContest sInstance = null;
    /// <summary>
    /// Finds the scene's UIContest on first use and caches it; Unity's null check also treats a
    /// destroyed cached object as null, which triggers a fresh search.
    /// </summary>
    public static UIContest instance
    {
        get
        {
            if (sInstance == null)
            {
            	sInstance = FindObjectOfType(typeof(UIContest)) as UIContest;
            }
		
            return sInstance;
        }
    }

    void Start()
    {
		// The group ID is set before the street-only prize list request below and is reused later
		// by ApplyTurnplateToServer.
		GameData.instance.TurnplateGroupID=1;
    	mSouceKeepPos = new Vector2(-3f, -2f);
        mTargetKeepPos = new Vector2(2.54f, -2f);
        mReturnSceneType = GameData.instance.DogContestType;
        
        if(mReturnSceneType == (byte)newGameMain.GameScene._GAMESTREET)
        {
             NetControl.instance.netbase.GetLuckyDrawItemList(GameData.instance.TurnplateGroupID);
        }
        
		
		
        // The return button calls returnScene by name on this component, so renaming that method
        // breaks the button.
        returnButton = GameObject.Find("return").GetComponent<UIButton>();
        returnButton.scriptWithMethodToInvoke=this;
        returnButton.methodToInvoke="returnScene";
        returnButton.Text = DogsGameDefines.ContestQuitShowText;
		
        ContestConfig.LoadConfig("DogConfigs/ContestConfig");
		
        mLeftSpecialLight = GameObject.Find("object_left_light").GetComponent<MeshRenderer>();
        mRightSpecialLight = GameObject.Find("object_right_light").GetComponent<MeshRenderer>();
		
        mLightMaterial = (Material)Resources.Load("Image/tools/Materials/light_1");
        mDarkMaterial = (Material)Resources.Load("Image/tools/Materials/light_2");
		
        
        
        // The shared success effect is created once and silenced here, then moved onto whichever
        // dog scores and replayed.
        mSuccessParticle = HelperTool.NewGameObject("01_Particles/Scene/common/trainsuccess").GetComponent<ParticleSystem>();
        mSuccessAudio = mSuccessParticle.gameObject.audio;
        mSuccessAudio.Stop();
        mSuccessParticle.Clear();

        mWinSmallEffect = HelperTool.NewGameObject("01_Particles/Scene/contest/win");
        mWinParticleSystem = mWinSmallEffect.GetComponent<ParticleSystem>();
        mWinParticleSystem.Clear();
        // sharedMaterial changes the material for everything that uses it, whereas ChangeState
        // later assigns .material, which gives each renderer its own copy.
        mLeftSpecialLight.sharedMaterial = mDarkMaterial;
        mRightSpecialLight.sharedMaterial = mDarkMaterial;
		
        souceDogManager = newGameMain.instance.selectDogManager;
        targetDogManager = (AllPetManager)newGameMain.instance.GetContestFriendDog().GetComponent("AllPetManager");
        mLeftProgress = GameObject.Find("LeftValueProgress").GetComponent<UIProgressBar>();
        mCurrentLeftPRValue = 1;
        mCurrentRightPRValue = 1;
        mLeftProgress.Value = 1;
        mRightProgress = GameObject.Find("RightValueProgress").GetComponent<UIProgressBar>();
        mRightProgress.Value = 1;
        
        mLeftCharmValue = GameObject.Find("LeftProgressTxt").GetComponent<SpriteText>();
        mRightCharmValue = GameObject.Find("RightProgressTxt").GetComponent<SpriteText>();
        
        // If no owned dog matches the selected dog_id, the fallback is the freshly constructed
        // info object, and its charm and motion list are used as they are.
        protocol.PtCntUserDogInfo selectDogInfo = new protocol.PtCntUserDogInfo();
        for(int i =0; i<GameData.instance.RoleInfo.DogList.Count; i++)
        {
            if(newGameMain.instance.selectDogManager.dog_id == ((protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i]).UserDogID)
            {
                selectDogInfo = (protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
                break;
            }
        }
        mTotalSouceCharm = selectDogInfo.C_Charm;
        mLeftActionList = selectDogInfo.MotionList;
        mRightActionList = NetPremier.instance.motionList;
        // Both sides start at full charm, so each label shows "total/total", for example
        // "200/200".
        mLeftCharmValue.Text = mTotalSouceCharm.ToString() + "/" + mTotalSouceCharm.ToString();
        
        mTotalTargetCharm = NetPremier.instance.mCharm; 
        mRightCharmValue.Text = mTotalTargetCharm.ToString() + "/" + mTotalTargetCharm.ToString();
		
        mCurrentSouceCharm = mTotalSouceCharm;
        mCurrentTargetCharm = mTotalTargetCharm;
		
        // Entering START only fills the name lists; the next UpdateState moves straight to the
        // player's turn.
        ChangeState(CONTEST_ROUND.START);
    }
    
    /// <summary>
    /// The state machine runs first, so a result reported during this frame already counts toward
    /// the resend timer in CheckPrimerOver.
    /// </summary>
    void Update()
    {
        UpdateState();
		CheckPrimerOver();
    }
    
    /// <summary>
    /// Every transition resets the state timer, runs the entry work for the new state, and only
    /// then records it as current.
    /// </summary>
    public void ChangeState(UIContest.CONTEST_ROUND state)
    {
        mbetweenTime = 0;
        switch (state)
        {
        case CONTEST_ROUND.START:
            
            
            // This repeats the owned-dog lookup from Start to collect the player's motion IDs; the
            // opponent's IDs come from NetPremier.
            protocol.PtCntUserDogInfo selectDogInfo = new protocol.PtCntUserDogInfo();
            
            for(int i =0; i<GameData.instance.RoleInfo.DogList.Count; i++)
            {
                if(newGameMain.instance.selectDogManager.dog_id == ((protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i]).UserDogID)
                {
                    selectDogInfo = (protocol.PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
                    break;
                }
            }
            
            foreach(protocol.PtCntUserDogMotionInfo mInfo in selectDogInfo.MotionList)
            {
                mLeftNameList.Add(mInfo.MotionID);
            }
            
            foreach(protocol.PtCntUserDogMotionInfo mInfo in NetPremier.instance.motionList)
            {
                mRightNameList.Add(mInfo.MotionID);
            }
            
            break;
        case CONTEST_ROUND.ME_DO:
            mLeftSpecialLight.material = mLightMaterial;
            mRightSpecialLight.material = mDarkMaterial;
            isSuccess = false;
            // Random.Range with ints excludes the upper bound, so the index is always in
            // 0..Count-1; an empty list still yields index 0, and the indexing throws.
            int m = Random.Range(0, mLeftNameList.Count);
            // The list holds boxed MotionID values, so the unboxing cast works only while MotionID
            // is a short.
            short motionID = (short)mLeftNameList[m];
            mCurrentMotionID = motionID;
            // There is no break, so if the ID appears more than once, the last matching record
            // supplies the level.
            foreach(protocol.PtCntUserDogMotionInfo mInfo in mLeftActionList)
            {
                if(mInfo.MotionID == motionID)
                {
                    mCurrentLeftID = mInfo.MotionID;
                    mCurrentLeftLevel = mInfo.Level;
                }
            }
            CreateGesture(motionID);
            if(motionID == 16) {
                mShouldAdjustPos = true;
            }
            
            break;
            
        case CONTEST_ROUND.ME_FALI_DO: 
            souceDogManager.ChangeTrain("think");
            break;
                
            
        case CONTEST_ROUND.OTHER_DO:
            mLeftSpecialLight.material = mDarkMaterial;
            mRightSpecialLight.material = mLightMaterial;
            
            // The particle timer is reset here because the opponent starts its motion immediately
            // and does not go through MotionSuccess.
            mPlayParticleTime = 0;
            mFinishParticle = false;
            int n = Random.Range(0, mRightNameList.Count);
            short otherMotionID = (short)mRightNameList[n];
            // The opponent never gets a gesture; its randomly drawn motion is played by name at
            // once and always counts as landing.
            string str = PtDogMotionInfoConfig.GetMotionName(otherMotionID);
            this.targetDogManager.ChangeTrain(str);
            
            foreach(protocol.PtCntUserDogMotionInfo mInfo in mRightActionList)
            {
                if(mInfo.MotionID == otherMotionID)
                {
                    mCurrentRightID = mInfo.MotionID;
                    mCurrentRightLevel = mInfo.Level;
                }
            }
            
            break;
        case CONTEST_ROUND.FINISH:
            // Result 0 means the opponent won, 1 means the player won, and 2 plays no animation
            // and is not treated as a win.
            switch(NetPremier.instance.result)
            {
            case (0): 
                targetDogManager.animation[ContestConfig.mWinAnim].wrapMode = WrapMode.Once;
                souceDogManager.animation[ContestConfig.mDefeatAnim].wrapMode = WrapMode.Once;
                targetDogManager.animation.Play(ContestConfig.mWinAnim);
                souceDogManager.animation.Play(ContestConfig.mDefeatAnim);
                mWintheContest = false;
                break;
            case (1) :
                souceDogManager.animation[ContestConfig.mWinAnim].wrapMode = WrapMode.Once;
                targetDogManager.animation[ContestConfig.mDefeatAnim].wrapMode = WrapMode.Once;
                souceDogManager.animation.Play(ContestConfig.mWinAnim);
                targetDogManager.animation.Play(ContestConfig.mDefeatAnim);
                mWintheContest = true;
                break;
            case (2) : 
                mWintheContest = false;
                break;
            }
				
            break;
        case CONTEST_ROUND.BONUS:
            souceDogManager.ChangeTrain("train_idle");
            targetDogManager.ChangeTrain("train_idle");
            // Gold, experience and maturity lines appear only when nonzero, and the score line
            // appears only for street contests.
            UINoteWindow noteBonusW = new UINoteWindow();
			
            // Only street contests show the score item.
            if(mReturnSceneType == (byte)newGameMain.GameScene._GAMESTREET)
            {
                noteBonusW.AddAnItemToNoteList((int)DogsGameDefines.ROLE_PROPERTY_ID.SCORE, mReceiveScore);
            }
            
            if(mReceiveGoldNum != 0) {
                noteBonusW.AddAnItemToNoteList((int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD, mReceiveGoldNum);
            }
            
            if(mReceiveHeartExp != 0) {
                noteBonusW.AddAnItemToNoteList((int)DogsGameDefines.ROLE_PROPERTY_ID.EXP, mReceiveHeartExp);
            }
            
            if(mReceiveMaturityNum != 0) {
                noteBonusW.AddAnItemToNoteList((int)DogsGameDefines.ROLE_PROPERTY_ID.MATURITY, mReceiveMaturityNum);
            }
            
            noteBonusW.UINoteWindowShowingDele+=UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            noteBonusW.Cur_Show_Name = DogsGameDefines.ContestWinShowText;
            // Confirming the note leaves for the friend's house or, from the street, opens the
            // turnplate game; any other scene type gets no confirm handler.
            if(mReturnSceneType == (byte)newGameMain.GameScene._FRIENDSHOUSE)
            {
                noteBonusW.UINoteWindowComFirmDele+=ExitSceneForFriendHouse;
            }   
            else if(mReturnSceneType == (byte)newGameMain.GameScene._GAMESTREET)
            { 
                noteBonusW.UINoteWindowComFirmDele+=StartToTurnplateGame;
            }
			
            UINoteWindow.instance.AddOneShowToNoteList(noteBonusW);
            break;
			
        case CONTEST_ROUND.FAIL:
            souceDogManager.ChangeTrain("train_idle");
            targetDogManager.ChangeTrain("train_idle");
            UINoteWindow noteFailW = new UINoteWindow();
            noteFailW.Cur_Show_Name = DogsGameDefines.ContestFailShowText;
            noteFailW.note1 = DogsGameDefines.CONTEST_FAIL;
            // After a loss, confirming returns to the friend's house or reloads the street,
            // depending on where the contest was started.
            if(mReturnSceneType == (byte)newGameMain.GameScene._FRIENDSHOUSE)
            {
                noteFailW.UINoteWindowComFirmDele+=ExitSceneForFriendHouse;
            }   
            else if(mReturnSceneType == (byte)newGameMain.GameScene._GAMESTREET)
            {
                noteFailW.UINoteWindowComFirmDele+=ExitSceneForStreet;
            }
            UINoteWindow.instance.AddOneShowToNoteList(noteFailW);
            break;
        // SEND has no entry work and no update branch, so the machine stays idle while the result
        // report is handled elsewhere.
        case CONTEST_ROUND.SEND:
            break;
        }
        curState = state;
    }
     
    public void ShowInfoWindow()
    {
        
    }
    
    /// <summary>
    /// Per frame, the bars are eased first, the state timer advances, and then the current state's
    /// polling runs.
    /// </summary>
    void UpdateState()
    {
        // The bar drops by one full unit per second and only while it is above the target; for
        // example, going from 1.0 to 0.75 takes about 0.25 s and can end slightly below 0.75 by up
        // to one frame's delta.
        if(mLeftProgress.Value > mCurrentLeftPRValue)
        {
            mLeftProgress.Value -= Time.deltaTime;
        }
        
        if(mRightProgress.Value > mCurrentRightPRValue)
        {
            mRightProgress.Value -= Time.deltaTime;
        }
        
        mbetweenTime+= Time.deltaTime;
        switch(curState)
        {
            case CONTEST_ROUND.START:
                ChangeState(CONTEST_ROUND.ME_DO); 
                break;
            case CONTEST_ROUND.ME_DO:
                if (isSuccess)
                {
                    mPlayParticleTime += Time.deltaTime;
                    if (mPlayParticleTime > DogsGameDefines.CONTEST_PLAYPARTICLE_TIME && !mFinishParticle)
                    {
                        targetDogManager.ChangeTrain("surprise");
                        mFinishParticle = true;
                        mSuccessParticle.gameObject.transform.position = newGameMain.instance.selectDogManager.transform.position;
                        mSuccessParticle.Clear();
                        mSuccessAudio.Play();
                        mSuccessParticle.Play();
                    }
                }

                // Once the opponent's surprise reaction ends it returns to idle, which is what
                // ME_WAIT checks before handing over the turn.
                if (targetDogManager.CurrentSMState == "surprise"
                        && targetDogManager.CurrentStateFinished)
                {
                    targetDogManager.ChangeTrain("train_idle");
                }
				
                // The check waits for the player's motion animation to finish; switching the
                // source dog to train_idle right after the deduction stops it from firing again.
                if (isSuccess
                        && souceDogManager.CurrentStateFinished
                        && souceDogManager.CurrentSMState != "train_idle")
                {
                    // For example, with charm 200/200 and a motion score of 50, the label becomes
                    // "150/200" and the target fill becomes 0.75.
                    mCurrentTargetCharm -= PtDogMotionLevelInfoConfig.GetScore(mCurrentLeftID, mCurrentLeftLevel);
                    if (mCurrentTargetCharm <= 0)
                    {
                        mCurrentTargetCharm = 0;
                    }
                    mRightCharmValue.Text = mCurrentTargetCharm.ToString() + "/" + mTotalTargetCharm;
                    mCurrentRightPRValue = (float)mCurrentTargetCharm / (float)mTotalTargetCharm;
                    souceDogManager.ChangeTrain ("train_idle");
                    // Reaching zero reports a win (result 1) and arms the periodic resend before
                    // the machine parks in SEND.
                    if (mCurrentTargetCharm == 0)
                    {
						
						StartGamePrimerOver(1);		//加上这个函数会调用NetControl.instance.netbase.PremierOver(NetPremier.instance.mPremierID, result);
                    	
                        ChangeState(CONTEST_ROUND.SEND);
                    }
                    else
                    {
                        ChangeState(CONTEST_ROUND.ME_WAIT);
                    }
                }
                
                break;
            case CONTEST_ROUND.ME_WAIT:
                // The && binds tighter than ||, so the turn passes when the opponent has finished
                // its surprise reaction or whenever it is already in train_idle.
                if (targetDogManager.CurrentStateFinished
                        && targetDogManager.CurrentSMState == "surprise" || targetDogManager.CurrentSMState == "train_idle")
                {
                    ChangeState (CONTEST_ROUND.OTHER_DO);
                }
                break;
            case CONTEST_ROUND.OTHER_WAIT:
                // This mirrors ME_WAIT with the dogs swapped, handing the turn back to the player
                // once the player's dog has recovered.
                if (souceDogManager.CurrentStateFinished
                        && souceDogManager.CurrentSMState == "surprise" || souceDogManager.CurrentSMState == "train_idle")
                {
                    if (souceDogManager != null) {
                        souceDogManager.ChangeTrain ("train_idle");
                    }
                    ChangeState (CONTEST_ROUND.ME_DO);
                }
                break;
            case CONTEST_ROUND.ME_FALI_DO:
                // After a failed gesture, the player's dog finishes its think animation and the
                // opponent takes its turn with no charm change.
                if (souceDogManager.CurrentStateFinished
                        && souceDogManager.CurrentSMState == "think")
                {
                    souceDogManager.ChangeTrain ("train_idle");
                    ChangeState (CONTEST_ROUND.OTHER_DO);  
                }
                break; 
            case CONTEST_ROUND.OTHER_DO:
                // The timer was reset on OTHER_DO entry, so the player's surprise and the particle
                // at the opponent follow the same delay as on the player's turn.
                mPlayParticleTime += Time.deltaTime;
                if (mPlayParticleTime > DogsGameDefines.CONTEST_PLAYPARTICLE_TIME && !mFinishParticle)
                {
                    souceDogManager.ChangeTrain ("surprise");
                    mFinishParticle = true;
                    mSuccessParticle.gameObject.transform.position = targetDogManager.transform.position;
                    mSuccessParticle.Clear ();
                    mSuccessParticle.Play ();
                    mSuccessAudio.Play();
                }
					
                if (souceDogManager.CurrentStateFinished
                        && souceDogManager.CurrentSMState == "surprise")
                {
                    souceDogManager.ChangeTrain ("train_idle");
                }
				
                if (targetDogManager.CurrentStateFinished
                        && targetDogManager.CurrentSMState != "train_idle")
                {
                    // The deduction mirrors the player's turn: the score comes from the opponent's
                    // motion ID and level, is clamped at 0, and feeds the left bar.
                    mCurrentSouceCharm -= PtDogMotionLevelInfoConfig.GetScore(mCurrentRightID, mCurrentRightLevel);
					
					
                    if (mCurrentSouceCharm <= 0)
                    {
                        mCurrentSouceCharm = 0;
                    }
                    mLeftCharmValue.Text = mCurrentSouceCharm.ToString() + "/" + mTotalSouceCharm;
                    mCurrentLeftPRValue = (float)mCurrentSouceCharm / (float)mTotalSouceCharm;
                    targetDogManager.ChangeTrain ("train_idle");
                    // Reaching zero reports a loss (result 0) to the server.
                    if (mCurrentSouceCharm == 0)
                    {
						
						StartGamePrimerOver(0);		//加上这个函数会调用NetControl.instance.netbase.PremierOver(NetPremier.instance.mPremierID, result);	
                            
                        ChangeState(CONTEST_ROUND.SEND);
                    }
                    else
                    {
                        ChangeState (CONTEST_ROUND.OTHER_WAIT);
                    }
                }
                break; 	
            case CONTEST_ROUND.FINISH:
                // The result animations get one second before the reward or fail note appears.
                // mbetweenTime is reset by every ChangeState.
                if(mbetweenTime > 1.0f)
                {
                    ChangeState(mWintheContest ? CONTEST_ROUND.BONUS : CONTEST_ROUND.FAIL);
                }
                break;
            case CONTEST_ROUND.SEND:
                
                break;
        }
    }
    
    public void ExitSceneForFriendHouse()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
    }
    
    public void ExitSceneForStreet()
    {
        // Before the loading screen starts, the street data is reset and the walk, lodger list and
        // nearby house events are requested.
        NetControl.instance.netbase.WalkDog(newGameMain.instance.selectDogManager.dog_id);
        NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.StreetStartHouseNO,0);
        GameData.instance.ResetStreetData();
        // The event window covers houses from StartHouseNO-4, floored at 1, up to StartHouseNO+5;
        // for example, 3 gives 1..8 and 10 gives 6..15.
        NetControl.instance.netbase.RefreshStreetEvent(System.Math.Max(GameData.instance.StreetStartHouseNO - 4, 1), GameData.instance.StreetStartHouseNO + 5);
        LoadingLevelControl.instance.StartToLoading();
    } 
    
    //开始转盘游戏
    public void StartToTurnplateGame()
    {
        // The flag keeps repeated confirms from spawning a second turnplate window, and this class
        // never clears it.
        if(StartTurnplateFlag)
        {
            return;
        }
        StartTurnplateFlag=true;
        GameObject anTurnplateObj = HelperTool.NewGameObject("New Prefab/MainHouseUI/TurnplateGame Window");
        // The window is parented under this UI and placed at z -170 relative to it.
        anTurnplateObj.transform.parent = this.transform;
        anTurnplateObj.transform.localPosition = new Vector3(0f, 0f, -170f);
    }
    
    //申请得到转盘奖品
    public void ApplyTurnplateToServer()
    {
        // Uses the group ID that Start set to 1.
        NetControl.instance.netbase.LuckyDraw(GameData.instance.TurnplateGroupID);
    }
    
    public void MotionFail()
    {
        // A failed gesture skips charm scoring and goes through the think animation to the
        // opponent's turn.
        ChangeState(CONTEST_ROUND.ME_FALI_DO);   
    }
    
    public void MotionSuccess()
    {
        // The particle timer restarts here, so the opponent's reaction is timed from the moment
        // the player's motion begins.
        mFinishParticle = false;
        mPlayParticleTime = 0;
        isSuccess = true;
        string str = PtDogMotionInfoConfig.GetMotionName(mCurrentMotionID);
        souceDogManager.ChangeTrain(str);
    }
    
    public void CreateGesturePath(string name)
    {
        GameObject gesturePath = HelperTool.NewGameObject("New Prefab/Motion/" + name);
        GameObject camera1 = GameObject.Find("EZGUI_Camera");
        // The prefab's authored position is read before reparenting and then reused as a local
        // offset, so it sits at that spot relative to the GUI camera.
        Vector3 v = gesturePath.transform.position;
        gesturePath.transform.parent = camera1.transform;
        gesturePath.transform.localPosition = v;
    }
    
    public void returnScene(UIButton button)
    {
        // Quitting reports result 0 directly and jumps to FAIL without arming the periodic resend.
        NetControl.instance.netbase.PremierOver(NetPremier.instance.mPremierID, 0);
        ChangeState(CONTEST_ROUND.FAIL);
    }
	
	
    
    public void CreateGesture(short ID)
    {
        //根据选择的行动ID
        gestureQueue.Clear();
        
        // A motion with the gesture flag uses its main or its alternative gesture set, chosen at
        // random; any other motion always uses the main set.
        string[] gestureArray;
        if (PtDogMotionInfoConfig.GetFlagOfGesture(ID))
        {
            // The int overload returns 0..98, so values 0..49 pick the main set, which is 50 of
            // the 99 outcomes.
            int v = Random.Range(0, 99);
            if (v < 50)
            {
                gestureArray = PtDogMotionInfoConfig.GetGesture(ID);
            }
            else
            {
                mIsLeftGesture = false;
                gestureArray= PtDogMotionInfoConfig.GetOtherGesture(ID);
            }
        }
        else
        {
            gestureArray = PtDogMotionInfoConfig.GetGesture(ID);
        }
        
        for(int i = 0; i < gestureArray.Length; i++)
        {
            gestureQueue.Enqueue(gestureArray[i]);
        }
        
        // Dequeue throws on an empty queue, so every motion needs at least one gesture name.
        string name = (string)gestureQueue.Dequeue();
        
        // A fresh trail object is placed under the GUI camera for each motion, alongside the path
        // for the first gesture.
        GameObject gestureTrail = HelperTool.NewGameObject("New Prefab/Motion/GestureTrail");
        GameObject camera1 = GameObject.Find("EZGUI_Camera");
        gestureTrail.transform.parent = camera1.transform;
        gestureTrail.transform.localScale = new Vector3(50, 50, 50);
        gestureTrail.transform.localPosition = new Vector3(38, 0, 202f);
        gestureTrail.name = "GestureTrail";
        
        CreateGesturePath(name);
    }
	
	
	
	
	
       private void StartGamePrimerOver(byte result)
        {
        	// Storing the result lets CheckPrimerOver resend the same outcome if the first report
        	// goes unanswered.
        	StartCheck=true;
        	Primer_Result = result;
        	NetControl.instance.netbase.PremierOver(NetPremier.instance.mPremierID, result);
        }


        private void CheckPrimerOver()
        {
                // The timer advances only while a network is reachable, so offline time does not
                // count toward the ten-second resend, and the resend repeats for as long as
                // StartCheck stays set.
                if(StartCheck && Application.internetReachability != NetworkReachability.NotReachable)
                {
                    check_time += Time.deltaTime;
                    if(check_time > 10f)
                    {
                        check_time = 0f;
                        NetControl.instance.netbase.PremierOver(NetPremier.instance.mPremierID, Primer_Result);
                    }
                    
                }

        }
}
