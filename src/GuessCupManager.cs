/// <summary>
/// The guess the cup toy game. The award window replays the round or ends the game.
/// </summary>
public class GuessCupManager : RoundToyGameManager<GuessCupManager>
{
	protected override void SendRoundScore(int userdogid, int toygoodsid, int score)
	{
		NetControl.instance.netbase.PlayGuessCookieGame(userdogid, toygoodsid, score);
	}
}
