/// <summary>
/// The rope skipping toy game. The award window replays the round or ends the game.
/// </summary>
public class RopeSkipManager : RoundToyGameManager<RopeSkipManager>
{
	protected override void SendRoundScore(int userdogid, int toygoodsid, int score)
	{
		NetControl.instance.netbase.PlayJumpRopeGame(userdogid, toygoodsid, score);
	}
}
