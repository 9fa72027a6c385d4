/// <summary>
/// The head ball toy game. The award window replays the round or ends the game.
/// </summary>
public class HeadBallManager : RoundToyGameManager<HeadBallManager>
{
	protected override void SendRoundScore(int userdogid, int toygoodsid, int score)
	{
		NetControl.instance.netbase.PlayHeadBallGame(userdogid, toygoodsid, score);
	}
}
