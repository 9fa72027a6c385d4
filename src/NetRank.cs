/*
 * Passes ranking replies to UIRankingChart for three kinds of rankings: game, user and
 * street-fight. List replies close the connecting-wait display on UIHouse, set the page number and
 * page total, then build the rows from the received list. "My rank" replies fill in the player's
 * own value and position text. Most failure replies log and close the wait display, and the
 * user-rank list failure also shows the parsed server error.
 */
using UnityEngine;
using protocol;

public class NetRank : protocol.RankProto.ClientRequest.IReceiveRequest
{
    public NetRank() { }
    private static NetRank sInstance = null;
	

	
	public static NetRank instance
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetRank();
			}
			return sInstance;
		}
	}

	public void On_RS2C_GetGameRankOK(short gameID, byte gameMode, int pageno, int pagetotal, PtGameRankList ranklist, int sessionID)
	{
		Debug.Log(" On_RS2C_GetGameRankOK"+ pagetotal );
		// The wait display is closed before the chart is filled.
		UIHouse.instance.OPCloseConectingWaiting(false, true);
		
		// Page data is set before the rows are built; CreateRankList is called with the game, user
		// or street-fight list type.
		UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
		
		UIRankingChart.instance.CreateRankList(ranklist);

	}
	
	public void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int pageno, int sessionID)
	{
		Debug.Log("On_RS2C_GetGameRankFail");
		UIHouse.instance.OPCloseConectingWaiting(false, true);
	}

	public void On_RS2C_GetMyGameRankNoOK(short gameID, byte gameMode, int myRankNo, PtGameRankInfo myRank, int sessionID)
	{
		Debug.Log("On_RS2C_GetMyGameRankNoOK");

		// The text comes from myRank's Score and RankIdx, not from the myRankNo argument.
		UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(),myRank.RankIdx.ToString());
	}

	public void On_RS2C_GetMyGameRankNoFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int sessionID)
	{
		// Unlike the other failure handlers, this one only logs and leaves the wait display as it
		// is.
		Debug.Log(" On_RS2C_GetMyGameRankNoFail");
	}
	
	public void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID)
	{

		
		Debug.Log( pageno + "On_RS2C_GetUserRankOK!!!" +  ranktype +"!!!!!!!!"+ pagetotal );
		UIHouse.instance.OPCloseConectingWaiting(false, true);
		
		UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
		
		UIRankingChart.instance.CreateRankList(ranklist);
	}
	
	/// <summary>
	/// This failure alone shows the parsed server error besides closing the wait display.
	/// </summary>
	public void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID)
	{
		Debug.Log("On_RS2C_GetUserRankFail");
		UIHouse.instance.OPCloseConectingWaiting(false, true);
		UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) ,true );
	}

	public void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID)
	{
		Debug.Log("On_RS2C_GetMyUserRankNoOK" + myRankNo);
		
		// User ranks show RankInt as the value and RankNo as the position.
		UIRankingChart.instance.SetMyRankingInfoText(myRank.RankInt.ToString(),myRank.RankNo.ToString());
	}

	public void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID)
	{
		Debug.Log("On_RS2C_GetMyUserRankNoFail");
		
		UIHouse.instance.OPCloseConectingWaiting(false, true);
	}

	public void On_RS2C_GetStreetFightRankOK(byte ranktype, int pageno, int pagetotal, PtStreetFightRankList ranklist, int sessionID)
	{
		Debug.Log(" On_RS2C_GetStreetFightRankOK"+ ranklist.Count);
		UIHouse.instance.OPCloseConectingWaiting(false, true);
		
		UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
		
		UIRankingChart.instance.CreateRankList(ranklist);
	}

	public void On_RS2C_GetStreetFightRankFail(PtKeyValueInfo errinfo, byte ranktype, int pageno, int sessionID)
	{
		Debug.Log("On_RS2C_GetStreetFightRankFail");
		UIHouse.instance.OPCloseConectingWaiting(false, true);
	}

	public void On_RS2C_GetMyStreetFightRankNoOK(byte ranktype, int myRankNo, PtStreetFightRankInfo myRank, int sessionID)
	{
		Debug.Log("On_RS2C_GetMyStreetFightRankNoOK" + myRank.Score.ToString());
		// Street-fight ranks use Score and RankIdx, as game ranks do.
		UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(),myRank.RankIdx.ToString());
	}

	public void On_RS2C_GetMyStreetFightRankNoFail(PtKeyValueInfo errinfo, byte ranktype, int sessionID)
	{
		Debug.Log("On_RS2C_GetMyStreetFightRankNoFail");
		UIHouse.instance.OPCloseConectingWaiting(false, true);
	}
}
