/*
 * Holds the state of one contest and fills it from server replies; UI code reads the public
 * fields. A successful ask resets the state through AskPremierInit, copies the target dog's
 * motions and charm and opens the contest UI. Each next-round reply records the round's readiness,
 * motion ids, running scores and result. The end-of-contest reply passes the awards to UIContest
 * and switches it to BONUS or FAIL.
 */
using UnityEngine;
using System.Collections;
using protocol;

public class NetPremier : protocol.PremierProto.ClientRequest.IReceiveRequest
{
    public NetPremier() { }
    private static NetPremier sInstance = null;
	
    /// <summary>
    /// -1 is the contest id before any contest has been accepted.
    /// </summary>
    public long	mPremierID = -1;
	/// <summary>
	/// Holds the latest roundResult, and is -1 before the first round of a contest.
	/// </summary>
	public int	flag = -1;
	public int	mSrcMotionID;
	public int	mTargetMotionID;
	public bool	mOneRoundReady;
	public bool	mTwoRoundReady;
	public bool mTreeRoundReady;
	public bool	mIsOver;
	public int	mSrcTotalScore;
	public int	mTarTotalScore;
	public ArrayList	motionList = new ArrayList();
	public int	result;
	public int mCharm;
	
	public static NetPremier instance
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetPremier();
			}
			return sInstance;
		}
	}
	
	/// <summary>
	/// Resets the contest id, motions, round flags and scores, but leaves flag, mIsOver, motionList
	/// and mCharm unchanged.
	/// </summary>
	public void Init()
	{
		mPremierID = -1;
		mSrcMotionID = -1;
		mTargetMotionID = -1;
		mOneRoundReady = false;
		mTwoRoundReady = false;
		mTreeRoundReady = false;
		mSrcTotalScore = 0;
		mTarTotalScore = 0;
	}

	/// <summary>
	/// Clears and refills motionList from the target dog's MotionList, so motions from an earlier
	/// opponent do not remain.
	/// </summary>
	public void AskPremierInit(PtCntUserDogInfo targetdog, long premierID)
	{
		motionList.Clear();
		mPremierID = premierID;
		flag = -1;
		mIsOver = false;
		foreach(PtCntUserDogMotionInfo t in targetdog.MotionList)
		{
			motionList.Add(t);
		}
		mCharm = targetdog.C_Charm;
	}

	public void On_LS2C_AskPremierFail(PtKeyValueInfo errinfo, int srcUserDogID, int dstUserID, int dstUserDogID, int sessionID)
	{
		// Clears isKinematic on the rigidbody of the selected dog's parent, so physics moves it
		// again after a refused contest.
		newGameMain.instance.selectDogManager.transform.parent.rigidbody.isKinematic = false ;
		Debug.Log("On_LS2C_AskPremierFail ");
	}
	
	public void On_LS2C_AskPremierOK(int srcUserDogID, PtCntUserRoleInfo dstUserRole, PtCntUserDogInfo dstUserDog, long premierID,  short consumedbones, byte consumedfood,  byte consumedwater,  byte consumedclean, int sessionID)
	{		
		AskPremierInit(dstUserDog, premierID);
		
		UIHouse.instance.TakePartInConterst();
	}

	public void On_FS2C_PremierOverFail(PtKeyValueInfo errinfo, long premierID, byte premierResult, int sessionID)
	{

	}
	
	public void On_LS2C_PremierOverOK(long premierID, byte premierResult, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
	{
		UIContest.instance.mReceiveGoldNum = awardgold;
		UIContest.instance.mReceiveHeartExp = awardexp;
		UIContest.instance.mReceiveMaturityNum = awardmaturity;
		// The return scene is stored as the byte value of the friends-house scene enum.
		UIContest.instance.mReturnSceneType = (byte)newGameMain.GameScene._FRIENDSHOUSE;		
		UIContest.instance.StartCheck = false;	
		// A premierResult of 1 leads to BONUS and any other value leads to FAIL.
		if (premierResult == 1)
		{
		    UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);		
		}
		else
		{
		    UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);			
		}
	}

	public void On_FS2C_PremierStartNextRoundFail(PtKeyValueInfo errinfo, long premierID, int sessionID)
	{
		Debug.Log("On_FS2C_PremierStartNextRoundFail");
	}
	
	public void On_FS2C_PremierStartNextRoundOK(long premierID, byte round, short srcMotionID, byte srcMotionLevel, int srcTotalScore, short dstMotionID, byte dstMotionLevel, int dstTotalScore, byte roundResult, int sessionID)
	{
		mIsOver = false;
		
		// Only rounds 1 to 3 set a ready flag, and the flags stay set until Init runs. Scores,
		// motions and flag are updated for any round value.
		if (round == 1)
		{
			mOneRoundReady = true;
		}
		else if (round == 2)
		{
			mTwoRoundReady = true;
		}
		else if (round == 3)
		{
			mTreeRoundReady = true;
		}
		mSrcMotionID = srcMotionID;
		mTargetMotionID = dstMotionID;
		mSrcTotalScore = srcTotalScore;
		mTarTotalScore = dstTotalScore;
		flag = roundResult;
	}

	public void On_FS2C_PremierOver(long premierID, byte premierResult, int sessionID)
	{
		Debug.Log("On_FS2C_PremierOver");
	}
	
	public void On_LS2C_RecvedPremierAward(long premierID, byte premierResult, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
	{
		
	}
}
