/*
 * Receives toy-game responses for five backyard games: the stored top score for a game, and the
 * result of playing each one. One shared instance, created on first access, handles all calls. A
 * score response goes to the manager for that game id and to GameData. A play result closes the
 * house UI's connecting-wait indicator and passes the rewards to UIHouse.BackyardGameAward. A play
 * failure closes the same indicator and logs, with no error window.
 */
using UnityEngine;

using protocol;

public class NetToyGame : protocol.ToyGameProto.ClientRequest.IReceiveRequest
{
    
    private static NetToyGame sInstance;
    public NetToyGame()
    {
    }

    public static NetToyGame instance
    {
        get 
        {
            if(sInstance == null)
            {
                sInstance = new NetToyGame();
            }
            
            return sInstance;
        }
    }
    
    public void On_LS2C_GetGameScoreFail(PtKeyValueInfo errinfo, int userdogid, short gameid, byte gamemode, int sessionID)
    {
        Debug.Log("On_LS2C_GetGameScoreFail");
    }
    
    public void On_LS2C_GetGameScoreOK(int userdogid, short gameid, byte gamemode, int score, string recTime, int updateTimes, int sessionID)
    {
        Debug.Log("On_LS2C_GetGameScoreOK  "+gameid+"  "+score);
        // Game ids map as 1 rope skip, 2 throw cookies, 3 head ball, 4 push ball and 5 guess cup;
        // any other id skips all managers.
        switch(gameid)
        {
        case 1:
            {
                if(RopeSkipManager.instance!=null)
                    RopeSkipManager.instance.GetOldTopScore(score);
            }
            break;
        case 2:
            {
                if(ThrowCookiesManager.instance!=null)
                    ThrowCookiesManager.instance.GetOldTopScore(score);
            }
            break;
        case 3:
            {
                if(HeadBallManager.instance!=null)
                    HeadBallManager.instance.GetOldTopScore(score);
            }
            break;
        case 4:
            {
                if(PushBallManager.instance!=null)
                    PushBallManager.instance.GetOldTopScore(score);
            }
            break;
        case 5:
            {
                if(GuessCupManager.instance!=null)
                    GuessCupManager.instance.GetOldTopScore(score);
            }
            break;
        default:
            break;
        }
        // GameData stores the score for every game id, including ids the switch does not handle,
        // and whether or not that game's manager exists.
        GameData.instance.SetGameInfo(gameid,gamemode,score);
    }
    
    public void On_LS2C_PlayJumpRopeGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debug.Log("On_LS2C_PlayJumpRopeGameFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_PlayJumpRopeGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debug.Log("On_LS2C_PlayJumpRopeGameOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // The first argument, 1, is the rope-skip id from the score switch above. Gold is passed
        // as 0 because this response carries none.
        UIHouse.instance.BackyardGameAward(1,awardmaturity,addedhealth,awardexp,0);
    }
    
    public void On_LS2C_PlayThrowCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debug.Log("On_LS2C_PlayThrowCookieGameFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_PlayThrowCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debug.Log("On_LS2C_PlayThrowCookieGameOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // Passes game id 2, the throw-cookies id, with gold 0.
        UIHouse.instance.BackyardGameAward(2,awardmaturity,addedhealth,awardexp,0);
    }

    public void On_LS2C_PlayHeadBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debug.Log("On_LS2C_PlayHeadBallGameFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_PlayHeadBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debug.Log("On_LS2C_PlayHeadBallGameOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // Passes game id 3, the head-ball id, with gold 0.
        UIHouse.instance.BackyardGameAward(3,awardmaturity,addedhealth,awardexp,0);
    }
    
    public void On_LS2C_PlayGuessCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debug.Log("On_LS2C_PlayGuessCookieGameFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_PlayGuessCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debug.Log("On_LS2C_PlayHeadBallGameOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // Passes game id 5, matching the guess-cup case of the score switch, with gold 0.
        UIHouse.instance.BackyardGameAward(5,awardmaturity,addedhealth,awardexp,0);
    }
    
    public void On_LS2C_PlayPushBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        // Logs the error value and the toy goods id only.
        Debug.Log("On_LS2C_PlayPushBallGameFail"+ errinfo.Value+"  "+toygoodsid);
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_PlayPushBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int awardgold, int sessionID)
    {
        Debug.Log("On_LS2C_PlayPushBallGameOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // Passes game id 4. Push ball is the only play result here that carries awardgold, so it
        // is the only call that can pass a nonzero gold value.
        UIHouse.instance.BackyardGameAward(4,awardmaturity,addedhealth,awardexp,awardgold);
    }
}
